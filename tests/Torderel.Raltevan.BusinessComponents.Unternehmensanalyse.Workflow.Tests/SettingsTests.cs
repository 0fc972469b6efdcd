using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The analysis settings dialog and the refresh of the accounting periods (years 2045-2049), run in the shell by work item id.</summary>
    [Collection("Shell")]
    public class SettingsTests
    {
        private const string Prefix = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.";
        private const string Navigator = "Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Workflow.SampleWorkItem";
        private readonly ShellFixture shell;

        public SettingsTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        private IAnseSettingsService Settings => shell.OnUi(() => shell.Root.Services.Get<IAnseSettingsService>());

        /// <summary>Starts the analysis settings under the settings dialog (product bits: 1 balance-sheet pages, 2 actualization).</summary>
        private (WorkItem navigator, IAsyncResult running) StartSettingsDialog(int productInfo)
        {
            var navigator = shell.GetWorkItem<WorkItem>(Navigator);
            var anse = shell.OnUi(() => shell.Root.Services.Get<IWorkItemManager>().GetWorkItem(navigator, Prefix + "AnseSettingsWorkItem"));
            shell.OnUi(() => anse.State["Torderel.Raltevan.ApplicationComponents.Anse.SettingsProgInfo"] = productInfo);
            return (navigator, shell.Start(() => anse.Run()));
        }

        /// <summary>Job 3: the settings dialog shows the analysis' pages; OK stores the changed settings through the service.</summary>
        [Fact]
        public void SettingsDialogStoresTheChangedPagesOnOk()
        {
            var (navigator, running) = StartSettingsDialog(3);
            Form dialog = shell.WaitForFormWith("tvSeiten", running);
            shell.OnUi(() =>
            {
                TreeNode root = Assert.Single(ShellFixture.Find<TreeView>(dialog, "tvSeiten").Nodes.Cast<TreeNode>());
                Assert.Equal(new[] { "ansedataactsettings", "anseauswdatasettings", "ansebwasettings", "anseerfolgsettings", "anseabcsettings", "ansemeldungsettings", "anseprozsettings" },
                    root.Nodes.Cast<TreeNode>().Select(node => node.Name).ToArray());
                ShellFixture.Find<NumericUpDown>(dialog, "numProzent").Value = 25;
                ShellFixture.Find<CheckBox>(dialog, "chkMeldung1").Checked = true;
                ShellFixture.Find<NumericUpDown>(dialog, "numKennzahl6").Value = 12.5m;
                ShellFixture.Find<RadioButton>(dialog, "rdoAktual2").Checked = true;
                ShellFixture.Find<CheckBox>(dialog, "chkAktual").Checked = true;
                ShellFixture.Find<CheckBox>(dialog, "chkAuswahl7").Checked = false;
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            Assert.Equal(25, Settings.GetProzChangeValues().Value);
            Assert.Equal(new[] { false, true, false, false }, Settings.GetMeldungsValues().Value);
            Assert.Equal(12.5m, Settings.GetKbErfolgEinst().Value[6]);
            Assert.Equal(new[] { 2, 1 }, Settings.GetActualValues().Value);
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 0 }, Settings.GetAuswDataEinst().Value);
            // the switched message is no longer shown
            Assert.True(shell.OnUi(() => shell.Root.Services.Get<Torderel.Framework.Messages.IMessageManager>().IsMessageTurnedOff("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00088")));
            Assert.False(dialog.Visible);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => navigator.Status));
        }

        /// <summary>Job 3: the BWA page takes the accounting's BWAs into its lists and stores the chosen one.</summary>
        [Fact]
        public void BwaPageOffersTheAccountingsBwasAndStoresTheChoice()
        {
            string irw = FreshIrwFolder();
            var bwas = new Torderel.Stubs.IRW.IrwBwaStammdaten(irw);
            bwas.Bwa("01", "1", "Kurzfristige Erfolgsrechnung");
            bwas.Bwa("01", "2", "Bewegungsbilanz");
            bwas.Bwa("04", "10", "Kostenstatistik");
            var page = shell.GetWorkItem<WorkItem>(Prefix + "BwaWorkItem");
            shell.OnUi(() => page.Run());
            var settings = (Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface.IAnwendungsSettingsWorkItem)page;
            var view = (Control)((Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectQueryable)page).SelectableSmartPart.PlatformObject;
            WaitFor(() => shell.OnUi(() => page.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsBwa"] != null));

            shell.OnUi(() =>
            {
                ShellFixture.Find<Button>(view, "btnAktualisieren").PerformClick();
                var list = ShellFixture.Find<ComboBox>(view, "cboBwa01");
                Assert.Equal(new[] { "1 Kurzfristige Erfolgsrechnung", "2 Bewegungsbilanz" }, list.Items.Cast<string>().ToArray());
                Assert.Equal(1, ShellFixture.Find<ComboBox>(view, "cboBwa04").Items.Count);
                list.SelectedIndex = 1;
                ShellFixture.Find<RadioButton>(view, "rdoBwa01").Checked = true;
                Assert.True(settings.DataHasChanged);
                settings.Commit();
                Assert.False(settings.DataHasChanged);
                page.Terminate();
            });

            IBwaStammdaten stored = Settings.GetBwaEinst().Value;
            Assert.Equal("2 Bewegungsbilanz", stored.ComboBoxBwa01Selection);
            Assert.Equal(0, stored.RadioSelectedIndex);
            Assert.Equal(new[] { "10 Kostenstatistik" }, stored.ComboBoxBwa04Content);
        }

        /// <summary>
        /// Refreshing the BWA lists from the accounting counts as a change of the page when the lists' contents differ,
        /// even with the choice unchanged; a choice the accounting no longer has is cleared.
        /// </summary>
        [Theory]
        [InlineData(new[] { "1" }, false, "1 Standard")]
        [InlineData(new[] { "1", "2" }, true, "1 Standard")]
        [InlineData(new[] { "2" }, true, "")]
        public void BwaRefreshCountsAsAChangeWhenTheAccountingsBwasDiffer(string[] accountingBwas, bool changed, string choice)
        {
            var stored = new Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business.BwaStammdaten { ComboBoxBwa01Selection = "1 Standard" };
            stored.ComboBoxBwa01Content.Add("1 Standard");
            Settings.SetBwaEinst(stored);
            var bwas = new Torderel.Stubs.IRW.IrwBwaStammdaten(FreshIrwFolder());
            foreach (string number in accountingBwas)
            {
                bwas.Bwa("01", number, number == "1" ? "Standard" : "Neu");
            }
            var page = shell.GetWorkItem<WorkItem>(Prefix + "BwaWorkItem");
            shell.OnUi(() => page.Run());
            var view = (Control)((Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectQueryable)page).SelectableSmartPart.PlatformObject;
            WaitFor(() => shell.OnUi(() => page.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsBwa"] != null));

            shell.OnUi(() =>
            {
                var settings = (Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface.IAnwendungsSettingsWorkItem)page;
                Assert.False(settings.DataHasChanged);
                ShellFixture.Find<Button>(view, "btnAktualisieren").PerformClick();
                Assert.Equal(changed, settings.DataHasChanged);
                Assert.Equal(choice, ShellFixture.Find<ComboBox>(view, "cboBwa01").SelectedItem as string ?? "");
                page.Terminate();
            });
        }

        /// <summary>Job 4: the refresh dialog takes an outdated fiscal year over; a later refresh brings the same period to the accounting's new state.</summary>
        [Fact]
        public void RefreshDialogTakesTheOutdatedYearOverAndLaterRefreshesIt()
        {
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(FreshIrwFolder());
            accounting.Wirtschaftsjahr("2046", new DateTime(2046, 1, 1), new DateTime(2046, 12, 31), 4);
            accounting.Buchung("2046", "1200", new DateTime(2046, 3, 31), "1", "EUR", "8400", 100m, "S", "DE");
            // (the periods are removed afterwards: analyses that take the newest period of the store must not see them)
            using (new RemovedAfterwards(20460101))
            {
                RefreshThroughTheDialog("2046;0;2@20460101,0,1,Stand 1");
                DataRow taken = Assert.Single(Periods(), row => (int)row["DateFrom"] == 20460101);
                Assert.Equal(20461231, taken["DateTo"]);
                Assert.Equal(101, taken["HiLoKey"]);
                Assert.EndsWith(";Stand 1", (string)taken["IrwTimestamp"]);

                accounting.Buchung("2046", "1200", new DateTime(2046, 9, 30), "2", "EUR", "8400", 50m, "S", "DE");
                RefreshThroughTheDialog("2046;0;2@20460101,0,1,Stand 2");
                DataRow refreshed = Assert.Single(Periods(), row => (int)row["DateFrom"] == 20460101);
                Assert.Equal(taken["Id"], refreshed["Id"]);
                Assert.Equal(20461231, refreshed["DateTo"]);
                Assert.EndsWith(";Stand 2", (string)refreshed["IrwTimestamp"]);
            }
        }

        private void RefreshThroughTheDialog(string settings)
        {
            var item = shell.GetWorkItem<WorkItem>(Prefix + "IrwActualDlgWorkItem");
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.ActualizeDlgSettings"] = settings);
            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("IrwActualDlgSmartPart", running);
            shell.OnUi(() =>
            {
                var years = ShellFixture.Find<CheckedListBox>(dialog, "lstJahre");
                Assert.Equal(1, years.Items.Count);
                Assert.True(years.GetItemChecked(0));
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>
        /// The refresh shows its dialog only in case 2 with a year not current; case 2 with every year current ends at
        /// once, another case refreshes the outdated years without a dialog. Years after the reference year stay unticked.
        /// </summary>
        [Theory]
        [InlineData("0;0;2@20470101,1,1", false)]
        [InlineData("0;0;1@20470101,0,1", true)]
        [InlineData("2046;0;1@20470101,0,1", false)]
        public void RefreshWithoutDialogTakesOnlyTheOutdatedYearsUpToTheReferenceYear(string settings, bool taken)
        {
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(FreshIrwFolder());
            accounting.Wirtschaftsjahr("2047", new DateTime(2047, 1, 1), new DateTime(2047, 12, 31), 4);
            using (new RemovedAfterwards(20470101))
            {
                var item = shell.GetWorkItem<WorkItem>(Prefix + "IrwActualDlgWorkItem");
                shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.ActualizeDlgSettings"] = settings);

                shell.OnUi(() => item.Run());

                Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
                Assert.Equal(taken, Periods().Any(row => (int)row["DateFrom"] == 20470101));
            }
        }

        /// <summary>Job 3 (core key): the work item reads the key file again; without a key file there is no key.</summary>
        [Fact]
        public void CoreKeyWorkItemReadsTheKeyFileAgain()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-rskey.txt");
            var keys = shell.OnUi(() => shell.Root.Services.Get<IRsCoreKeyService>());
            try
            {
                File.WriteAllText(file, "erster\n");
                shell.OnUi(() => shell.GetWorkItem<WorkItem>(Prefix + "RsCoreKeyWorkItem").Run());
                Assert.Equal("erster", Plain(keys.ReadRatRepKey()));

                File.WriteAllText(file, "zweiter\n");
                Assert.Equal("erster", Plain(keys.ReadRatRepKey()));
                shell.OnUi(() => shell.GetWorkItem<WorkItem>(Prefix + "RsCoreKeyWorkItem").Run());
                Assert.Equal("zweiter", Plain(keys.ReadRatRepKey()));

                File.Delete(file);
                shell.OnUi(() => shell.GetWorkItem<WorkItem>(Prefix + "RsCoreKeyWorkItem").Run());
                Assert.Null(keys.ReadRatRepKey());
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static string Plain(System.Security.SecureString key)
        {
            return key == null ? null : new System.Net.NetworkCredential(string.Empty, key).Password;
        }

        private static string FreshIrwFolder()
        {
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            return irw;
        }

        private static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                System.Threading.Thread.Sleep(50);
            }
        }

        private static IEnumerable<DataRow> Periods()
        {
            var data = new DataSet();
            string file = Path.Combine(ShellFixture.DataFolder, "Faelle.xml");
            if (!File.Exists(file)) return Enumerable.Empty<DataRow>();
            data.ReadXml(file, XmlReadMode.ReadSchema);
            return data.Tables["Zeitraeume"].Rows.Cast<DataRow>().ToList();
        }

        /// <summary>Removes the periods starting at the date from the case store when disposed (and before).</summary>
        private sealed class RemovedAfterwards : IDisposable
        {
            private readonly int dateFrom;

            public RemovedAfterwards(int dateFrom)
            {
                this.dateFrom = dateFrom;
                RemovePeriods(dateFrom);
            }

            public void Dispose()
            {
                RemovePeriods(this.dateFrom);
            }
        }

        private static void RemovePeriods(int dateFrom)
        {
            var data = new DataSet();
            string file = Path.Combine(ShellFixture.DataFolder, "Faelle.xml");
            if (!File.Exists(file)) return;
            data.ReadXml(file, XmlReadMode.ReadSchema);
            foreach (DataRow row in data.Tables["Zeitraeume"].Rows.Cast<DataRow>().Where(row => (int)row["DateFrom"] == dateFrom).ToList())
            {
                row.Delete();
            }
            data.WriteXml(file, XmlWriteMode.WriteSchema);
        }
    }
}
