using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.Messages;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>
    /// The company analysis' questions come from its message file through the message provider the configuration names
    /// (section Torderel.Framework.Messages.MessageManagerSetup) and can be answered.
    /// </summary>
    [Collection("Shell")]
    public class MessageTests
    {
        private readonly ShellFixture shell;

        public MessageTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void DocsDeleteQuestionOffersYesAndNoAndGivesTheAnswer()
        {
            var manager = shell.OnUi(() => shell.Root.Services.Get<IMessageManager>());
            MessageResult result = MessageResult.None;
            IAsyncResult running = shell.Start(() => result = manager.Show<MessageResult>(shell.Root, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00457"));
            Form box = shell.WaitForNewForm(running);

            List<Button> buttons = shell.OnUi(() => AllControls(box).OfType<Button>().ToList());
            Assert.Equal(new[] { "No", "Yes" }, shell.OnUi(() => buttons.Select(b => b.Text.Replace("&", "")).OrderBy(t => t).ToArray()));
            shell.OnUi(() => buttons.First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
            shell.Finish(running);

            Assert.Equal(MessageResult.Yes, result);
            Assert.Equal("Dokumente löschen?", shell.OnUi(() => manager.GetMessageObject("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00457").Text));
        }

        internal static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }
    }
}
