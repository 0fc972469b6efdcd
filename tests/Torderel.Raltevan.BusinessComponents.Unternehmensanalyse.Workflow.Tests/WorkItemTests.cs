using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The jobs' work items run in the shell the way the code runs them (the work item manager, by id).</summary>
    [Collection("Shell")]
    public class WorkItemTests
    {
        private const string Prefix = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.";
        private readonly ShellFixture shell;

        public WorkItemTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        private static DataTable StoredCases()
        {
            var data = new DataSet();
            string file = Path.Combine("anse-test-data", "Faelle.xml");
            if (!File.Exists(file)) return null;
            data.ReadXml(file, XmlReadMode.ReadSchema);
            return data.Tables["Faelle"];
        }

        /// <summary>Job 4: a new case is created through the "new case" dialog.</summary>
        [Fact]
        public void NewCaseDialogCreatesTheCaseAndEnds()
        {
            if (Directory.Exists("anse-test-data")) Directory.Delete("anse-test-data", true);
            var item = shell.GetWorkItem<WorkItem>(Prefix + "FallNeuDlgWorkItem");
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.FallNeuDlgSettings"] = 1);

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("FallNeuDlgSmartPart", running);
            shell.OnUi(() =>
            {
                Assert.True(ShellFixture.Find<CheckBox>(dialog, "chkNuko").Checked);
                ShellFixture.Find<NumericUpDown>(dialog, "numBilanzjahr").Value = 2023;
                ShellFixture.Find<TextBox>(dialog, "txtMandant").Text = "4711";
                ShellFixture.Find<TextBox>(dialog, "txtKlient").Text = "Muster GmbH";
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            DataTable cases = StoredCases();
            Assert.NotNull(cases);
            DataRow created = Assert.Single(cases.Rows.Cast<DataRow>());
            Assert.Equal(4711, created["Mandant"]);
            Assert.Equal(2023, created["Bilanzjahr"]);
            Assert.Equal("Muster GmbH", created["KlientName"]);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }
    }
}
