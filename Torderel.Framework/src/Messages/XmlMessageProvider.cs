using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceModel;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Messages from an XML file named by the custom parameters <see cref="MessageProviderCustomParameterKeys.XmlFileNameBase"/>
    /// (relative: beside the program) and the culture: <c>&lt;fileNameBase&gt;.&lt;culture&gt;.xml</c>, for the current UI
    /// culture, then its parent cultures, then <see cref="MessageProviderCustomParameterKeys.DefaultCulture"/>.
    /// The file holds <c>&lt;messages&gt;&lt;message id=".." severity="Question" answers="YesNo"&gt;&lt;title/&gt;&lt;text/&gt;&lt;/message&gt;&lt;/messages&gt;</c>;
    /// severity is a <see cref="MessageSeverity"/> (default Information), answers a <see cref="MessageAnswerSet"/> (default Ok),
    /// text parameters are written {0}, {1}, ... The message manager builds it from a configured provider
    /// (type key <see cref="TypeCatalogKeys.XmlMessageProvider"/>) and hands it its key and custom parameters.
    /// </summary>
    [MessageProvider(TypeCatalogKeys.XmlMessageProvider)]
    public class XmlMessageProvider : IMessageProvider
    {
        private const string TraceCategory = "Torderel.Framework.Messages";

        private readonly string fileNameBase;
        private readonly string defaultCulture;
        private Dictionary<string, XElement> messages;

        public XmlMessageProvider(string key, IDictionary<string, object> parameters)
        {
            Guard.ArgumentNotNull(parameters, "parameters");
            object value;
            this.fileNameBase = parameters.TryGetValue(MessageProviderCustomParameterKeys.XmlFileNameBase, out value) ? value as string : null;
            this.defaultCulture = parameters.TryGetValue(MessageProviderCustomParameterKeys.DefaultCulture, out value) ? value as string : null;
            Guard.ArgumentNotNullOrEmptyString(this.fileNameBase, MessageProviderCustomParameterKeys.XmlFileNameBase);
            Key = key ?? this.fileNameBase;
        }

        public string Key { get; private set; }

        /// <summary>Creates the message objects (set when the provider is built in the manager's work item).</summary>
        [ServiceDependency(Required = false)]
        public IMessageManager MessageManager { get; set; }

        /// <summary>
        /// The message file for the culture: the culture's own file, a parent culture's, or the default culture's;
        /// null when none exists.
        /// </summary>
        public string FindFile(CultureInfo culture)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.fileNameBase);
            for (CultureInfo current = culture; current != null && current.Name.Length > 0; current = current.Parent)
            {
                if (File.Exists(path + "." + current.Name + ".xml"))
                {
                    return path + "." + current.Name + ".xml";
                }
            }

            if (!string.IsNullOrEmpty(this.defaultCulture) && File.Exists(path + "." + this.defaultCulture + ".xml"))
            {
                return path + "." + this.defaultCulture + ".xml";
            }

            return null;
        }

        public IMessageObject GetMessageObject(string messageId)
        {
            Guard.ArgumentNotNull(messageId, "messageId");
            if (this.messages == null)
            {
                this.messages = Load(FindFile(CultureInfo.CurrentUICulture));
            }

            XElement element;
            if (!this.messages.TryGetValue(messageId, out element))
            {
                return null;
            }

            Guard.MemberNotNull(MessageManager, "MessageManager");
            IMessageObject message = MessageManager.CreateMessageObject(messageId);
            message.Title = (string)element.Element("title");
            message.Text = (string)element.Element("text");
            string severity = (string)element.Attribute("severity");
            message.SetSeverity(severity == null ? MessageSeverity.Information : (MessageSeverity)Enum.Parse(typeof(MessageSeverity), severity, true));
            string answers = (string)element.Attribute("answers");
            message.SetAnswers(answers == null ? MessageAnswerSet.Ok : (MessageAnswerSet)Enum.Parse(typeof(MessageAnswerSet), answers, true));
            return message;
        }

        private Dictionary<string, XElement> Load(string file)
        {
            if (file == null)
            {
                Tracer.Warning(TraceCategory, "No message file for '{0}'.", this.fileNameBase);
                return new Dictionary<string, XElement>();
            }

            Tracer.Verbose(TraceCategory, "Reading messages from '{0}'.", file);
            return XDocument.Load(file).Root.Elements("message").ToDictionary(m => (string)m.Attribute("id"), StringComparer.Ordinal);
        }
    }
}
