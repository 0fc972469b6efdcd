/*
 * Builds a wizard of three Label pages directly through the work item manager and smart part
 * manager, then drives it by its buttons to check step selection, the veto of StepSelected, the
 * skipping of a disabled page and the finish events. The handlers append to one event list, whose
 * final order is the test's main check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torderel.Framework.MicroParts.Wizard;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The wizard MicroPart all document wizards run on.</summary>
    [Collection("Shell")]
    public class WizardTests
    {
        private readonly ShellFixture shell;

        public WizardTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void WizardSkipsDisabledStepsLetsHandlersVetoAndReportsTheFinish()
        {
            var events = new List<string>();
            WizardNode first = null, disabled = null, last = null;
            IWizardWorkItem wizard = shell.OnUi(() =>
            {
                var created = shell.Root.Services.Get<IWorkItemManager>().GetWorkItem<IWizardWorkItem>(shell.Root);
                ISmartPartManager parts = shell.Root.Services.Get<ISmartPartManager>();
                // Each page is a plain Label smart part added to the new wizard work item.
                ISmartPart Page(string name) => parts.AddNewSmartPart(name, typeof(Label), (UIWorkItem)created);
                first = created.AddNode("n1", "Allgemein", Page("page1"), "Erste Seite", WizardNodeState.Enabled);
                disabled = created.AddNode("n2", "Vorlage", Page("page2"), "", WizardNodeState.Disabled);
                last = created.AddNode("n3", "Zeiträume", Page("page3"), "Letzte Seite", WizardNodeState.Cold);
                return created;
            });
            // Only the first StepSelected is cancelled; the handler clears the flag right after
            // setting Cancel.
            bool veto = true;
            wizard.StepSelected += (s, e) =>
            {
                events.Add("select " + e.CurrentNode.Key + ">" + e.NodeToSelect.Key);
                e.Cancel = veto;
                veto = false;
            };
            wizard.WizardFinishing += (s, e) => events.Add("finishing " + e.CurrentNode.Key);
            wizard.WizardFinished += (s, e) => events.Add("finished");

            IAsyncResult running = shell.Start(() => wizard.RunWizard());
            Form form = shell.WaitForFormWith("lstSteps", running);
            shell.OnUi(() =>
            {
                Assert.Same(first, wizard.CurrentNode);
                ShellFixture.Find<Button>(form, "btnNext").PerformClick();   // vetoed
                Assert.Same(first, wizard.CurrentNode);
                ShellFixture.Find<Button>(form, "btnNext").PerformClick();   // skips the disabled step
                Assert.Same(last, wizard.CurrentNode);
                Assert.Equal("Letzte Seite", ShellFixture.Find<Label>(form, "lblInfo").Text);
                // The info label shows the description given to n3 in AddNode, and Next is off on
                // the last node.
                Assert.False(ShellFixture.Find<Button>(form, "btnNext").Enabled);
                ShellFixture.Find<Button>(form, "btnFinish").PerformClick();
            });
            shell.Finish(running);

            // Both selections already name n3 as the target, so the disabled n2 is passed over
            // when the target is picked, before any handler runs; finishing reports the node
            // current at the click.
            Assert.Equal(new[] { "select n1>n3", "select n1>n3", "finishing n3", "finished" }, events);
            // The left node becomes Visited while the disabled one keeps its state.
            Assert.Equal(WizardNodeState.Visited, first.State);
            Assert.Equal(WizardNodeState.Disabled, disabled.State);
        }
    }
}
