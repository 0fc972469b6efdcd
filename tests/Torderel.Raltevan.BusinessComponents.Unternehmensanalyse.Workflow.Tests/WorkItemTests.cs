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

        /// <summary>Job 4: a new case is created through the "new case" dialog.</summary>
        [Fact]
        public void NewCaseDialogCreatesTheCaseAndEnds()
        {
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

            DataTable cases = Stored("Faelle");
            Assert.NotNull(cases);
            DataRow created = Assert.Single(cases.Rows.Cast<DataRow>());
            Assert.Equal(4711, created["Mandant"]);
            Assert.Equal(2023, created["Bilanzjahr"]);
            Assert.Equal("Muster GmbH", created["KlientName"]);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        private static DataTable Stored(string table)
        {
            var data = new DataSet();
            string file = Path.Combine(ShellFixture.DataFolder, "Faelle.xml");
            if (!File.Exists(file)) return null;
            data.ReadXml(file, XmlReadMode.ReadSchema);
            return data.Tables[table];
        }

        /// <summary>Job 4: a new period is created through the "new period" dialog.</summary>
        [Fact]
        public void NewPeriodDialogCreatesThePeriodAndEnds()
        {
            var item = shell.GetWorkItem<WorkItem>(Prefix + "PeriodNewDlgWorkItem");
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewDlgSettings"] = 3);

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("PeriodNewSmartPart", running);
            string bezeichnung = "GJ " + Guid.NewGuid().ToString("N").Substring(0, 6);
            shell.OnUi(() =>
            {
                Assert.Equal("1", ShellFixture.Find<TextBox>(dialog, "txtVersion").Text);
                ShellFixture.Find<TextBox>(dialog, "txtBezeichnung").Text = bezeichnung;
                ShellFixture.Find<TextBox>(dialog, "txtDateFrom").Text = "20230101";
                ShellFixture.Find<TextBox>(dialog, "txtDateTo").Text = "20231231";
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            DataRow created = Assert.Single(Stored("Zeitraeume").Rows.Cast<DataRow>(), row => (string)row["Bezeichnung"] == bezeichnung);
            Assert.Equal(20230101, created["DateFrom"]);
            Assert.Equal(20231231, created["DateTo"]);
            // open (1), version 1
            Assert.Equal(1001, created["HiLoKey"]);
            Assert.Equal(3, created["Dialog"]);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>A period that ends before it starts is refused (error 450) and nothing is stored.</summary>
        [Fact]
        public void NewPeriodDialogRefusesAPeriodEndingBeforeItStarts()
        {
            var item = shell.GetWorkItem<WorkItem>(Prefix + "PeriodNewDlgWorkItem");
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewDlgSettings"] = 3);

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("PeriodNewSmartPart", running);
            string bezeichnung = "falsch " + Guid.NewGuid().ToString("N").Substring(0, 6);
            shell.OnUi(() =>
            {
                ShellFixture.Find<TextBox>(dialog, "txtBezeichnung").Text = bezeichnung;
                ShellFixture.Find<TextBox>(dialog, "txtDateFrom").Text = "20231231";
                ShellFixture.Find<TextBox>(dialog, "txtDateTo").Text = "20230101";
            });
            IAsyncResult ok = shell.Start(() => ShellFixture.Find<Button>(dialog, "btnOk").PerformClick());
            Form message = shell.WaitForNewForm(ok, dialog);
            shell.OnUi(() => message.Close());
            shell.Finish(ok);

            // the view's error list of the last OK (the plug-in's copy of the view type: read by name)
            Control view = dialog.Controls.Find("PeriodNewSmartPart", true).First(c => c.GetType().GetProperty("LastErrors") != null);
            var errors = (System.Collections.Generic.IEnumerable<int>)view.GetType().GetProperty("LastErrors").GetValue(view);
            Assert.Equal(new[] { 450 }, errors.ToArray());
            Assert.DoesNotContain(Stored("Zeitraeume")?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>(), row => (string)row["Bezeichnung"] == bezeichnung);
            Assert.Equal(WorkItemStatus.Active, shell.OnUi(() => item.Status));
            shell.OnUi(() => dialog.Close());
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>Job 3: a settings page shows the stored values and commits the changed ones.</summary>
        [Fact]
        public void AbcSettingsPageCommitsTheChangedLimits()
        {
            var page = shell.GetWorkItem<WorkItem>(Prefix + "AbcWorkItem");
            shell.OnUi(() => page.Run());
            var settings = (Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface.IAnwendungsSettingsWorkItem)page;
            var views = (Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectQueryable)page;
            var view = (Control)views.SelectableSmartPart.PlatformObject;
            Assert.Equal("anseabcsettings", views.ViewSelectData.Single().Key);

            shell.OnUi(() =>
            {
                Assert.False(settings.DataHasChanged);
                ShellFixture.Find<NumericUpDown>(view, "numGrenze0").Value = 70m;
                Assert.True(settings.DataHasChanged);
                settings.Commit();
                Assert.False(settings.DataHasChanged);
                page.Terminate();
            });

            // the next page shows the committed value
            var next = shell.GetWorkItem<WorkItem>(Prefix + "AbcWorkItem");
            shell.OnUi(() => next.Run());
            var nextView = (Control)((Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectQueryable)next).SelectableSmartPart.PlatformObject;
            Assert.Equal(70m, shell.OnUi(() => ShellFixture.Find<NumericUpDown>(nextView, "numGrenze0").Value));
            shell.OnUi(() => next.Terminate());
        }
    }
}
