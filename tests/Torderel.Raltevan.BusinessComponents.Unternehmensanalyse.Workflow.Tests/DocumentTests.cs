/*
 * Runs the document, template and export work items of the analysis module end to end inside a
 * shared shell and checks their effects on disk, in the stored-file table, in service state and in
 * the windows they open. Every test resolves a work item through the shell by its full id, puts
 * its input into the item's State under a fixed key, runs it on the UI thread and reads the result
 * back from the same key or from the windows and services it touched. Work items that open a modal
 * window are started through shell.Start, so the test can find the window, drive its controls and
 * then wait for Run to finish. Because xUnit runs the tests of one collection one after another on
 * a single ShellFixture, each test removes the periods, cases, templates and service flags it
 * added, and several deliberately reuse stores filled by earlier steps.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>Documents, templates and exports, run in the shell by their work item ids (file names of 2065-2069).</summary>
    [Collection("Shell")]
    public class DocumentTests
    {
        /// <summary>
        /// Put in front of each work item name to form the id that shell.GetWorkItem resolves.
        /// </summary>
        private const string Prefix = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.";
        /// <summary>
        /// State key for the document file management's flow code. The same key carries the input
        /// before Run and the result code after it.
        /// </summary>
        private const string Ablauf = "Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf";
        /// <summary>
        /// Shared fixture supplied by the xUnit collection. It owns the UI thread, the root work
        /// item, its services and the data folder.
        /// </summary>
        private readonly ShellFixture shell;

        public DocumentTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        /// <summary>
        /// Output folder under the fixture's data folder. The store steps pick up working copies
        /// from here, and the read-back steps unpack them here again.
        /// </summary>
        private static string Ausgabe => Path.Combine(ShellFixture.DataFolder, "Ausgabe");

        /// <summary>
        /// Reads the stored-file table straight from its XML file, so tests can check what was
        /// written without going through the services.
        /// </summary>
        private static DataTable StoredFiles()
        {
            var data = new DataSet();
            string file = Path.Combine(ShellFixture.DataFolder, "Dateien", "Dateien.xml");
            // Returns null when nothing has been stored yet. Every caller runs a store step first,
            // so the file exists by then.
            if (!File.Exists(file)) return null;
            // ReadSchema restores the column types kept in the file. Without it, the (int) casts
            // on Kennung, Fallnummer and Referenzposition used by the tests would fail.
            data.ReadXml(file, XmlReadMode.ReadSchema);
            return data.Tables["Dateien"];
        }

        /// <summary>One step of the document file management: the flow code in, its result code out.</summary>
        private string RunDocFileVerwalt(string ablauf)
        {
            // The work item is resolved off the UI thread, but its State access, Run and Terminate
            // happen inside OnUi, where the work item has to live.
            var item = shell.GetWorkItem<WorkItem>(Prefix + "DocFileVerwaltWorkItem");
            return shell.OnUi(() =>
            {
                item.State[Ablauf] = ablauf;
                item.Run();
                // Run replaces the input with its result code under the same key. The result is
                // read before Terminate, while the item still holds it.
                string result = item.State[Ablauf] as string;
                item.Terminate();
                return result;
            });
        }

        /// <summary>
        /// DocFileVerwalt, PowerPoint (kind 07): step 3 zips the presentation with its value workbook and stores it, step 1
        /// lists the stored presentations for browsing, step 2 reads the chosen one back and unpacks it.
        /// </summary>
        [Fact]
        public void PresentationIsZippedStoredListedAndReadBack()
        {
            // Working copies of presentations sit in the Praesentationen subfolder of the output
            // folder. The store step takes both the slides and the value workbook from there.
            string folder = Path.Combine(Ausgabe, "Praesentationen");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Bank2065.pptx"), "slides 2065");
            File.WriteAllText(Path.Combine(folder, "Bank2065.xlsx"), "values 2065");

            // The leading field of the flow code joins the two-digit kind with the step digit, so
            // 073 means kind 07, step 3. A result of "0" means the step succeeded.
            Assert.Equal("0", RunDocFileVerwalt("073;1;-1;Bank2065.pptx"));

            // the loose files went into the store as one zip
            Assert.False(File.Exists(Path.Combine(folder, "Bank2065.pptx")));
            // Neither the loose files nor the temporary zip remain in the working folder. Only the
            // store keeps the packed copy.
            Assert.False(File.Exists(Path.Combine(folder, "Bank2065.zip")));
            // Assert.Single also fails when a second row with the same zip name has been stored,
            // so repeating this test must not add duplicates.
            DataRow stored = Assert.Single(StoredFiles().Rows.Cast<DataRow>(), r => (string)r["Dateiname"] == "Bank2065.zip");
            Assert.Equal(2, stored["Kennung"]);   // Praesentation
            Assert.True((int)stored["Referenzposition"] > 0);

            // Step 1 writes the browse list file that is read on the next line. The listing only
            // exists after this call.
            Assert.Equal("0", RunDocFileVerwalt("071"));
            var files = (AnseFileService)shell.OnUi(() => shell.Root.Services.Get<IAnseFileService>());
            // The browse list separates records with '?', and each record ends with ';' plus the
            // stored file name. That record is picked out whole, so it can be handed back
            // unchanged as the selection.
            string record = File.ReadAllText(files.BrowseListFile(Assistent.PowerPoint)).Split('?').Single(r => r.EndsWith(";Bank2065.zip"));

            // Step 2 receives the chosen record appended to "072;2;". This unpacks both files
            // again and removes the zip, as the three asserts below check.
            Assert.Equal("0", RunDocFileVerwalt("072;2;" + record));

            Assert.Equal("slides 2065", File.ReadAllText(Path.Combine(folder, "Bank2065.pptx")));
            Assert.Equal("values 2065", File.ReadAllText(Path.Combine(folder, "Bank2065.xlsx")));
            Assert.False(File.Exists(Path.Combine(folder, "Bank2065.zip")));
        }
    
        /// <summary>
        /// Writes a message file into the data folder, creating the folder first in case no earlier
        /// test has done so, and returns its full path.
        /// </summary>
        private string MessageFile(string name, string content)
        {
            string file = Path.Combine(ShellFixture.DataFolder, name);
            Directory.CreateDirectory(ShellFixture.DataFolder);
            File.WriteAllText(file, content);
            return file;
        }

        /// <summary>HtmlMsg: the message file (RTF) is shown; output allowed by the prefix "0"; closing ends the work item.</summary>
        [Fact]
        public void MessageWindowShowsTheMessageFile()
        {
            string file = MessageFile("Meldung2065.rtf", @"{\rtf1\ansi Zeitraum 2065 fehlt.\par}");
            var item = shell.GetWorkItem<WorkItem>(Prefix + "HtmlMsgWorkItem");
            // The location's first character is a mode flag and the rest is the path. With "0" the
            // print button is enabled and no Yes button exists. With "1", as in the next test,
            // choice buttons appear and printing is off.
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.HtmlMsgFileLocation"] = "0" + file);

            // Run does not return while the message window is open. It is started through
            // shell.Start, and the test then waits for a form containing the named control.
            IAsyncResult running = shell.Start(() => item.Run());
            Form window = shell.WaitForFormWith("rtbMeldung", running);
            shell.OnUi(() =>
            {
                Assert.Contains("Zeitraum 2065 fehlt.", ShellFixture.Find<RichTextBox>(window, "rtbMeldung").Text);
                Assert.True(ShellFixture.Find<Button>(window, "btnDrucken").Enabled);
                Assert.Empty(window.Controls.Find("btnJa", true));
                // Clicking close inside the same OnUi call lets Run return. The status check below
                // relies on that, so it asks for Terminated without calling Finish.
                ShellFixture.Find<Button>(window, "btnClose").PerformClick();
            });
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>HtmlMsg with a choice: the choice goes back through the service; closed without one it is "untouched".</summary>
        [Fact]
        public void MessageWindowWithChoiceHandsTheChoiceBack()
        {
            string file = MessageFile("Meldung2066.txt", "Daten 2066 ersetzen?");
            // The concrete service type is used because the test sets DlgAuswahl and reads
            // DlgCloseResult on it directly.
            var service = (HtmlErrorMsgService)shell.OnUi(() => shell.Root.Services.Get<IHtmlErrorMsgService>());
            try
            {
                // Two passes on the same message file. On true, the No button is clicked and No
                // must come back. On false, the window is closed without a choice and Untouched
                // must come back.
                foreach (bool choose in new[] { true, false })
                {
                    // Choice mode is set again before each pass, since every pass builds a new
                    // work item that reads this flag.
                    service.DlgAuswahl = (int)EDlgAuswahl.Yes;
                    var item = shell.GetWorkItem<WorkItem>(Prefix + "HtmlMsgWorkItem");
                    shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.HtmlMsgFileLocation"] = "1" + file);
                    IAsyncResult running = shell.Start(() => item.Run());
                    Form window = shell.WaitForFormWith("btnJa", running);
                    shell.OnUi(() =>
                    {
                        Assert.Equal("Daten 2066 ersetzen?", ShellFixture.Find<RichTextBox>(window, "rtbMeldung").Text);
                        Assert.False(ShellFixture.Find<Button>(window, "btnDrucken").Enabled);
                        if (choose)
                            ShellFixture.Find<Button>(window, "btnNein").PerformClick();
                        else
                            window.Close();
                    });
                    Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
                    // DialogResult.No is compared as an int because DlgCloseResult holds either a
                    // DialogResult value or an EDlgCloseResult value in one int.
                    Assert.Equal(choose ? (int)DialogResult.No : (int)EDlgCloseResult.Untouched, service.DlgCloseResult);
                }
            }
            finally
            {
                // Resets the choice mode even after a failed assert, so later message windows in
                // the shared shell open without choice buttons.
                service.DlgAuswahl = 0;
            }
        }

        /// <summary>Stores a file of the output folder's sub folder through the file service.</summary>
        private IAnseFileService StoreFile(Assistent assistent, OfficeFileKennung kennung, string subFolder, string name, int fallnummer = 0)
        {
            // Creates a working copy with known content in the output subfolder. An empty
            // subFolder means the output folder itself.
            string folder = Path.Combine(Ausgabe, subFolder);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name), "content of " + name);
            IAnseFileService service = shell.OnUi(() => shell.Root.Services.Get<IAnseFileService>());
            // The record mirrors the browse list format, ending in '?'. The case number is padded
            // to three digits with D03, so 67 becomes "067". Its date and time fields reappear as
            // the stored date in the delete dialog's Col_2.
            Assert.True(service.WriteSingleFileToDb(assistent, "0;" + fallnummer.ToString("D03") + ";" + (int)kennung + ";-1;1;20670315;101530;docx;" + name + "?", kennung, "", fallnummer, true));
            return service;
        }

        /// <summary>DocsDelete: the dialog lists the stored documents of the start tab (tab 8, the case descriptions).</summary>
        [Fact]
        public void DeleteDocumentsDialogListsTheStoredDocumentsOfTheStartTab()
        {
            // Stores a description for case 67 so the delete dialog's start tab has one known row
            // to show.
            StoreFile(Assistent.DocsVerwalt, OfficeFileKennung.Beschreibung, "", "Fall2067.docx", 67);
            var item = shell.GetWorkItem<WorkItem>(Prefix + "DocsDeletePageWorkItem");
            // The dialog setting goes into the item's State before Run, because it decides which
            // tree node and tab the dialog opens on.
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteInputDlgSetting"] = 80);

            IAsyncResult running = shell.Start(() => item.Run());
            Form dialog = shell.WaitForFormWith("tvViews", running);
            shell.OnUi(() =>
            {
                Assert.Equal("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeBeschreibung", ShellFixture.Find<TreeView>(dialog, "tvViews").SelectedNode.Name);
                Control tab = dialog.Controls.Find("DocsDeleteBeschreibungSmartPart", true).Single();
                var rows = ((DataTable)ShellFixture.Find<DataGridView>(tab, "grdDocs").DataSource).Rows.Cast<DataRow>();
                // Col_1 holds the file name, Col_4 the case number and Col_2 the stamp taken from
                // the stored record.
                DataRow row = Assert.Single(rows, r => (string)r["Col_1"] == "Fall2067.docx");
                Assert.Equal(67, row["Col_4"]);
                Assert.Equal(new DateTime(2067, 3, 15, 10, 15, 30), row["Col_2"]);
                ShellFixture.Find<Button>(dialog, "btnClose").PerformClick();
            });
            // Waits for Run to return after the close click, so the status check below sees the
            // item's final state.
            shell.Finish(running);
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        /// <summary>Deleting marked documents removes them from the store and, where asked, their working copies.</summary>
        [Fact]
        public void DeletingMarkedDocumentsRemovesThemAndTheirWorkingCopies()
        {
            // Two simulation workbooks are stored, so the test can check that deleting one leaves
            // the other in place.
            StoreFile(Assistent.Simulationstool, OfficeFileKennung.Komplettdatei, "Simulation", "Plan2068.xlsm");
            StoreFile(Assistent.Simulationstool, OfficeFileKennung.Komplettdatei, "Simulation", "Plan2069.xlsm");
            IDocsDeleteDlgService service = shell.OnUi(() => shell.Root.Services.Get<IDocsDeleteDlgService>());

            // The same list number is used for reading and for deleting the documents. The
            // returned table carries the Col_Selected mark column that DeleteDocuments evaluates.
            DataTable simulations = service.GetDocuments(5);
            simulations.Rows.Cast<DataRow>().Single(r => (string)r["Col_1"] == "Plan2068.xlsm")["Col_Selected"] = 1;
            // True as the last argument also deletes the working copies in the output folder. A
            // return of 0 means every marked document was found and removed.
            Assert.Equal(0, service.DeleteDocuments(simulations, 5, true));

            string[] left = service.GetDocuments(5).Rows.Cast<DataRow>().Select(r => (string)r["Col_1"]).ToArray();
            Assert.DoesNotContain("Plan2068.xlsm", left);
            Assert.Contains("Plan2069.xlsm", left);
            Assert.False(File.Exists(Path.Combine(Ausgabe, "Simulation", "Plan2068.xlsm")));
            Assert.True(File.Exists(Path.Combine(Ausgabe, "Simulation", "Plan2069.xlsm")));
            // a document deleted meanwhile is reported (1)
            Assert.Equal(1, service.DeleteDocuments(simulations, 5, false));
        }

        /// <summary>
        /// IndivHtml with the template windows: the case's columns are shown; "save as template" (IndivVorlSave) stores them
        /// under the name given; "open template" (IndivVorlOpen) lists it and its preview (IndivVorlPreview) shows it.
        /// </summary>
        [Fact]
        public void IndividualAnalysisSavesItsColumnsAsTemplateAndOpensIt()
        {
            IIndivHtmlService service = IndivService;
            // Settings with two ';'-terminated column groups after the last '|' give two rows in
            // the column grid, as the next line checks.
            Form analysis = OpenAnalysis("2065, |;;;|0,0,1,0,0,0,0,0,0,0,-1;0,0,2,0,0,0,0,0,0,0,-1;");
            Assert.Equal(2, shell.OnUi(() => ShellFixture.Find<DataGridView>(analysis, "grdSpalten").Rows.Count));

            // The save button opens a modal name window, so the click is made through shell.Start,
            // and the test waits for the form with txtName.
            IAsyncResult saving = shell.Start(() => ShellFixture.Find<Button>(analysis, "btnVorlageSave").PerformClick());
            Form save = shell.WaitForFormWith("txtName", saving);
            shell.OnUi(() =>
            {
                ShellFixture.Find<TextBox>(save, "txtName").Text = "Vergleich 2065";
                ShellFixture.Find<Button>(save, "btnOk").PerformClick();
            });
            // Column 0 of the template list is the id and column 1 the name. The name typed into
            // the window is expected exactly once.
            DataRow template = Assert.Single(service.GetAllVorlagenNames().Rows.Cast<DataRow>(), r => (string)r[1] == "Vergleich 2065");
            // The stored template keeps both columns of the analysis. The id comes back from the
            // list as a short, so it is cast before the lookup.
            Assert.Equal(2, ((System.Collections.ICollection)service.GetVorlageDbEinstellung((short)template[0], true).Value.Spaltensettings).Count);

            IAsyncResult opening = shell.Start(() => ShellFixture.Find<Button>(analysis, "btnVorlageOpen").PerformClick());
            Form open = shell.WaitForFormWith("lstVorlagen", opening);
            // Selecting the template and clicking Open happen off the waiting thread, because Open
            // shows the preview window modally.
            IAsyncResult previewing = shell.Start(() =>
            {
                ListBox list = ShellFixture.Find<ListBox>(open, "lstVorlagen");
                // FindIndex returns -1 when the name is missing. That leaves nothing selected, and
                // the preview never comes up.
                list.SelectedIndex = list.Items.Cast<DataRowView>().ToList().FindIndex(r => (string)r[1] == "Vergleich 2065");
                ShellFixture.Find<Button>(open, "btnOpen").PerformClick();
            });
            Form preview = shell.WaitForFormWith("lblVorlage", previewing);
            shell.OnUi(() =>
            {
                Assert.Equal("Vergleich 2065", ShellFixture.Find<Label>(preview, "lblVorlage").Text);
                // Closing order goes from the innermost window to the outermost, so each modal
                // loop ends before its owner closes.
                preview.Close();
                open.Close();
                analysis.Close();
            });
            // Removes the template so the name stays unique for later runs. DeleteVorlage takes
            // the id as text and returns true when it deleted.
            Assert.True(service.DeleteVorlage(template[0].ToString()));
        }

        /// <summary>
        /// The selected column of the individual analysis takes its client, percent basis and own periods from the
        /// view's buttons (each chosen in its window); OK keeps them, and the reopened view shows them (the same client
        /// chosen again keeps them).
        /// </summary>
        [Fact]
        public void IndividualAnalysisColumnTakesClientPercentBasisAndPeriodsFromItsButtons()
        {
            // Seeds client 4769 and a fiscal year period into the case store. The finally block
            // removes both, so other tests do not see them.
            shell.OnUi(() => shell.Root.Services.Get<IFallNeuDataService>()).ResultsToWin(2069, 4769, 0, "Vergleich GmbH");
            shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>()).CreatePeriodInWinPart(20690101, 20691231, 101, 0, "GJ 2069", 0);
            try
            {
                Form analysis = OpenAnalysis("2069, |;;;|0,0,1,0,0,0,0,0,0,0,-1;");

                // Choose selects the first column and picks a line in the list window each button
                // opens. Client and percent basis are set this way.
                Choose(analysis, "btnMandant", "4769 Vergleich GmbH");
                Choose(analysis, "btnProzentbasis", "Umsatzerlöse");
                IAsyncResult choosing = shell.Start(() => ShellFixture.Find<Button>(analysis, "btnZeitraeume").PerformClick());
                Form months = shell.WaitForFormWith("lstMonate", choosing);
                shell.OnUi(() =>
                {
                    CheckedListBox list = ShellFixture.Find<CheckedListBox>(months, "lstMonate");
                    // Checks the single month entry of the seeded fiscal year. IndexOf returns -1
                    // if the label differs, and SetItemChecked then throws.
                    list.SetItemChecked(list.Items.IndexOf("01/2069 GJ 2069"), true);
                    ShellFixture.Find<Button>(months, "btnOk").PerformClick();
                });
                shell.Finish(choosing);
                // Skip(1) leaves out the periods cell and compares only client and percent basis
                // at this point. The periods are checked after reopening.
                Assert.Equal(new object[] { "Vergleich GmbH", "Umsatzerlöse" }, FirstColumn(analysis).Skip(1));
                shell.OnUi(() => ShellFixture.Find<Button>(analysis, "btnOk").PerformClick());

                // After OK, the kept settings hold exactly one column with the chosen client, the
                // percent basis 1 and one trend entry spanning the checked month.
                ISpaltenSettings kept = Assert.Single(IndivService.GetDbEinstellungen().Value.Spaltensettings);
                Assert.Equal(4769, kept.Mandant);
                Assert.Equal(1, kept.ProzentVariable);
                Assert.Equal("20690101-20690131", Assert.Single(kept.TrendDurchsettings).DateFrom + "-" + kept.TrendDurchsettings[0].DateTo);
                // OK hides the analysis window rather than leaving it shown.
                Assert.False(shell.OnUi(() => analysis.Visible));

                // Passing null reopens the analysis without saving new settings, so the view shows
                // what OK stored.
                Form again = OpenAnalysis(null);
                var chosen = new object[] { "20690101-20690131", "Vergleich GmbH", "Umsatzerlöse" };
                Assert.Equal(chosen, FirstColumn(again));
                // Choosing the client the column already has must not reset its periods or percent
                // basis, so all three values stay as before.
                Choose(again, "btnMandant", "4769 Vergleich GmbH");
                Assert.Equal(chosen, FirstColumn(again));
                shell.OnUi(() => again.Close());
            }
            finally
            {
                AnseCaseStoreRemove(20690101);
                // Deletes the seeded client's case rows. The lambda returns true, as in the period
                // cleanup helper.
                AnseCaseStore.Change(data => { data.Tables["Faelle"].Select("Mandant = 4769").ToList().ForEach(row => row.Delete()); return true; });
            }
        }

        /// <summary>The individual analysis' special key deletes the reference system (the case's own columns) once Yes is answered.</summary>
        [Fact]
        public void SpecialKeyDeletesTheCasesColumnsOnYes()
        {
            IIndivHtmlService service = IndivService;
            Form analysis = OpenAnalysis("2069, |;;;|0,0,1,0,0,0,0,0,0,0,-1;0,0,2,0,0,0,0,0,0,0,-1;");

            // ProcessCmdKey is protected, so it is called through reflection on the smart part
            // with Ctrl+Shift+Delete and a blank Message. The call runs through shell.Start
            // because it raises a modal question.
            IAsyncResult pressing = shell.Start(() => typeof(Control).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(analysis.Controls.Find("IndivHtmlSmartPart", true).OfType<InternalShares.IndivHtmlSmartPart>().Single(), new object[] { new Message(), Keys.Control | Keys.Shift | Keys.Delete }));
            // WaitForNewForm is given the analysis form so it returns the question box, not the
            // analysis window that is already open.
            Form question = shell.WaitForNewForm(pressing, analysis);
            // The '&' mnemonic markers are stripped so the Yes button is found by its visible
            // text.
            shell.OnUi(() => MessageTests.AllControls(question).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
            shell.Finish(pressing);

            // Of the two columns saved above, only the one with Vergleichsart 0 remains in the
            // stored settings.
            Assert.Equal(0, Assert.Single(service.GetDbEinstellungen().Value.Spaltensettings).Vergleichsart);
            // the open settings and the view drop the deleted column too
            Assert.Equal(1, shell.OnUi(() => ShellFixture.Find<DataGridView>(analysis, "grdSpalten").Rows.Count));
            shell.OnUi(() => analysis.Close());
        }

        /// <summary>
        /// Fetches the service on the UI thread on each access instead of caching it.
        /// </summary>
        private IIndivHtmlService IndivService => shell.OnUi(() => shell.Root.Services.Get<IIndivHtmlService>());

        /// <summary>Stores the case's settings of the individual analysis (unless null) and runs it by its id: its window.</summary>
        private Form OpenAnalysis(string settings)
        {
            // Settings are stored before Run, because the work item loads them when its window
            // builds.
            if (settings != null) IndivService.SaveSettings(settings);
            var item = shell.GetWorkItem<WorkItem>(Prefix + "IndivHtmlWorkItem");
            // Returns once the analysis window with its column grid is up. Run keeps going in the
            // background until the window closes.
            return shell.WaitForFormWith("grdSpalten", shell.Start(() => item.Run()));
        }

        /// <summary>The first column's periods, client and percent basis as the individual analysis' view shows them.</summary>
        private object[] FirstColumn(Form analysis)
        {
            // The cell collection is obtained on the UI thread, and its values are read in a
            // second UI call, so neither touches the grid from the test thread.
            DataGridViewCellCollection cells = shell.OnUi(() => ShellFixture.Find<DataGridView>(analysis, "grdSpalten").Rows[0].Cells);
            return shell.OnUi(() => new[] { cells["Zeitraum"].Value, cells["Mandant"].Value, cells["Prozentbasis"].Value });
        }

        /// <summary>Selects the individual analysis' first column, clicks the button and chooses the line in the window it opens.</summary>
        private void Choose(Form analysis, string button, string line)
        {
            DataGridView columns = ShellFixture.Find<DataGridView>(analysis, "grdSpalten");
            // Sets the current cell to the first column so the button that follows applies to that
            // column.
            shell.OnUi(() => columns.CurrentCell = columns.Rows[0].Cells[0]);
            IAsyncResult choosing = shell.Start(() => ShellFixture.Find<Button>(analysis, button).PerformClick());
            Form choice = shell.WaitForFormWith("lstEintraege", choosing);
            shell.OnUi(() =>
            {
                // Setting SelectedItem to a string that is not in the list selects nothing. OK
                // then gives no choice, and the later asserts catch that.
                ShellFixture.Find<ListBox>(choice, "lstEintraege").SelectedItem = line;
                ShellFixture.Find<Button>(choice, "btnOk").PerformClick();
            });
            // Waits until the button's click handler has returned before the caller reads the
            // grid.
            shell.Finish(choosing);
        }

        /// <summary>Writes an industry data archive branchen.dat encrypted with the password.</summary>
        private static string IndustryData(string password)
        {
            string folder = Path.Combine(ShellFixture.DataFolder, "Branchen2068");
            Directory.CreateDirectory(folder);
            // Setting Password on SharpZipLib's ZipOutputStream encrypts the entries written after
            // it. Disposing the stream finishes the archive and closes the file.
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(Path.Combine(folder, "branchen.dat"))) { Password = password })
            {
                // Two entries, meta.xml and b12.xml, whose content names the entry, so the
                // extracted file shows which one was read.
                foreach (string name in new[] { "meta.xml", "b12.xml" })
                {
                    byte[] content = System.Text.Encoding.UTF8.GetBytes("<branche jahr=\"2068\" datei=\"" + name + "\"/>");
                    zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(name));
                    zip.Write(content, 0, content.Length);
                    zip.CloseEntry();
                }
            }
            return folder;
        }

        private string RunOfficeZipToDb(params string[] parameters)
        {
            var item = shell.GetWorkItem<WorkItem>(Prefix + "OfficeZipToDbWorkItem");
            return shell.OnUi(() =>
            {
                // The parameters go in as a list, and the result comes back as a string under the
                // same key. The as-cast yields null if the list were still there.
                item.State["Torderel.Raltevan.ApplicationComponents.Anse.OfficeFilesToZip"] = parameters.ToList();
                item.Run();
                string result = item.State["Torderel.Raltevan.ApplicationComponents.Anse.OfficeFilesToZip"] as string;
                item.Terminate();
                return result;
            });
        }

        /// <summary>
        /// OfficeZipToDb opens the encrypted industry data with the core key: mode 2 unpacks meta.xml, mode 1 finds the
        /// industry's file; with another key nothing is read.
        /// </summary>
        [Fact]
        public void IndustryDataIsReadWithTheCoreKeyOnly()
        {
            // The key file sits next to the test binaries. RsCoreKeyWorkItem is run again after
            // every change to it, so the new key is taken up.
            string keyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-rskey.txt");
            string source = IndustryData("kern2068");
            string target = Path.Combine(ShellFixture.DataFolder, "Branchen2068Temp");
            try
            {
                File.WriteAllText(keyFile, "kern2068\n");
                shell.OnUi(() => shell.GetWorkItem<WorkItem>(Prefix + "RsCoreKeyWorkItem").Run());

                // Mode 2 with target and archive extracts meta.xml and returns "1". It must leave
                // b12.xml in the archive.
                Assert.Equal("1", RunOfficeZipToDb("2", target, source));
                Assert.Equal("<branche jahr=\"2068\" datei=\"meta.xml\"/>", File.ReadAllText(Path.Combine(target, "meta.xml")));
                Assert.False(File.Exists(Path.Combine(target, "b12.xml")));
                // The digits before the target pick the industry. With 12 the archive has a
                // matching entry and the result is "1"; with 13 it has none and the result is
                // empty.
                Assert.Equal("1", RunOfficeZipToDb("1", "12" + target, source));
                Assert.Equal("", RunOfficeZipToDb("1", "13" + target, source));

                // Removes the extracted file so the check after the key change shows that nothing
                // was extracted again.
                File.Delete(Path.Combine(target, "meta.xml"));
                File.WriteAllText(keyFile, "anders\n");
                shell.OnUi(() => shell.GetWorkItem<WorkItem>(Prefix + "RsCoreKeyWorkItem").Run());
                Assert.Equal("", RunOfficeZipToDb("2", target, source));
                Assert.False(File.Exists(Path.Combine(target, "meta.xml")));
            }
            finally
            {
                // Deletes the key file and runs the key work item once more, so later tests do not
                // keep this key even if an assert above failed.
                File.Delete(keyFile);
                shell.OnUi(() => shell.GetWorkItem<WorkItem>(Prefix + "RsCoreKeyWorkItem").Run());
            }
        }

        /// <summary>AnseKnoten: the settings tree's top node "ansesettings" with its view.</summary>
        [Fact]
        public void SettingsTopNodeOffersItsView()
        {
            var item = shell.GetWorkItem<AnseKnotenWorkItem>(Prefix + "AnseKnotenWorkItem");
            shell.OnUi(() =>
            {
                // Full version mode is set before Run, because Run builds the view selection data
                // that is checked below.
                item.IsVollVersion = true;
                item.Run();
                var entry = item.ViewSelectData.Single();
                Assert.Equal("ansesettings", entry.Key);
                // The single entry points back at the work item itself as its queryable object and
                // at the item's own selectable smart part.
                Assert.Same(item, entry.QueryableObject);
                Assert.Same(item.SelectableSmartPart, entry.SmartPart);
                Assert.Equal("AnseKnotenSmartPart", ((Control)entry.SmartPart.PlatformObject).Name);
                Assert.False(item.DataHasChanged);
                item.Terminate();
            });
        }

        /// <summary>IndivVorlVerwalt: a template is renamed from the management window (the name window in rename mode).</summary>
        [Fact]
        public void TemplateIsRenamedFromTheManagementWindow()
        {
            IIndivHtmlService service = IndivService;
            // A name after the comma in the settings stores them as a template under that name, as
            // the rename below then finds it.
            Form analysis = OpenAnalysis("2066,Plan 2066|;;;|0,0,1,0,0,0,0,0,0,0,-1;");

            IAsyncResult managing = shell.Start(() => ShellFixture.Find<Button>(analysis, "btnVorlageVerwalt").PerformClick());
            Form manage = shell.WaitForFormWith("btnRename", managing);
            // The rename click opens the name window modally, so the selection and the click run
            // through shell.Start.
            IAsyncResult renaming = shell.Start(() =>
            {
                ListBox list = ShellFixture.Find<ListBox>(manage, "lstVorlagen");
                list.SelectedIndex = list.Items.Cast<DataRowView>().ToList().FindIndex(r => (string)r[1] == "Plan 2066");
                ShellFixture.Find<Button>(manage, "btnRename").PerformClick();
            });
            Form name = shell.WaitForFormWith("txtName", renaming);
            shell.OnUi(() =>
            {
                // In rename mode the name window starts filled with the current template name.
                Assert.Equal("Plan 2066", ShellFixture.Find<TextBox>(name, "txtName").Text);
                ShellFixture.Find<TextBox>(name, "txtName").Text = "Plan 2066 neu";
                ShellFixture.Find<Button>(name, "btnOk").PerformClick();
                // the management window's list follows
                Assert.Contains("Plan 2066 neu", ShellFixture.Find<ListBox>(manage, "lstVorlagen").Items.Cast<DataRowView>().Select(r => (string)r[1]));
                manage.Close();
                analysis.Close();
            });
            // StartsWith matches both the old and the new name, so Single proves that the rename
            // replaced the entry and did not add a second one.
            DataRow renamed = Assert.Single(service.GetAllVorlagenNames().Rows.Cast<DataRow>(), r => ((string)r[1]).StartsWith("Plan 2066"));
            Assert.Equal("Plan 2066 neu", renamed[1]);
            // The rename reaches the stored template settings as well, not only the list of names.
            Assert.Equal("Plan 2066 neu", (string)service.GetVorlageDbEinstellung((short)renamed[0], false).Value.Vorlagenname);
            Assert.True(service.DeleteVorlage(renamed[0].ToString()));
        }

        /// <summary>
        /// DocFileVerwalt, strengths/weaknesses (kind 13) of a case: step 3 packs the case's rating folder with its sub
        /// folders into SSRating.zip, stores it for the case and empties the folder; step 2 brings it back.
        /// </summary>
        [Fact]
        public void RatingFolderOfACaseIsStoredWithItsSubFoldersAndReadBack()
        {
            // A case's working folder is "F" followed by the three-digit case number under the
            // output folder, here for case 69, with the rating data in its Rating subfolder.
            string folder = Path.Combine(Ausgabe, "F069", "Rating");
            Directory.CreateDirectory(Path.Combine(folder, "Dokumente"));
            File.WriteAllText(Path.Combine(folder, "Dokumente", "fall.ini"), "Sichtweise=2");
            File.WriteAllText(Path.Combine(folder, "antworten.xml"), "<antworten jahr=\"2069\"/>");

            // Flow code 133 is kind 13, step 3 for case 69. No result code is checked; the file
            // system and store asserts follow.
            RunDocFileVerwalt("133;69");
            // Only files are checked. Empty subfolders may stay, but every file in them must be
            // gone.
            Assert.Empty(Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
            DataRow stored = Assert.Single(StoredFiles().Rows.Cast<DataRow>(), r => (string)r["Dateiname"] == "SSRating.zip" && (int)r["Fallnummer"] == 69);

            // Step 2 for the same case unpacks the archive with its subfolder layout and removes
            // the zip afterwards.
            RunDocFileVerwalt("132;69");
            Assert.Equal("Sichtweise=2", File.ReadAllText(Path.Combine(folder, "Dokumente", "fall.ini")));
            Assert.Equal("<antworten jahr=\"2069\"/>", File.ReadAllText(Path.Combine(folder, "antworten.xml")));
            Assert.False(File.Exists(Path.Combine(folder, "SSRating.zip")));
        }

        /// <summary>
        /// DocFileVerwalt, case descriptions (kind 14): an RTF description is stored zipped and unpacked when read ("1"),
        /// another format is stored as it is and reported so when read ("2").
        /// </summary>
        [Fact]
        public void CaseDescriptionsAreStoredZippedOnlyAsRtf()
        {
            // Directory.CreateDirectory returns the DirectoryInfo, and its path is used directly,
            // so the output folder exists before the first write.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Ausgabe).FullName, "Notiz2067.rtf"), @"{\rtf1 Notiz 2067}");
            File.WriteAllText(Path.Combine(Ausgabe, "Bericht2067.docx"), "Bericht 2067");

            // Storing returns "1" for both the RTF and the Word description. The case number is
            // passed padded to three digits.
            Assert.Equal("1", RunDocFileVerwalt("143;067;Notiz2067.rtf"));
            Assert.Equal("1", RunDocFileVerwalt("143;067;Bericht2067.docx"));
            Assert.False(File.Exists(Path.Combine(Ausgabe, "Notiz2067.rtf")));
            Assert.False(File.Exists(Path.Combine(Ausgabe, "Bericht2067.docx")));
            // The RTF description is stored as a zip with the same base name under case 67.
            Assert.Contains(StoredFiles().Rows.Cast<DataRow>(), r => (string)r["Dateiname"] == "Notiz2067.zip" && (int)r["Fallnummer"] == 67);

            Assert.Equal("1", RunDocFileVerwalt("142;067;Notiz2067.rtf"));
            Assert.Equal(@"{\rtf1 Notiz 2067}", File.ReadAllText(Path.Combine(Ausgabe, "Notiz2067.rtf")));
            // Reading the non-RTF description reports "2" instead of unpacking anything.
            Assert.Equal("2", RunDocFileVerwalt("142;067;Bericht2067.docx"));
        }

        /// <summary>
        /// DocFileVerwalt, the Excel workbook (kind 12, StdReportDlg's "122"/"123"): step 3 stores Anse.xlsx zipped and
        /// clears only its own files from the shared output folder; step 2 brings the workbook back.
        /// </summary>
        [Fact]
        public void ExcelWorkbookIsStoredAndOtherFilesOfTheOutputFolderStay()
        {
            Directory.CreateDirectory(Ausgabe);
            // A foreign file is put beside the workbook to show that storing and reading the
            // workbook leave it untouched.
            File.WriteAllText(Path.Combine(Ausgabe, "Anse.xlsx"), "Kennzahlen 2068");
            File.WriteAllText(Path.Combine(Ausgabe, "Fremd2068.txt"), "bleibt");

            RunDocFileVerwalt("123| ");
            Assert.False(File.Exists(Path.Combine(Ausgabe, "Anse.xlsx")));
            // The packed workbook must not be left behind in the shared output folder either.
            Assert.False(File.Exists(Path.Combine(Ausgabe, "AnseExcel.zip")));
            Assert.Equal("bleibt", File.ReadAllText(Path.Combine(Ausgabe, "Fremd2068.txt")));

            RunDocFileVerwalt("122| ");
            Assert.Equal("Kennzahlen 2068", File.ReadAllText(Path.Combine(Ausgabe, "Anse.xlsx")));
            Assert.Equal("bleibt", File.ReadAllText(Path.Combine(Ausgabe, "Fremd2068.txt")));
            // The foreign file is removed before the last step, so it cannot leak into later
            // tests.
            File.Delete(Path.Combine(Ausgabe, "Fremd2068.txt"));
            // After this step the workbook is gone from the output folder again.
            RunDocFileVerwalt("124| ");
            Assert.False(File.Exists(Path.Combine(Ausgabe, "Anse.xlsx")));
        }

        /// <summary>The package manager's report entry: its id is the evaluation number.</summary>
        public sealed class PaketReport : IChartReportItem
        {
            public string ReportId { get; set; }
        }

        /// <summary>
        /// Placeholder chart put under a key before the event fires, so the test can show that
        /// existing entries are dropped.
        /// </summary>
        private sealed class StaleChart : Torderel.Raltevan.SystemComponents.Report.Interface.IChartFxSettings
        {
            public string Title => "alt";
        }

        /// <summary>
        /// AnsePakete: on the package manager's chart preparation it puts the charts of the report's evaluation (over the
        /// stored years) into the event's charts, dropping what they held; an id that names no evaluation gets none.
        /// </summary>
        [Fact]
        public void PackageManagerGetsTheChartsOfTheReportsEvaluation()
        {
            const string topic = "Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.ChartPreparation";
            IAllPeriodReadService periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            try
            {
                periods.CreatePeriodInWinPart(20650101, 20651231, 101, 0, "GJ 2065", 0);
                periods.CreatePeriodInWinPart(20660101, 20661231, 101, 0, "GJ 2066", 0);
                var item = shell.GetWorkItem<WorkItem>(Prefix + "AnsePaketeWorkItem");
                // Key 7 holds the stale chart. The expected result lists only the three titles, so
                // it proves the stale entry was removed.
                var charts = new System.Collections.Generic.Dictionary<int, Torderel.Raltevan.SystemComponents.Report.Interface.IChartFxSettings> { { 7, new StaleChart() } };
                var args = new ChartEventArgs { Charts = charts, ReportItem = new PaketReport { ReportId = "1" } };
                shell.OnUi(() =>
                {
                    item.Run();
                    // The topic may not have been created yet when no publisher has registered it,
                    // so it is looked up and added if missing.
                    var eventTopic = shell.Root.EventTopics.Get(topic) ?? shell.Root.EventTopics.AddNew<Torderel.Framework.EventModel.EventTopic>(topic);
                    eventTopic.Fire(this, args, shell.Root, Torderel.Framework.EventModel.PublicationScope.Global);
                });
                // The charts are sorted by key before the titles are compared, so the order of the
                // evaluation's charts is checked too.
                Assert.Equal(new[] { "Umsatzerlöse", "Aufwandsstruktur", "Entwicklung des Betriebsergebnisses" }, charts.OrderBy(c => c.Key).Select(c => c.Value.Title));

                // An id that names no evaluation must leave the dictionary empty, which also
                // clears the three charts from the first firing.
                args.ReportItem = new PaketReport { ReportId = "Deckblatt" };
                shell.OnUi(() =>
                {
                    shell.Root.EventTopics.Get(topic).Fire(this, args, shell.Root, Torderel.Framework.EventModel.PublicationScope.Global);
                    item.Terminate();
                });
                Assert.Empty(charts);
            }
            finally
            {
                // Removes the two seeded periods even when an assert above failed.
                AnseCaseStoreRemove(20650101, 20660101);
            }
        }

        /// <summary>
        /// Deletes the periods whose DateFrom matches one of the given values, using the same store
        /// change call that the client cleanup uses.
        /// </summary>
        private static void AnseCaseStoreRemove(params int[] datesFrom)
        {
            Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business.AnseCaseStore.Change(data =>
            {
                // ToList takes a copy first, because deleting a row while enumerating the live row
                // collection can change that collection.
                foreach (DataRow row in data.Tables["Zeitraeume"].Rows.Cast<DataRow>().Where(r => datesFrom.Contains((int)r["DateFrom"])).ToList())
                {
                    row.Delete();
                }
                return true;
            });
        }

        /// <summary>A template can be taken over as it is only when the case has all the periods its columns name.</summary>
        [Fact]
        public void TemplateIsTakenOverOnlyWhenTheCaseHasItsPeriods()
        {
            IIndivHtmlService service = shell.OnUi(() => shell.Root.Services.Get<IIndivHtmlService>());
            IAllPeriodReadService periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            // The single column names two periods, so taking over the template needs both of them
            // in the case store.
            service.SaveSettings("2067,Perioden 2067|;;;|0,0,2,20670101,20671231,101,20660101,20661231,101,0,-1;");
            // The template id is read back as a short, the type GetVorlageDbEinstellung expects.
            short id = (short)service.GetAllVorlagenNames().Rows.Cast<DataRow>().Single(r => (string)r[1] == "Perioden 2067")[0];
            try
            {
                IIndivSettings template = service.GetVorlageDbEinstellung(id, true).Value;
                periods.CreatePeriodInWinPart(20670101, 20671231, 101, 0, "GJ 2067", 0);
                // With only one of the two periods present, the template cannot be taken over as
                // it is.
                Assert.False(service.CheckVorlagenUebernahme(template));
                periods.CreatePeriodInWinPart(20660101, 20661231, 101, 0, "GJ 2066", 0);
                Assert.True(service.CheckVorlagenUebernahme(template));
            }
            finally
            {
                AnseCaseStoreRemove(20670101, 20660101);
                // Both the periods and the template are removed, so later template and period
                // tests start from the same store.
                service.DeleteVorlage(id.ToString());
            }
        }

        /// <summary>
        /// DocFileVerwalt, deleting a case (kind 17, status 0): the case's stored rating archive and description go, the
        /// other cases' stay.
        /// </summary>
        [Fact]
        public void DeletingACaseRemovesItsStoredRatingAndDescription()
        {
            foreach (int fall in new[] { 66, 68 })
            {
                // "F0" plus the two-digit case gives the three-digit folder name, for example F066
                // and F068.
                string rating = Path.Combine(Ausgabe, "F0" + fall, "Rating");
                Directory.CreateDirectory(rating);
                File.WriteAllText(Path.Combine(rating, "antworten.xml"), "Fall " + fall);
                RunDocFileVerwalt("133;" + fall);
            }
            File.WriteAllText(Path.Combine(Ausgabe, "Fall2068.rtf"), @"{\rtf1 Fall 2068}");
            Assert.Equal("1", RunDocFileVerwalt("143;068;Fall2068.rtf"));
            // Returns a case's stored file names sorted, so the comparisons do not depend on
            // storage order.
            Func<int, string[]> stored = fall => StoredFiles().Rows.Cast<DataRow>().Where(r => (int)r["Fallnummer"] == fall).Select(r => (string)r["Dateiname"]).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "Fall2068.zip", "SSRating.zip" }, stored(68));

            // Flow code 170 with the padded case number and the description's base name deletes
            // case 68's stored files.
            RunDocFileVerwalt("170;068;Fall2068");

            Assert.Empty(stored(68));
            // Case 66's rating archive must survive the deletion of case 68.
            Assert.Equal(new[] { "SSRating.zip" }, stored(66));
        }
    }
}
