/*
 * Writes message files for an XmlMessageProvider into the application's base directory and checks
 * which file it reads under different UI cultures. The lookup goes from the current UI culture to
 * its parent culture, then to the configured default culture. The class restores the thread's UI
 * culture and deletes its files in Dispose, which xUnit calls after each test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Torderel.Framework.Messages;
using Torderel.Framework.Windows.Forms.Messages;
using Xunit;

namespace Torderel.Framework.Windows.Forms.Tests
{
    /// <summary>
    /// The XML message provider: the file of the current UI culture, else of a parent culture, else of the default
    /// culture; a message's severity and answer set come from the file.
    /// </summary>
    public class XmlMessageProviderTests : IDisposable
    {
        /// <summary>
        /// A fresh name per test instance keeps these files apart from any others in the directory.
        /// </summary>
        private readonly string name = "msgtest-" + Guid.NewGuid().ToString("N");
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        [Fact]
        public void TheCulturesFileIsTakenElseAParentsElseTheDefaultCulturesAndNoneKnowsNoMessage()
        {
            Write("de", "<message id='M1' severity='Question' answers='YesNoCancel'><title>T</title><text>Löschen {0}?</text></message>");
            Write("fr-FR", "<message id='M1'><text>Supprimer?</text></message>");

            // There is no de-AT file, so the provider falls back to the parent de file, and the
            // fr-FR default is never reached.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-AT");
            IMessageObject message = Provider("fr-FR").GetMessageObject("M1");
            Assert.Equal("Löschen {0}?", message.Text);
            Assert.Equal(KnownMessageSeverities.Question, message.Severity);
            Assert.Equal(new[] { MessageAnswers.Yes, MessageAnswers.No, MessageAnswers.Cancel }, message.Answers);
            // An id that is absent from the chosen file gives null.
            Assert.Null(Provider("fr-FR").GetMessageObject("M2"));

            // Neither it-IT nor it has a file, so the fr-FR default is read. Its message has no
            // severity or answers attributes, which gives Information and a single Ok.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
            message = Provider("fr-FR").GetMessageObject("M1");
            Assert.Equal("Supprimer?", message.Text);
            Assert.Equal(KnownMessageSeverities.Information, message.Severity);
            Assert.Equal(new[] { MessageAnswers.Ok }, message.Answers);

            // Without a default culture, and with it-IT still current, no file is found and every
            // id gives null.
            Assert.Null(Provider(null).GetMessageObject("M1"));
        }

        private XmlMessageProvider Provider(string defaultCulture)
        {
            // The base name plus the culture and .xml forms the file names that Write creates.
            // DefaultCulture is added only when one is given.
            var parameters = new Dictionary<string, object> { { MessageProviderCustomParameterKeys.XmlFileNameBase, this.name } };
            if (defaultCulture != null)
                parameters[MessageProviderCustomParameterKeys.DefaultCulture] = defaultCulture;
            return new XmlMessageProvider("test", parameters) { MessageManager = new MessageManager() };
        }

        private void Write(string cultureName, string messages)
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.name + "." + cultureName + ".xml"), "<messages>" + messages + "</messages>");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = this.culture;
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, this.name + ".*.xml"))
                File.Delete(file);
        }
    }
}
