/*
 * Runs the analysis dialogs' work items inside the shared shell by their ids, fills their controls
 * as a user would and then checks what they stored in Faelle.xml in the data folder, what they
 * handed back through State and the work item's status. A dialog that only returns is clicked
 * inside OnUi; where OK opens a message box or a follow-up dialog, the click goes through
 * shell.Start so the test can wait for that new form, close it and then Finish the click. Periods
 * are yyyymmdd integers, and HiLoKey is status times 100 plus version.
 */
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
        /// <summary>
        /// The ShellFixture is shared by all classes of the xUnit collection "Shell", so periods
        /// created here stay in Faelle.xml for later tests, which is why the names below are
        /// unique.
        /// </summary>
        private readonly ShellFixture shell;

        public WorkItemTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        /// <summary>A new case is created through the "new case" dialog, then its fiscal years are fetched from the accounting.</summary>
        [Fact]
        public void NewCaseDialogCreatesTheCaseAndFetchesItsFiscalYears()
        {
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            // The IRW folder is rebuilt with the single fiscal year 2013, the year the fetch
            // dialog later lists first.
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            new Torderel.Stubs.IRW.IrwDatenbestand(irw).Wirtschaftsjahr("2013", new DateTime(2013, 1, 1), new DateTime(2013, 12, 31), 4);
            var item = shell.GetWorkItem<WorkItem>(Prefix + "FallNeuDlgWorkItem");
            // The settings value goes into State before Run as the dialog's input.
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.FallNeuDlgSettings"] = 1);

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("FallNeuDlgSmartPart", running);
            // OK goes through shell.Start because it opens the fetch dialog, which the test must
            // wait for and operate while the click is still running.
            IAsyncResult ok = shell.Start(() =>
            {
                // With these settings chkNuko starts ticked.
                Assert.True(ShellFixture.Find<CheckBox>(dialog, "chkNuko").Checked);
                ShellFixture.Find<NumericUpDown>(dialog, "numBilanzjahr").Value = 2023;
                ShellFixture.Find<TextBox>(dialog, "txtMandant").Text = "4711";
                ShellFixture.Find<TextBox>(dialog, "txtKlient").Text = "Muster GmbH";
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });
            Form fetch = shell.WaitForFormWith("IrwDataGetDlgSmartPart", ok);
            shell.OnUi(() =>
            {
                // Ticks the first listed year, 2013, the only fiscal year in the rebuilt IRW
                // folder.
                ShellFixture.Find<CheckedListBox>(fetch, "lstJahre").SetItemChecked(0, true);
                ShellFixture.Find<Button>(fetch, "btnOk").PerformClick();
            });
            shell.Finish(ok);

            // Stored gives null when Faelle.xml does not exist, so NotNull proves the case was
            // written.
            DataTable cases = Stored("Faelle");
            Assert.NotNull(cases);
            // Exactly one case must be stored; the client number text "4711" is kept as the
            // integer 4711.
            DataRow created = Assert.Single(cases.Rows.Cast<DataRow>());
            Assert.Equal(4711, created["Mandant"]);
            Assert.Equal(2023, created["Bilanzjahr"]);
            Assert.Equal("Muster GmbH", created["KlientName"]);
            // The fetched fiscal year is stored as the period from 20130101 named "WJ 2013".
            Assert.Single(Stored("Zeitraeume").Rows.Cast<DataRow>(), row => (int)row["DateFrom"] == 20130101 && (string)row["Bezeichnung"] == "WJ 2013");
            // Both dialogs are closed by their OK, which ends the work item.
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>A new case without a year or without a client is refused, each with its own message; the dialog stays.</summary>
        [Fact]
        public void NewCaseDialogRefusesAMissingYearOrClientEachWithItsMessage()
        {
            var item = shell.GetWorkItem<WorkItem>(Prefix + "FallNeuDlgWorkItem");
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.FallNeuDlgSettings"] = 1);
            // The run's handle is not kept: the dialog stays open until the test closes it at the
            // end.
            Form dialog = shell.WaitForFormWith("FallNeuDlgSmartPart", shell.Start(() => item.Run()));
            // Enters a year and client, clicks OK off the test thread, waits for the message form
            // that is new besides the dialog, reads and closes it and waits for the click to
            // return; the result is the message text.
            string Refused(int year, string client)
            {
                IAsyncResult ok = shell.Start(() =>
                {
                    ShellFixture.Find<NumericUpDown>(dialog, "numBilanzjahr").Value = year;
                    ShellFixture.Find<TextBox>(dialog, "txtMandant").Text = client;
                    ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
                });
                Form message = shell.WaitForNewForm(ok, dialog);
                string text = shell.MessageText(message);
                shell.OnUi(() => message.Close());
                shell.Finish(ok);
                return text;
            }

            // Year 0 is refused with a valid client, then an empty client with a valid year, so
            // each message is tied to one field.
            Assert.StartsWith("Das Jahr des Falls ist ungültig.", Refused(0, "4711"));
            Assert.StartsWith("Die Fallnummer ist ungültig.", Refused(2023, ""));
            Assert.Equal(WorkItemStatus.Active, shell.OnUi(() => item.Status));
            shell.OnUi(() => dialog.Close());
        }

        /// <summary>
        /// Reads the stored data set afresh on each call, with ReadSchema so columns keep their
        /// stored types and the int casts in the tests hold; a missing file gives null, and an
        /// unknown table name gives null from the Tables indexer.
        /// </summary>
        private static DataTable Stored(string table)
        {
            var data = new DataSet();
            string file = Path.Combine(ShellFixture.DataFolder, "Faelle.xml");
            if (!File.Exists(file)) return null;
            data.ReadXml(file, XmlReadMode.ReadSchema);
            return data.Tables[table];
        }

        /// <summary>A new period is created through the "new period" dialog.</summary>
        [Fact]
        public void NewPeriodDialogCreatesThePeriodAndEnds()
        {
            var item = shell.GetWorkItem<WorkItem>(Prefix + "PeriodNewDlgWorkItem");
            // The setting 3 comes back in the stored row's Dialog column.
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewDlgSettings"] = 3);

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("PeriodNewSmartPart", running);
            // A unique name finds the new row among periods left by earlier tests.
            string bezeichnung = "GJ " + Guid.NewGuid().ToString("N").Substring(0, 6);
            shell.OnUi(() =>
            {
                // A new period proposes version 1.
                Assert.Equal("1", ShellFixture.Find<TextBox>(dialog, "txtVersion").Text);
                ShellFixture.Find<TextBox>(dialog, "txtBezeichnung").Text = bezeichnung;
                ShellFixture.Find<TextBox>(dialog, "txtDateFrom").Text = "20230101";
                ShellFixture.Find<TextBox>(dialog, "txtDateTo").Text = "20231231";
                // No message box is expected here, so OK is clicked on the UI thread directly and
                // the row is written before it returns.
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            // Single with the name returns the one matching row, whose dates come back as typed
            // yyyymmdd integers.
            DataRow created = Assert.Single(Stored("Zeitraeume").Rows.Cast<DataRow>(), row => (string)row["Bezeichnung"] == bezeichnung);
            Assert.Equal(20230101, created["DateFrom"]);
            Assert.Equal(20231231, created["DateTo"]);
            // status 1 (* 100), version 1
            Assert.Equal(101, created["HiLoKey"]);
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
                // The period runs from 31.12.2023 back to 01.01.2023, an end before its start.
                ShellFixture.Find<TextBox>(dialog, "txtDateFrom").Text = "20231231";
                ShellFixture.Find<TextBox>(dialog, "txtDateTo").Text = "20230101";
            });
            // This OK raises a message box, so it runs through shell.Start and the new form is
            // awaited and closed before the click is finished.
            IAsyncResult ok = shell.Start(() => ShellFixture.Find<Button>(dialog, "btnOk").PerformClick());
            Form message = shell.WaitForNewForm(ok, dialog);
            shell.OnUi(() => message.Close());
            shell.Finish(ok);

            // the view's error list of the last OK (the plug-in's copy of the view type: read by name)
            Control view = dialog.Controls.Find("PeriodNewSmartPart", true).First(c => c.GetType().GetProperty("LastErrors") != null);
            var errors = (System.Collections.Generic.IEnumerable<int>)view.GetType().GetProperty("LastErrors").GetValue(view);
            Assert.Equal(new[] { 450 }, errors.ToArray());
            // Stored may return null when nothing was ever written, so an empty sequence is
            // checked instead.
            Assert.DoesNotContain(Stored("Zeitraeume")?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>(), row => (string)row["Bezeichnung"] == bezeichnung);
            // A refused period keeps the work item Active; closing the dialog is what terminates
            // it.
            Assert.Equal(WorkItemStatus.Active, shell.OnUi(() => item.Status));
            shell.OnUi(() => dialog.Close());
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>A settings page shows the stored values and commits the changed ones.</summary>
        [Fact]
        public void AbcSettingsPageCommitsTheChangedLimits()
        {
            var page = shell.GetWorkItem<WorkItem>(Prefix + "AbcWorkItem");
            // Run returns inside OnUi with the page built, so its view can be read right after.
            shell.OnUi(() => page.Run());
            // The same work item is read through the settings interface for change tracking and
            // commit, and through the view-select interface for its view.
            var settings = (Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface.IAnwendungsSettingsWorkItem)page;
            var views = (Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectQueryable)page;
            var view = (Control)views.SelectableSmartPart.PlatformObject;
            // The page offers exactly one view, keyed "anseabcsettings".
            Assert.Equal("anseabcsettings", views.ViewSelectData.Single().Key);

            shell.OnUi(() =>
            {
                Assert.False(settings.DataHasChanged);
                ShellFixture.Find<NumericUpDown>(view, "numGrenze0").Value = 70m;
                // Changing a limit marks the data changed; Commit writes it and clears the flag
                // again.
                Assert.True(settings.DataHasChanged);
                settings.Commit();
                Assert.False(settings.DataHasChanged);
                page.Terminate();
            });

            // the next page shows the committed value
            var next = shell.GetWorkItem<WorkItem>(Prefix + "AbcWorkItem");
            // A second work item run with the same id shows 70, so the committed limit outlives
            // the first page.
            shell.OnUi(() => next.Run());
            var nextView = (Control)((Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectQueryable)next).SelectableSmartPart.PlatformObject;
            Assert.Equal(70m, shell.OnUi(() => ShellFixture.Find<NumericUpDown>(nextView, "numGrenze0").Value));
            shell.OnUi(() => next.Terminate());
        }

        /// <summary>A period and the ones after it are renamed through the "rename period" dialog.</summary>
        [Fact]
        public void RenamePeriodDialogRenamesThePeriodAndTheLaterOnes()
        {
            var periods = shell.OnUi(() => shell.Root.Services.Get<Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService>());
            // Both periods use HiLoKey 107, status 1 and version 7, matching the version "07" that
            // PeriodLine writes by default.
            Assert.Equal(0, periods.CreatePeriodInWinPart(20210101, 20211231, 107, 0, "alt 2021", 1));
            Assert.Equal(0, periods.CreatePeriodInWinPart(20220101, 20221231, 107, 0, "alt 2022", 1));
            var item = shell.GetWorkItem<WorkItem>(Prefix + "PeriodRenameDlgWorkItem");
            // The dialog receives the period list lines; the first line is the period being
            // renamed, as its name fills txtBezeichnung.
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.PeriodRenameDlgSettings"] =
                new System.Collections.Generic.List<string> { PeriodLine("01.01.2021", "31.12.2021", "alt 2021"), PeriodLine("01.01.2022", "31.12.2022", "alt 2022") });

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("PeriodRenameSmartPart", running);
            shell.OnUi(() =>
            {
                Assert.Equal("alt 2021", ShellFixture.Find<TextBox>(dialog, "txtBezeichnung").Text);
                ShellFixture.Find<TextBox>(dialog, "txtBezeichnung").Text = "Planung";
                // chkAllAfter carries the new name on to the later listed period.
                ShellFixture.Find<CheckBox>(dialog, "chkAllAfter").Checked = true;
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            // Every period with HiLoKey 107 must now be named "Planung": the 2021 one and the
            // later 2022 one.
            var renamed = Stored("Zeitraeume").Rows.Cast<DataRow>().Where(row => (int)row["HiLoKey"] == 107).ToArray();
            Assert.Equal(new[] { "Planung", "Planung" }, renamed.Select(row => (string)row["Bezeichnung"]).ToArray());
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>A line of the period list (fixed columns: from, to, level letter, version, number, name, period set).</summary>
        private static string PeriodLine(string from, string to, string name, string version = "07")
        {
            // Builds the line with fixed widths and pads it to 100 characters:
            // PeriodLine("01.01.2021", "31.12.2021", "alt 2021") gives "01.01.2021  31.12.2021  I
            // 07   D0001  ", then "alt 2021" padded to 25, then "      00  ", then spaces up to
            // 100. A name longer than 25 characters is not cut and pushes the later columns right.
            return (from + "  " + to + "  I      " + version + "   D0001  " + name.PadRight(25) + "      00  ").PadRight(100);
        }

        /// <summary>A period is carried into the next year through the "copy period" dialog.</summary>
        [Fact]
        public void CopyPeriodDialogCopiesThePeriodIntoTheNextYear()
        {
            var periods = shell.OnUi(() => shell.Root.Services.Get<Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService>());
            // The source period has HiLoKey 105, status 1 and version 5, listed below with version
            // "05".
            Assert.Equal(0, periods.CreatePeriodInWinPart(20150101, 20151231, 105, 0, "Ist 2015", 1));
            var item = shell.GetWorkItem<WorkItem>(Prefix + "PeriodCopyDlgWorkItem");
            // mode 2: into the next year
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.PeriodCopyDlgSettings"] =
                new System.Collections.Generic.List<string> { "2", PeriodLine("01.01.2015", "31.12.2015", "Ist 2015", "05") });

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("PeriodCopySmartPart", running);
            shell.OnUi(() =>
            {
                // the first free version of the new year
                Assert.Equal("1", ShellFixture.Find<TextBox>(dialog, "txtVersion").Text);
                ShellFixture.Find<TextBox>(dialog, "txtBezeichnung").Text = "Ist 2016";
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            // The copy covers the next year, 20160101 to 20161231, keeps status 1 and takes
            // version 1, hence HiLoKey 101 instead of 105.
            DataRow copy = Assert.Single(Stored("Zeitraeume").Rows.Cast<DataRow>(), row => (int)row["DateFrom"] == 20160101);
            Assert.Equal(20161231, copy["DateTo"]);
            Assert.Equal(101, copy["HiLoKey"]);
            Assert.Equal("Ist 2016", copy["Bezeichnung"]);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>The first months of a year are added up to a period through the month addition dialog.</summary>
        [Fact]
        public void MonthAdditionAddsTheFirstMonthsUpToAPeriod()
        {
            var periods = shell.OnUi(() => shell.Root.Services.Get<Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService>());
            // The year and its first three months are stored as separate periods, all with HiLoKey
            // 101.
            Assert.Equal(0, periods.CreatePeriodInWinPart(20190101, 20191231, 101, 0, "Ist 2019", 1));
            Assert.Equal(0, periods.CreatePeriodInWinPart(20190101, 20190131, 101, 0, "Januar", 1));
            Assert.Equal(0, periods.CreatePeriodInWinPart(20190201, 20190228, 101, 0, "Februar", 1));
            Assert.Equal(0, periods.CreatePeriodInWinPart(20190301, 20190331, 101, 0, "März", 1));
            var item = shell.GetWorkItem<WorkItem>(Prefix + "MonthAdditionWorkItem");

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("MonthAdditionTabSmartPart", running);
            shell.OnUi(() =>
            {
                var zeitraum = ShellFixture.Find<ComboBox>(dialog, "cboZeitraum");
                // The combo box lists periods as "yyyymmdd - yyyymmdd"; the year's entry is
                // chosen, and FindIndex gives -1 if it is missing.
                zeitraum.SelectedIndex = zeitraum.Items.Cast<string>().ToList().FindIndex(text => text.StartsWith("20190101 - 20191231"));
                // Three months from 01.01.2019 end on 31.03.2019, the range searched for below.
                ShellFixture.Find<NumericUpDown>(dialog, "numMonate").Value = 3;
                ShellFixture.Find<TextBox>(dialog, "txtBezeichnung").Text = "Q1 2019";
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            // None of the single-month periods spans 20190101 to 20190331, so only the added sum
            // can match.
            DataRow added = Assert.Single(Stored("Zeitraeume").Rows.Cast<DataRow>(), row => (int)row["DateFrom"] == 20190101 && (int)row["DateTo"] == 20190331);
            Assert.Equal(101, added["HiLoKey"]);
            Assert.Equal("Q1 2019", added["Bezeichnung"]);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>The fiscal years of the accounting (IRW) are fetched as periods through the "fetch data" dialog.</summary>
        [Fact]
        public void FetchAccountingDataTakesTheTickedFiscalYearOver()
        {
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            // The IRW folder is rebuilt with fiscal year 2012 and one booking, so the dialog lists
            // exactly one year.
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(irw);
            accounting.Wirtschaftsjahr("2012", new DateTime(2012, 1, 1), new DateTime(2012, 12, 31), 4);
            accounting.Buchung("2012", "1200", new DateTime(2012, 6, 30), "1", "EUR", "8400", 100m, "S", "DE");
            var item = shell.GetWorkItem<WorkItem>(Prefix + "IrwDataGetDlgWorkItem");

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("IrwDataGetDlgSmartPart", running);
            shell.OnUi(() =>
            {
                var years = ShellFixture.Find<CheckedListBox>(dialog, "lstJahre");
                Assert.Equal(1, years.Items.Count);
                years.SetItemChecked(0, true);
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            // The ticked fiscal year becomes the period 20120101 to 20121231 named "WJ 2012" with
            // HiLoKey 101.
            DataRow fetched = Assert.Single(Stored("Zeitraeume").Rows.Cast<DataRow>(), row => (int)row["DateFrom"] == 20120101);
            Assert.Equal(20121231, fetched["DateTo"]);
            Assert.Equal(101, fetched["HiLoKey"]);
            Assert.Equal("WJ 2012", fetched["Bezeichnung"]);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>The periods for the own analyses in Excel are chosen, newest first, and handed back.</summary>
        [Fact]
        public void OwnAnalysesExcelDialogHandsTheChosenPeriodsBack()
        {
            var periods = shell.OnUi(() => shell.Root.Services.Get<Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService>());
            Assert.Equal(0, periods.CreatePeriodInWinPart(20090101, 20091231, 101, 0, "Ist 2009", 1));
            Assert.Equal(0, periods.CreatePeriodInWinPart(20100101, 20101231, 101, 0, "Ist 2010", 1));
            var item = shell.GetWorkItem<WorkItem>(Prefix + "OwnAnalysesExcelDlgWorkItem");
            // The dialog writes its answer into this very list, passed through State, so the test
            // reads result after the run; the empty string is its single initial slot.
            var result = new System.Collections.Generic.List<string> { "" };
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.OwnAnalysesExcelDlgSettings"] = result);

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("OwnExcelAnalysesSmartPart", running);
            shell.OnUi(() =>
            {
                var list = ShellFixture.Find<CheckedListBox>(dialog, "lstZeitraeume");
                foreach (string year in new[] { "01.01.2009", "01.01.2010" })
                {
                    // Entries are found by their dd.MM.yyyy start; a missing entry gives -1 and
                    // SetItemChecked throws.
                    list.SetItemChecked(list.Items.Cast<string>().ToList().FindIndex(text => text.StartsWith(year)), true);
                }
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            // One string holds both periods, newest first, each as from|to|1 ended by "@": 2010
            // comes before 2009 although 2009 was ticked first.
            Assert.Equal(new[] { "20100101|20101231|1@20090101|20091231|1@" }, result);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>Overlapping periods are refused for the Excel analyses (message 435): nothing is handed back, the dialog stays.</summary>
        [Fact]
        public void OwnAnalysesExcelDialogRefusesOverlappingPeriods()
        {
            var periods = shell.OnUi(() => shell.Root.Services.Get<Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService>());
            Assert.Equal(0, periods.CreatePeriodInWinPart(20080101, 20081231, 101, 0, "Ist 2008", 1));
            // July 2008 lies inside the year 2008, so ticking both gives overlapping periods.
            Assert.Equal(0, periods.CreatePeriodInWinPart(20080701, 20080731, 101, 0, "Juli 2008", 1));
            var item = shell.GetWorkItem<WorkItem>(Prefix + "OwnAnalysesExcelDlgWorkItem");
            var result = new System.Collections.Generic.List<string> { "" };
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.OwnAnalysesExcelDlgSettings"] = result);

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("OwnExcelAnalysesSmartPart", running);
            shell.OnUi(() =>
            {
                var list = ShellFixture.Find<CheckedListBox>(dialog, "lstZeitraeume");
                foreach (string start in new[] { "01.01.2008", "01.07.2008" })
                {
                    list.SetItemChecked(list.Items.Cast<string>().ToList().FindIndex(text => text.StartsWith(start)), true);
                }
            });
            // OK brings up a message box, so the click runs through shell.Start and the message is
            // awaited and closed before Finish.
            IAsyncResult ok = shell.Start(() => ShellFixture.Find<Button>(dialog, "btnOk").PerformClick());
            Form message = shell.WaitForNewForm(ok, dialog);
            shell.OnUi(() => message.Close());
            shell.Finish(ok);

            // The list is emptied, even of its initial empty string, so the caller gets nothing
            // back.
            Assert.Empty(result);
            Assert.Equal(WorkItemStatus.Active, shell.OnUi(() => item.Status));
            shell.OnUi(() => dialog.Close());
        }
    }
}
