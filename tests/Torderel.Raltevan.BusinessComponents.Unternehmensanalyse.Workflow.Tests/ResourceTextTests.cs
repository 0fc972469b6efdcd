/*
 * Runs the XBRL wizard work item in the shared shell and checks that its window title and its
 * first four step names are the texts from its resources. It then checks that cancelling closes
 * the wizard. The wizard is started off the calling thread because it blocks until it is closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The analysis' screen texts come from its resource file under the handler key Torderel.Raltevan.ApplicationComponents.Anse.ResourceData.</summary>
    [Collection("Shell")]
    public class ResourceTextTests
    {
        private readonly ShellFixture shell;

        public ResourceTextTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void WizardShowsItsTitleAndStepNamesFromTheResources()
        {
            var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlWizardWorkItem");
            // Start returns at once with a handle to the run; WaitForFormWith and CancelWizard
            // both take that handle so they can wait on it.
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            Assert.Equal("XBRL-Export", shell.OnUi(() => wizard.Text));
            Assert.Equal(new[] { "Allgemeine Angaben", "Zeiträume angeben", "Datenkontrolle", "Zieldatei" },
                shell.OnUi(() => ShellFixture.Find<ListBox>(wizard, "lstSteps").Items.Cast<object>().Select(o => o.ToString()).Take(4).ToArray()));

            // cancelling asks first (00076); Yes closes the wizard
            shell.CancelWizard(wizard, running);
            Assert.False(shell.OnUi(() => wizard.Visible));
        }
    }
}
