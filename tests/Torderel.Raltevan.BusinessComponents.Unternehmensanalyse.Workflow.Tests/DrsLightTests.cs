using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>Job 2: DRS light (strengths/weaknesses analysis): its start dialog and its wizard, run by their ids. Companies (zmsd ids) 2060-2064.</summary>
    [Collection("Shell")]
    public class DrsLightTests
    {
        private const string Prefix = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.";
        private const string StartKey = "Torderel.Raltevan.ApplicationComponents.Anse.StarkSchwachWizardReturnCode";
        private readonly ShellFixture shell;

        public DrsLightTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void StartDialogKeepsTheChosenViewOfANewAnalysis()
        {
            const int zmsdId = 2062, fall = 62;
            var service = shell.OnUi(() => shell.Root.Services.Get<IWizardStarkSchwachService>());
            Assert.Equal(-1, service.GetSichtweiseFromDb(fall, zmsdId));
            var start = new List<int> { zmsdId, fall };
            var item = shell.GetWorkItem<WorkItem>(Prefix + "DrsLightCallWorkItem");
            shell.OnUi(() => item.State[StartKey] = start);

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("DrsLightCallSmartPart", running);
            shell.OnUi(() =>
            {
                Assert.True(ShellFixture.Find<RadioButton>(dialog, "rbMittel").Checked);   // a new analysis starts with the middle view
                ShellFixture.Find<RadioButton>(dialog, "rbErweitert").Checked = true;
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });
            shell.Finish(running);

            Assert.Equal(new[] { 1 }, start);
            Assert.Equal((short)Sichtweisen.Erweitert, service.GetSichtweiseFromDb(fall, zmsdId));
            Assert.False(shell.OnUi(() => dialog.Visible));
        }

        [Fact]
        public void WizardReportsTheFinishWithTheChosenView()
        {
            var start = new List<int> { 2063, 63 };
            var item = shell.GetWorkItem<WorkItem>(Prefix + "DrsLightWizardWorkItem");
            shell.OnUi(() => item.State[StartKey] = start);

            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            IAsyncResult steps = shell.Start(() =>
            {
                ShellFixture.Find<RadioButton>(wizard, "rbNeuBestimmen").Checked = true;
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                next.PerformClick();
                next.PerformClick();
                ShellFixture.Find<RadioButton>(wizard, "rbKompakt").Checked = true;
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            });
            shell.Finish(steps);
            shell.Finish(running);

            Assert.Equal(new[] { 1 }, start);
        }
    }
}
