/*
 * Drives the analysis settings, BWA, period refresh, success comparison and core-key work items
 * through the shared shell fixture. Each test checks what their dialogs show and what the settings
 * service or the case store holds afterwards. Stub accounting data is written into a folder that
 * FreshIrwFolder empties first, so each test sees only the years, accounts and bookings it
 * creates. Work items that open a modal form are started through Start and awaited with
 * WaitForFormWith or WaitForNewForm, and all control access goes through OnUi. Periods that a test
 * adds to the case file are removed before and after it by RemovedAfterwards, because analyses
 * that take the newest period of the store must not see them.
 */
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
        /// <summary>
        /// Joined with a short name to form a work item id, e.g. Prefix + "BwaWorkItem".
        /// </summary>
        private const string Prefix = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.";
        /// <summary>
        /// Id of the settings navigator under which StartSettingsDialog opens the analysis
        /// settings; the tests expect it to be terminated once the dialog is closed.
        /// </summary>
        private const string Navigator = "Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Workflow.SampleWorkItem";
        private readonly ShellFixture shell;

        public SettingsTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        /// <summary>
        /// The service is looked up anew on the UI thread at each use, so every assertion reads
        /// what it holds after the dialog or page has stored its values.
        /// </summary>
        private IAnseSettingsService Settings => shell.OnUi(() => shell.Root.Services.Get<IAnseSettingsService>());

        /// <summary>Starts the analysis settings under the settings dialog (product bits: 1 balance-sheet pages, 2 actualization).</summary>
        private (WorkItem navigator, IAsyncResult running) StartSettingsDialog(int productInfo)
        {
            var navigator = shell.GetWorkItem<WorkItem>(Navigator);
            // The analysis settings work item is got through the work item manager with the
            // navigator as its parent, and it is the navigator whose status the tests check after
            // closing.
            var anse = shell.OnUi(() => shell.Root.Services.Get<IWorkItemManager>().GetWorkItem(navigator, Prefix + "AnseSettingsWorkItem"));
            // The product bits must be in the state before Run, because they pick the pages that
            // the tree shows.
            shell.OnUi(() => anse.State["Torderel.Raltevan.ApplicationComponents.Anse.SettingsProgInfo"] = productInfo);
            // Run is started through Start because the dialog is modal and would block the calling
            // thread; the handle goes to WaitForFormWith.
            return (navigator, shell.Start(() => anse.Run()));
        }

        /// <summary>The settings dialog shows the analysis' pages; OK stores the changed settings through the service.</summary>
        [Fact]
        public void SettingsDialogStoresTheChangedPagesOnOk()
        {
            // 3 is bit 1 plus bit 2, so all seven pages are listed below, with the actualization
            // page first.
            var (navigator, running) = StartSettingsDialog(3);
            Form dialog = shell.WaitForFormWith("tvSeiten", running);
            shell.OnUi(() =>
            {
                TreeNode root = Assert.Single(ShellFixture.Find<TreeView>(dialog, "tvSeiten").Nodes.Cast<TreeNode>());
                Assert.Equal(new[] { "ansedataactsettings", "anseauswdatasettings", "ansebwasettings", "anseerfolgsettings", "anseabcsettings", "ansemeldungsettings", "anseprozsettings" },
                    root.Nodes.Cast<TreeNode>().Select(node => node.Name).ToArray());
                // Each edit maps to one value asserted after OK. numProzent 25 gives the
                // percentage change 25, chkMeldung1 gives the second of four message flags, and
                // numKennzahl6 gives the key figure at index 6. rdoAktual2 with chkAktual gives
                // the pair {2, 1}, and unticking chkAuswahl7 gives the 0 at index 7 of the eight
                // selection flags.
                ShellFixture.Find<NumericUpDown>(dialog, "numProzent").Value = 25;
                ShellFixture.Find<CheckBox>(dialog, "chkMeldung1").Checked = true;
                ShellFixture.Find<NumericUpDown>(dialog, "numKennzahl6").Value = 12.5m;
                ShellFixture.Find<RadioButton>(dialog, "rdoAktual2").Checked = true;
                ShellFixture.Find<CheckBox>(dialog, "chkAktual").Checked = true;
                ShellFixture.Find<CheckBox>(dialog, "chkAuswahl7").Checked = false;
                // OK is clicked on the UI thread, and the service reads below follow it without
                // any wait.
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            Assert.Equal(25, Settings.GetProzChangeValues().Value);
            Assert.Equal(new[] { false, true, false, false }, Settings.GetMeldungsValues().Value);
            Assert.Equal(12.5m, Settings.GetKbErfolgEinst().Value[6]);
            Assert.Equal(new[] { 2, 1 }, Settings.GetActualValues().Value);
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 0 }, Settings.GetAuswDataEinst().Value);
            // the switched message is no longer shown
            Assert.True(shell.OnUi(() => shell.Root.Services.Get<Torderel.Framework.Messages.IMessageManager>().IsMessageTurnedOff("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00088")));
            // OK both hides the dialog and leaves the navigator terminated.
            Assert.False(dialog.Visible);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => navigator.Status));
        }

        /// <summary>
        /// The product bits choose the pages (1: the balance-sheet pages ABC and success key figures, 2: the
        /// actualization); outside the full version (bit 1) the fourth message switch is not offered.
        /// </summary>
        [Theory]
        [InlineData(1, new[] { "anseauswdatasettings", "ansebwasettings", "anseerfolgsettings", "anseabcsettings", "ansemeldungsettings", "anseprozsettings" }, true)]
        [InlineData(2, new[] { "ansedataactsettings", "anseauswdatasettings", "ansebwasettings", "ansemeldungsettings", "anseprozsettings" }, false)]
        public void ProductBitsChooseTheSettingsPages(int productInfo, string[] pages, bool fourthMessageOffered)
        {
            // Bit 1 alone adds the ABC and success key-figure pages but drops the actualization
            // page. Bit 2 alone adds the actualization page, drops those two pages and leaves
            // chkMeldung3 disabled.
            var (navigator, running) = StartSettingsDialog(productInfo);
            Form dialog = shell.WaitForFormWith("tvSeiten", running);
            shell.OnUi(() =>
            {
                TreeNode root = Assert.Single(ShellFixture.Find<TreeView>(dialog, "tvSeiten").Nodes.Cast<TreeNode>());
                Assert.Equal(pages, root.Nodes.Cast<TreeNode>().Select(node => node.Name).ToArray());
                Assert.Equal(fourthMessageOffered, ShellFixture.Find<CheckBox>(dialog, "chkMeldung3").Enabled);
                // Cancel must end the navigator too, as asserted next.
                ShellFixture.Find<Button>(dialog, "btnCancel").PerformClick();
            });
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => navigator.Status));
        }

        /// <summary>The actualization page's account count: message 00428 (with the count) when the accounting has accounts, else 00429.</summary>
        [Theory]
        [InlineData(true, "00428")]
        [InlineData(false, "00429")]
        public void AccountCountShowsItsMessageByTheAccountingsAccounts(bool accounts, string message)
        {
            // The stub writes into a freshly emptied folder, so the accounting holds only fiscal
            // year 2045 and the accounts added here.
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(FreshIrwFolder());
            accounting.Wirtschaftsjahr("2045", new DateTime(2045, 1, 1), new DateTime(2045, 12, 31), 4);
            if (accounts)
            {
                accounting.Konto("2045", "1200", "Bank");
                accounting.Konto("2045", "8400", "Erlöse");
            }
            // The service counts the two accounts added above, or 0 when none were added; the
            // button is then expected to show 00428 or 00429.
            Assert.Equal(accounts ? 2 : 0, Settings.CheckAccountsCount());
            var page = shell.GetWorkItem<WorkItem>(Prefix + "DataActWorkItem");
            shell.OnUi(() => page.Run());
            // The page's view is reached through its selectable smart part, whose platform object
            // is the WinForms control that holds the buttons.
            var view = (Control)((Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectQueryable)page).SelectableSmartPart.PlatformObject;

            // The click runs inside Start because it opens a modal message. Its text is read
            // before the form is closed and the run is finished.
            IAsyncResult click = shell.Start(() => ShellFixture.Find<Button>(view, "btnAnzahlKonten").PerformClick());
            Form shown = shell.WaitForNewForm(click);
            string text = shell.MessageText(shown);
            shell.OnUi(() => shown.Close());
            shell.Finish(click);
            Assert.Contains(message, text);
            shell.OnUi(() => page.Terminate());
        }

        /// <summary>The BWA page takes the accounting's BWAs into its lists and stores the chosen one.</summary>
        [Fact]
        public void BwaPageOffersTheAccountingsBwasAndStoresTheChoice()
        {
            string irw = FreshIrwFolder();
            var bwas = new Torderel.Stubs.IRW.IrwBwaStammdaten(irw);
            // Two BWAs in group 01 and one in group 04; each list entry reads number, space, name.
            bwas.Bwa("01", "1", "Kurzfristige Erfolgsrechnung");
            bwas.Bwa("01", "2", "Bewegungsbilanz");
            bwas.Bwa("04", "10", "Kostenstatistik");
            var page = shell.GetWorkItem<WorkItem>(Prefix + "BwaWorkItem");
            shell.OnUi(() => page.Run());
            var settings = (Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface.IAnwendungsSettingsWorkItem)page;
            var view = (Control)((Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectQueryable)page).SelectableSmartPart.PlatformObject;
            // The stored BWA settings reach the page's state some time after Run, and a refresh
            // before that does nothing, as a later test shows. The state entry is therefore polled
            // for before clicking.
            WaitFor(() => shell.OnUi(() => page.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsBwa"] != null));

            shell.OnUi(() =>
            {
                ShellFixture.Find<Button>(view, "btnAktualisieren").PerformClick();
                var list = ShellFixture.Find<ComboBox>(view, "cboBwa01");
                // Only group 01's BWAs go into cboBwa01; group 04's single BWA fills its own list.
                Assert.Equal(new[] { "1 Kurzfristige Erfolgsrechnung", "2 Bewegungsbilanz" }, list.Items.Cast<string>().ToArray());
                Assert.Equal(1, ShellFixture.Find<ComboBox>(view, "cboBwa04").Items.Count);
                list.SelectedIndex = 1;
                ShellFixture.Find<RadioButton>(view, "rdoBwa01").Checked = true;
                // Changing the selection marks the page as changed; Commit stores the settings and
                // clears the flag.
                Assert.True(settings.DataHasChanged);
                settings.Commit();
                Assert.False(settings.DataHasChanged);
                page.Terminate();
            });

            IBwaStammdaten stored = Settings.GetBwaEinst().Value;
            // Index 1 picked the second entry. rdoBwa01, the first option, is stored as radio
            // index 0, and the group 04 list is stored as its content.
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
            // The stored settings list only "1 Standard" for group 01 and have it chosen. Each row
            // compares the accounting's BWAs with that: {1} gives the same list (no change), and
            // {1, 2} adds "2 Neu" (change, choice kept). {2} drops "1 Standard" (change, choice
            // cleared to empty).
            var stored = new Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business.BwaStammdaten { ComboBoxBwa01Selection = "1 Standard" };
            stored.ComboBoxBwa01Content.Add("1 Standard");
            Settings.SetBwaEinst(stored);
            var bwas = new Torderel.Stubs.IRW.IrwBwaStammdaten(FreshIrwFolder());
            foreach (string number in accountingBwas)
            {
                // BWA 1 is named Standard so that its entry reads "1 Standard", exactly like the
                // stored one; any other number gets the name Neu.
                bwas.Bwa("01", number, number == "1" ? "Standard" : "Neu");
            }
            var page = shell.GetWorkItem<WorkItem>(Prefix + "BwaWorkItem");
            shell.OnUi(() => page.Run());
            var view = (Control)((Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectQueryable)page).SelectableSmartPart.PlatformObject;
            WaitFor(() => shell.OnUi(() => page.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsBwa"] != null));

            shell.OnUi(() =>
            {
                var settings = (Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface.IAnwendungsSettingsWorkItem)page;
                // Reading the stored settings does not by itself count as a change.
                Assert.False(settings.DataHasChanged);
                ShellFixture.Find<Button>(view, "btnAktualisieren").PerformClick();
                Assert.Equal(changed, settings.DataHasChanged);
                // A cleared choice leaves no selected item, and the null is turned into an empty
                // string to match the theory's data.
                Assert.Equal(choice, ShellFixture.Find<ComboBox>(view, "cboBwa01").SelectedItem as string ?? "");
                page.Terminate();
            });
        }

        /// <summary>A BWA refresh before the stored settings were read does nothing (no change, no error).</summary>
        [Fact]
        public void BwaRefreshBeforeTheSettingsAreReadDoesNothing()
        {
            var bwas = new Torderel.Stubs.IRW.IrwBwaStammdaten(FreshIrwFolder());
            bwas.Bwa("01", "1", "Standard");
            // Typed as BwaWorkItem so ReadBwaDaten can be called directly without Run; the stored
            // settings have then not been read into its state.
            var page = shell.GetWorkItem<BwaWorkItem>(Prefix + "BwaWorkItem");
            shell.OnUi(() =>
            {
                page.ReadBwaDaten();
                Assert.False(page.DataHasChanged);
                page.Terminate();
            });
        }

        /// <summary>The refresh dialog takes an outdated fiscal year over; a later refresh brings the same period to the accounting's new state.</summary>
        [Fact]
        public void RefreshDialogTakesTheOutdatedYearOverAndLaterRefreshesIt()
        {
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(FreshIrwFolder());
            accounting.Wirtschaftsjahr("2046", new DateTime(2046, 1, 1), new DateTime(2046, 12, 31), 4);
            accounting.Buchung("2046", "1200", new DateTime(2046, 3, 31), "1", "EUR", "8400", 100m, "S", "DE");
            // (the periods are removed afterwards: analyses that take the newest period of the store must not see them)
            using (new RemovedAfterwards(20460101))
            {
                // As the rows of the tests show, the field just before the '@' picks the case,
                // where 2 shows the dialog, and the leading field is the reference year (0 here).
                // Each entry after the '@' starts with a period's first day followed by whether
                // that year is current. The trailing "Stand 1" turns up as the end of the period's
                // IrwTimestamp.
                RefreshThroughTheDialog("2046;0;2@20460101,0,1,Stand 1");
                // Exactly one period must start on 1 Jan 2046; it takes the fiscal year's end and
                // the key 101.
                DataRow taken = Assert.Single(Periods(), row => (int)row["DateFrom"] == 20460101);
                Assert.Equal(20461231, taken["DateTo"]);
                Assert.Equal(101, taken["HiLoKey"]);
                Assert.EndsWith(";Stand 1", (string)taken["IrwTimestamp"]);

                // A second booking changes the accounting, and refreshing again must update the
                // same row, with the same Id, rather than add another; Assert.Single also fails on
                // a second row.
                accounting.Buchung("2046", "1200", new DateTime(2046, 9, 30), "2", "EUR", "8400", 50m, "S", "DE");
                RefreshThroughTheDialog("2046;0;2@20460101,0,1,Stand 2");
                DataRow refreshed = Assert.Single(Periods(), row => (int)row["DateFrom"] == 20460101);
                Assert.Equal(taken["Id"], refreshed["Id"]);
                Assert.Equal(20461231, refreshed["DateTo"]);
                Assert.EndsWith(";Stand 2", (string)refreshed["IrwTimestamp"]);
            }
        }

        /// <summary>
        /// Runs the refresh dialog with the given settings and checks that its year list holds only
        /// that one year, already ticked. It confirms with OK and expects the work item to be
        /// terminated afterwards. Run goes through Start because the dialog is modal.
        /// </summary>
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
        /// "Check all fiscal years" of the refresh dialog: a year not taken over is not current; taken over after the check
        /// it is, until the accounting of that year changes.
        /// </summary>
        [Fact]
        public void CheckingAllYearsComparesTheAccountingWithTheYearTakenOver()
        {
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(FreshIrwFolder());
            accounting.Wirtschaftsjahr("2046", new DateTime(2046, 1, 1), new DateTime(2046, 12, 31), 4);
            accounting.Wirtschaftsjahr("2047", new DateTime(2047, 1, 1), new DateTime(2047, 12, 31), 4);
            using (new RemovedAfterwards(20460101))
            using (new RemovedAfterwards(20470101))
            {
                // In the first call 2047 has never been taken over, so it shows as not current,
                // and ticking it with OK takes it over. In the second call it is current and the
                // dialog is cancelled. A booking in 2047 then makes it not current again.
                Assert.Equal("nicht aktuell", CheckAllYears(true));
                Assert.Equal("aktuell", CheckAllYears(false));
                accounting.Buchung("2047", "1200", new DateTime(2047, 3, 31), "1", "EUR", "8400", 100m, "S", "DE");
                Assert.Equal("nicht aktuell", CheckAllYears(false));
            }
        }

        /// <summary>The refresh dialog (2046 outdated, 2047 not checked) checks all years by its link: 2047's state; taken over by OK or cancelled.</summary>
        private string CheckAllYears(bool take)
        {
            var item = shell.GetWorkItem<WorkItem>(Prefix + "IrwActualDlgWorkItem");
            // Only 2046 is listed in the settings, as outdated, in case 2, so the dialog opens;
            // 2047 appears as the list's second item.
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.ActualizeDlgSettings"] = "0;0;2@20460101,0,1");
            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("IrwActualDlgSmartPart", running);
            string state = shell.OnUi(() =>
            {
                LinkLabel link = ShellFixture.Find<LinkLabel>(dialog, "lnkAllePruefen");
                // LinkLabel raises LinkClicked only from its protected OnLinkClicked, so the click
                // is made by calling that method through reflection; Click does the same.
                link.GetType().GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(null) });
                var years = ShellFixture.Find<CheckedListBox>(dialog, "lstJahre");
                string text = (string)years.Items[1];
                years.SetItemChecked(1, take);
                ShellFixture.Find<Button>(dialog, take ? "btnOk" : "btnCancel").PerformClick();
                // An entry ends with its state after the last double space, e.g. "...  nicht
                // aktuell" yields "nicht aktuell". The text is read before the item is ticked and
                // the dialog closed.
                return text.Substring(text.LastIndexOf("  ", StringComparison.Ordinal) + 2);
            });
            // Finish waits for the run to return, so the next call sees what OK stored.
            shell.Finish(running);
            return state;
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

                // None of the rows opens a dialog, so Run is called directly and returns once the
                // refresh is done. Row 1 is case 2 with 2047 current and ends at once. Row 2 takes
                // the outdated 2047 over. Row 3 leaves it, because 2047 is after reference year
                // 2046.
                shell.OnUi(() => item.Run());

                Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
                // Whether 2047 was taken over is read from the case file.
                Assert.Equal(taken, Periods().Any(row => (int)row["DateFrom"] == 20470101));
            }
        }

        /// <summary>The success comparison over time shows the income statement of the periods side by side; a link opens the changes' tab.</summary>
        [Fact]
        public void SuccessComparisonShowsThePeriodsSideBySideAndOpensTheChanges()
        {
            using (ComparedYears())
            {
                // Start view 110000 has hundreds digit 1, which opens the income statement, and
                // tens and units 0, which give lines without accounts and no plan column.
                WorkItem item = RunComparison(110000);
                Control values = shell.OnUi(() => FindComparisonTab("Erfolgsrechnung"));
                shell.OnUi(() =>
                {
                    // From ComparedYears, revenue is the 8400 credit: 100000 in 2048 and 120000 in
                    // 2049. The operating result subtracts the debits: 100000 − 40000 = 60000 and
                    // 120000 − 42000 − 30000 = 48000.
                    Assert.Equal(new object[] { 100000m, 120000m }, Line(values, "Umsatzerlöse"));
                    Assert.Equal(new object[] { 60000m, 48000m }, Line(values, "Betriebsergebnis"));
                    // The link opens the change tab as a second comparison tab; the work item ends
                    // only once both tabs are closed.
                    Click(values, "lnkTab1200");
                });
                Control changes = shell.OnUi(() => FindComparisonTab("Veränderung zur Vorperiode %"));
                // (120000 − 100000) / 100000 = 20 %, shown only in the 2049 column.
                shell.OnUi(() => Assert.Equal(new object[] { 20m }, Line(changes, "Umsatzerlöse", "01.01.2049 - 31.12.2049")));

                // closing the last open tab ends the comparison
                var workspace = shell.OnUi(() => shell.Root.Workspaces.Get(Torderel.Framework.PresentationModel.PresentationModelConstants.ShellWorkspace));
                // Closing one of the two tabs leaves the work item active; closing the second ends
                // it.
                shell.OnUi(() => workspace.Close(ShownPart(workspace, values)));
                Assert.Equal(WorkItemStatus.Active, shell.OnUi(() => item.Status));
                shell.OnUi(() => workspace.Close(ShownPart(workspace, changes)));
                Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
            }
        }

        /// <summary>The account breakdown of the selected value lists its line's accounts in its period, each with its part.</summary>
        [Fact]
        public void AccountBreakdownListsTheAccountsOfTheSelectedValue()
        {
            using (ComparedYears())
            {
                WorkItem item = RunComparison(110000);
                Control values = shell.OnUi(() => FindComparisonTab("Erfolgsrechnung"));
                // The cell is set and the link clicked inside Start, because the breakdown is
                // modal and blocks until it is closed.
                IAsyncResult clicking = shell.Start(() =>
                {
                    var grid = ShellFixture.Find<DataGridView>(values, "grdWerte");
                    // The chosen cell is the operating result in the 2049 column, which gives both
                    // the line and the period that the breakdown lists.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].Value == "Betriebsergebnis")
                        .Cells[grid.Columns.Cast<DataGridViewColumn>().Single(column => column.HeaderText == "01.01.2049 - 31.12.2049").Index];
                    Click(values, "lnkKontenaufspaltung");
                });
                Form breakdown = shell.WaitForFormWith("lstEintraege", clicking);
                string[] accounts = shell.OnUi(() => ShellFixture.Find<ListBox>(breakdown, "lstEintraege").Items.Cast<string>().ToArray());
                shell.OnUi(() => breakdown.Close());
                shell.Finish(clicking);

                // The 2049 accounts carry signed parts, debits negative and the credit positive:
                // −42000 − 30000 + 120000 = 48000, the cell's value. 4120 shows no name because no
                // Konto was created for it.
                Assert.Equal(new[] { "3400 Wareneingang: -42.000,00", "4120: -30.000,00", "8400 Erlöse: 120.000,00" }, accounts);
                shell.OnUi(() => item.Terminate());
            }
        }

        /// <summary>The chart tab is put out from its own button, here as a PDF (standard PDF profile) into the document management.</summary>
        [Fact]
        public void SuccessComparisonChartIsFiledInTheDocumentManagementFromItsButton()
        {
            // The archive is removed first, so the filed PDF checked at the end comes from this
            // run.
            string archive = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-dms");
            if (Directory.Exists(archive)) Directory.Delete(archive, true);
            // The profile file is written only when it is missing, and the store setting
            // StandardPDFProfil = 51 points the chart's PDF at it.
            string profiles = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-pdfprofiles.xml");
            if (!File.Exists(profiles)) File.WriteAllText(profiles, "<Profiles><Profile Id=\"51\" Name=\"Standard\" Tool=\"1\" /></Profiles>");
            Business.AnseCaseStore.Change(store => store.Tables["Einstellungen"].Rows.Add("StandardPDFProfil", "51"));
            try
            {
                using (ComparedYears())
                {
                    WorkItem item = RunComparison(130000);
                    Control chart = shell.OnUi(() => FindComparisonTab("Grafik"));
                    IAsyncResult filing = shell.Start(() => ShellFixture.Find<Button>(chart, "btnDokumentenverwaltung").PerformClick());
                    Form dialog = shell.WaitForFormWith("txtBezeichnung", filing);
                    shell.OnUi(() =>
                    {
                        ShellFixture.Find<TextBox>(dialog, "txtBezeichnung").Text = "Erfolgszeitvergleich 2049";
                        ShellFixture.Find<Button>(dialog, "btnAblegen").PerformClick();
                    });
                    shell.Finish(filing);
                    shell.OnUi(() => item.Terminate());
                }
            }
            finally
            {
                // The setting is removed in finally, so other tests run without a PDF profile, the
                // state that the no-profile test relies on.
                Business.AnseCaseStore.Change(store => { store.Tables["Einstellungen"].Rows.Find("StandardPDFProfil").Delete(); return 0; });
            }

            // The filed PDF must carry the given name and the 2049 revenue 120.000,00.
            CockpitOutputTests.AssertFiledPdf("Erfolgszeitvergleich 2049", "120.000,00");
        }

        /// <summary>Without a PDF profile (none set: the PDF server knows no profile 0) the chart's PDF stops with a message and nothing is filed.</summary>
        [Fact]
        public void SuccessComparisonChartWithoutPdfProfileTellsSoAndFilesNothing()
        {
            // Deleted first, so the folder's absence at the end shows that nothing was filed.
            string archive = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-dms");
            if (Directory.Exists(archive)) Directory.Delete(archive, true);
            using (ComparedYears())
            {
                WorkItem item = RunComparison(130000);
                Control chart = shell.OnUi(() => FindComparisonTab("Grafik"));
                IAsyncResult filing = shell.Start(() => ShellFixture.Find<Button>(chart, "btnDokumentenverwaltung").PerformClick());
                Form message = shell.WaitForNewForm(filing);
                // The form shown has no name field, so it is a message and not the filing dialog.
                Assert.Empty(shell.OnUi(() => message.Controls.Find("txtBezeichnung", true)));
                shell.OnUi(() => message.Close());
                shell.Finish(filing);
                Assert.False(Directory.Exists(archive));
                shell.OnUi(() => item.Terminate());
            }
        }

        /// <summary>
        /// Raises a link's click by invoking LinkLabel's protected OnLinkClicked on the one control
        /// with that name anywhere below the parent; Single fails if the name is missing or
        /// repeated.
        /// </summary>
        private static void Click(Control parent, string link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(parent.Controls.Find(link, true).Single(), new object[] { new LinkLabelLinkClickedEventArgs(null) });
        }

        /// <summary>The start view's digits choose the tab (hundreds), the view (tens: accounts) and the budget (units: plan periods' columns).</summary>
        [Theory]
        [InlineData(130000, "Grafik", new[] { "Umsatzerlöse", "Betriebsergebnis" }, false)]
        [InlineData(110010, "Erfolgsrechnung (Konten)", new[] { "3400 Wareneingang", "4120", "8400 Erlöse" }, false)]
        [InlineData(110001, "Erfolgsrechnung", new[] { "Umsatzerlöse", "Sonstige betriebliche Erträge", "Materialaufwand", "Rohertrag", "Personalaufwand", "Sonstige betriebliche Aufwendungen", "Betriebsergebnis" }, true)]
        public void SuccessComparisonStartViewChoosesTabViewAndBudget(int startView, string title, string[] lines, bool planColumn)
        {
            using (ComparedYears())
            {
                // Row by row: 130000 opens the chart tab (hundreds digit 3), 110010 the income
                // statement by accounts (tens digit 1), and 110001 adds the 2049 plan column
                // (units digit 1).
                WorkItem item = RunComparison(startView);
                Control tab = shell.OnUi(() => FindComparisonTab(title));
                shell.OnUi(() =>
                {
                    var grid = ShellFixture.Find<DataGridView>(tab, "grdWerte");
                    Assert.Equal(lines, grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value).ToArray());
                    // The plan column comes from the period labelled "Plan 2049" that
                    // ComparedYears creates.
                    Assert.Equal(planColumn, grid.Columns.Cast<DataGridViewColumn>().Any(column => column.HeaderText == "01.01.2049 - 31.12.2049 Plan"));
                    item.Terminate();
                });
            }
        }

        /// <summary>
        /// Builds fiscal years 2048 and 2049 with their bookings in a fresh stub accounting. It
        /// then creates actual periods for both years and a plan period for 2049 in the case store,
        /// each call returning 0. The returned object removes every period starting on 1 Jan 2048
        /// or 2049 when disposed. The removers are created before the periods, so leftovers from
        /// earlier runs are cleared first.
        /// </summary>
        private IDisposable ComparedYears()
        {
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(FreshIrwFolder());
            accounting.Wirtschaftsjahr("2048", new DateTime(2048, 1, 1), new DateTime(2048, 12, 31), 4);
            accounting.Wirtschaftsjahr("2049", new DateTime(2049, 1, 1), new DateTime(2049, 12, 31), 4);
            accounting.Konto("2049", "8400", "Erlöse");
            accounting.Konto("2049", "3400", "Wareneingang");
            // Revenue account 8400 is booked on the credit side (H), and the expense accounts on
            // the debit side (S), all against 1200.
            accounting.Buchung("2048", "8400", new DateTime(2048, 6, 30), "1", "EUR", "1200", 100000m, "H", "DE");
            accounting.Buchung("2048", "3400", new DateTime(2048, 6, 30), "2", "EUR", "1200", 40000m, "S", "DE");
            accounting.Buchung("2049", "8400", new DateTime(2049, 6, 30), "1", "EUR", "1200", 120000m, "H", "DE");
            accounting.Buchung("2049", "3400", new DateTime(2049, 6, 30), "2", "EUR", "1200", 42000m, "S", "DE");
            accounting.Buchung("2049", "4120", new DateTime(2049, 6, 30), "3", "EUR", "1200", 30000m, "S", "DE");
            var removed = new List<IDisposable> { new RemovedAfterwards(20480101), new RemovedAfterwards(20490101) };
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            Assert.Equal(0, periods.CreatePeriodInWinPart(20480101, 20481231, 101, 0, "Ist 2048", 1));
            Assert.Equal(0, periods.CreatePeriodInWinPart(20490101, 20491231, 101, 0, "Ist 2049", 1));
            Assert.Equal(0, periods.CreatePeriodInWinPart(20490101, 20491231, 201, 0, "Plan 2049", 1));
            return new Disposables(removed);
        }

        private WorkItem RunComparison(int startView)
        {
            // The start view is put into the state before Run, both on the UI thread; callers look
            // up the tabs right after this returns.
            var item = shell.GetWorkItem<WorkItem>(Prefix + "ErfolgZeitManageWorkItem");
            shell.OnUi(() =>
            {
                item.State["Torderel.Raltevan.ApplicationComponents.Anse.ErfolgZeitvergleichStartView"] = startView;
                item.Run();
            });
            return item;
        }

        /// <summary>The workspace's part showing the view.</summary>
        private static object ShownPart(Torderel.Framework.PresentationModel.Workspaces.IWorkspace workspace, Control view)
        {
            // A workspace part is either a window wrapper whose platform object is the control, or
            // the control itself; either is compared with the view.
            return workspace.SmartParts.Cast<object>().Single(part => ((part as Torderel.Framework.PresentationModel.IWindow)?.PlatformObject ?? part) == view);
        }

        /// <summary>The shown tab of the comparison with the title.</summary>
        private static Control FindComparisonTab(string title)
        {
            // Searches every open form, so a tab is found in any window; Single fails when no tab,
            // or more than one, has the title.
            return Application.OpenForms.Cast<Form>()
                .SelectMany(form => form.Controls.Find("ErfolgZeitTabSmartPart", true))
                .Single(view => view.GetType().Name == "ErfolgZeitTabSmartPart" && view.Controls.Find("lblTitel", true).Single().Text == title);
        }

        /// <summary>The line's values in the columns of 2048 and 2049 (or the given columns).</summary>
        private static object[] Line(Control tab, string line, params string[] columns)
        {
            // With no columns given, the two actual years' columns are used; the values come back
            // in the order of the columns.
            if (columns.Length == 0)
            {
                columns = new[] { "01.01.2048 - 31.12.2048", "01.01.2049 - 31.12.2049" };
            }
            var grid = ShellFixture.Find<DataGridView>(tab, "grdWerte");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == line);
            return columns.Select(header => row.Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == header).Index].Value).ToArray();
        }

        /// <summary>
        /// Disposes its items in order; ComparedYears uses it to hand back both period removers as
        /// one.
        /// </summary>
        private sealed class Disposables : IDisposable
        {
            private readonly IEnumerable<IDisposable> items;

            public Disposables(IEnumerable<IDisposable> items)
            {
                this.items = items;
            }

            public void Dispose()
            {
                foreach (IDisposable item in this.items)
                {
                    item.Dispose();
                }
            }
        }

        /// <summary>Core key: the work item reads the key file again; without a key file there is no key.</summary>
        [Fact]
        public void CoreKeyWorkItemReadsTheKeyFileAgain()
        {
            // The key file sits next to the test binaries and is deleted in finally, so no key is
            // left for other tests.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-rskey.txt");
            var keys = shell.OnUi(() => shell.Root.Services.Get<IRsCoreKeyService>());
            try
            {
                File.WriteAllText(file, "erster\n");
                shell.OnUi(() => shell.GetWorkItem<WorkItem>(Prefix + "RsCoreKeyWorkItem").Run());
                Assert.Equal("erster", Plain(keys.ReadRatRepKey()));

                File.WriteAllText(file, "zweiter\n");
                // Rewriting the file alone does not change the key: the service keeps what the
                // work item read last, until the work item runs again.
                Assert.Equal("erster", Plain(keys.ReadRatRepKey()));
                shell.OnUi(() => shell.GetWorkItem<WorkItem>(Prefix + "RsCoreKeyWorkItem").Run());
                Assert.Equal("zweiter", Plain(keys.ReadRatRepKey()));

                File.Delete(file);
                shell.OnUi(() => shell.GetWorkItem<WorkItem>(Prefix + "RsCoreKeyWorkItem").Run());
                // With the file gone, running the work item again leaves no key, and the service
                // returns null.
                Assert.Null(keys.ReadRatRepKey());
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Turns the secure key into plain text through NetworkCredential's Password so it can be
        /// compared; null stays null.
        /// </summary>
        private static string Plain(System.Security.SecureString key)
        {
            return key == null ? null : new System.Net.NetworkCredential(string.Empty, key).Password;
        }

        /// <summary>
        /// Deletes whatever an earlier test left in the stub accounting's folder and returns its
        /// path for the stubs to write into.
        /// </summary>
        private static string FreshIrwFolder()
        {
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            return irw;
        }

        /// <summary>
        /// Polls the condition every 50 ms and fails the test once 30 seconds have passed without
        /// it becoming true.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Reads the periods table from the case file with its schema, so DateFrom comes back as an
        /// int; a missing file yields no periods. The rows are put in a list that the callers
        /// filter.
        /// </summary>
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
                // Removing at construction too clears periods that an earlier failed run left
                // behind, so Assert.Single sees only this test's rows.
                RemovePeriods(dateFrom);
            }

            public void Dispose()
            {
                RemovePeriods(this.dateFrom);
            }
        }

        /// <summary>
        /// Loads the case file, deletes every period row starting on the given date and writes the
        /// file back with its schema; without a file there is nothing to remove.
        /// </summary>
        private static void RemovePeriods(int dateFrom)
        {
            var data = new DataSet();
            string file = Path.Combine(ShellFixture.DataFolder, "Faelle.xml");
            if (!File.Exists(file)) return;
            data.ReadXml(file, XmlReadMode.ReadSchema);
            // The matching rows are copied into a list first, so deleting them does not change the
            // collection being walked.
            foreach (DataRow row in data.Tables["Zeitraeume"].Rows.Cast<DataRow>().Where(row => (int)row["DateFrom"] == dateFrom).ToList())
            {
                row.Delete();
            }
            data.WriteXml(file, XmlWriteMode.WriteSchema);
        }
    }
}
