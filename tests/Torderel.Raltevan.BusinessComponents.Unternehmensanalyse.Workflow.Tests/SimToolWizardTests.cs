/*
 * Drives the SimTool wizard work item through the shell fixture the way a user would.
 * NewSimulation starts the item's Run as a started call, waits for the wizard form, clicks through
 * the pages in a second started call, finishes both and then reads the return code from the item's
 * State. The tests check four things: the workbook written under the data folder's
 * Ausgabe\Simulation folder, its row in the delete documents dialog, reading a stored simulation
 * back from the file store, and the page 2 delete action on two tables. Each file name gets a
 * random suffix so that runs sharing the data folder do not collide.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The SimTool wizard (a simulation workbook of the chosen years), run by its id. Years 2060-2064, plan periods.</summary>
    [Collection("Shell")]
    public class SimToolWizardTests
    {
        /// <summary>
        /// Key the shell fixture resolves to the wizard work item, used both by NewSimulation and
        /// when the wizard is reopened in StoredSimulationIsTakenFromTheFileStore.
        /// </summary>
        private const string Id = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolWizardWorkItem";
        /// <summary>
        /// Fixture handed in by xUnit for the Shell collection, so every test talks to the same
        /// shell and its data folder.
        /// </summary>
        private readonly ShellFixture shell;

        public SimToolWizardTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        /// <summary>
        /// Returns a cell's content as comparable text: a formula with a leading '=', else an
        /// inline string's text, else the stored value. Single throws when the reference is missing
        /// or duplicated, so a missing cell fails the test instead of comparing null. A cell
        /// holding the formula B2*(1+D2/100) comes back as "=B2*(1+D2/100)".
        /// </summary>
        private static string Cell(WorksheetPart sheet, string reference)
        {
            Cell cell = sheet.Worksheet.Descendants<Cell>().Single(c => c.CellReference == reference);
            // The formula is checked first because a formula cell can also carry a cached
            // CellValue. Only inline strings are resolved, so a shared-string cell would return
            // its index, and a cell without CellValue throws.
            return cell.CellFormula != null ? "=" + cell.CellFormula.Text : cell.InlineString != null ? cell.InlineString.InnerText : cell.CellValue.Text;
        }

        /// <summary>Runs the wizard for a new simulation of 2063 and the year before; its return code.</summary>
        private string NewSimulation(string name)
        {
            // Prepared before Run, because the period list below is searched for an entry ending
            // in "Plan 2063".
            WizardYears.PlanPeriods(shell);
            var item = shell.GetWorkItem<WorkItem>(Id);
            // Run is started rather than called, so the test can keep going while the wizard is
            // shown.
            IAsyncResult running = shell.Start(() => item.Run());
            // The wizard is recognised by its lstSteps control.
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            // The radio button and Next belong to the first page and must come before the second
            // page's controls are filled in.
            IAsyncResult steps = shell.Start(() =>
            {
                ShellFixture.Find<RadioButton>(wizard, "rbNeueSimulation").Checked = true;
                ShellFixture.Find<Button>(wizard, "btnNext").PerformClick();
                ComboBox period = ShellFixture.Find<ComboBox>(wizard, "cmbZeitraum");
                // Items are compared through ToString with an ordinal EndsWith. If none matches,
                // FindIndex gives -1, which clears the selection instead of throwing.
                period.SelectedIndex = period.Items.Cast<object>().Select(p => p.ToString()).ToList().FindIndex(p => p.EndsWith("Plan 2063", StringComparison.Ordinal));
                // One previous year means the workbook gets the chosen year in column B and the
                // year before in column C, as the first test asserts.
                ShellFixture.Find<NumericUpDown>(wizard, "numVorjahre").Value = 1;
                ShellFixture.Find<TextBox>(wizard, "txtDateiname").Text = name;
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            });
            // The clicking call is finished before Run's call; the return code is read only after
            // both.
            shell.Finish(steps);
            shell.Finish(running);
            // 'as string' yields null when the key is absent or holds another type, which then
            // fails the callers' assertions.
            return shell.OnUi(() => item.State[ReturnCode] as string);
        }

        /// <summary>
        /// Key in the work item's State under which the wizard leaves its return code.
        /// </summary>
        private const string ReturnCode = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolWizardReturnCode";

        [Fact]
        public void NewSimulationWritesTheWorkbookOfTheChosenYearsAndStoresIt()
        {
            // The six hex characters from a new GUID keep each run's file distinct in the shared
            // output folder.
            string name = "SimTest2063_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string code = NewSimulation(name);

            // Expected location: DataFolder\Ausgabe\Simulation\<name>.xlsx.
            string file = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Simulation", name + ".xlsx");
            using (SpreadsheetDocument workbook = SpreadsheetDocument.Open(file, false))
            {
                // Single requires the workbook to have exactly one worksheet.
                WorksheetPart sheet = workbook.WorkbookPart.WorksheetParts.Single();
                // Row 1 holds period headers, newest first: B1 is the chosen year, C1 the year
                // before.
                Assert.Equal("01.01.2063 - 31.12.2063", Cell(sheet, "B1"));
                Assert.Equal("01.01.2062 - 31.12.2062", Cell(sheet, "C1"));
                Assert.Equal("Umsatzerlöse", Cell(sheet, "A2"));
                // Amounts are compared as the raw CellValue text with two decimals, so any change
                // in how the writer formats numbers fails these checks.
                Assert.Equal("120000.00", Cell(sheet, "B2"));
                Assert.Equal("90000.00", Cell(sheet, "C2"));
                Assert.Equal("30000.00", Cell(sheet, "B5"));
                // Column E holds formulas rather than values: with B2 at 120000 and D2 at 10, E2
                // evaluates to 120000*(1+10/100) = 132000.
                Assert.Equal("=B2*(1+D2/100)", Cell(sheet, "E2"));
                // E7 takes E2 plus E3 minus E4 through E6.
                Assert.Equal("=E2+E3-E4-E5-E6", Cell(sheet, "E7"));
            }
            // stored in the file store: the wizard read it back and hands over "Open XML;reference"
            Assert.Matches("^1;[1-9][0-9]*$", code);
        }

        /// <summary>The simulation written is listed with the time it was written on the simulations' tab of the delete documents dialog.</summary>
        [Fact]
        public void WrittenSimulationIsListedInTheDeleteDocumentsDialog()
        {
            string name = "SimListed2063_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The lower bound is one second early, which leaves room for a write time stored with
            // less than full precision.
            DateTime before = DateTime.Now.AddSeconds(-1);
            NewSimulation(name);
            DateTime after = DateTime.Now;

            var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeletePageWorkItem");
            // The input setting goes into State before Run, which opens the dialog.
            shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteInputDlgSetting"] = 50);
            IAsyncResult running = shell.Start(() => item.Run());
            // The delete documents dialog is recognised by its tvViews control.
            Form dialog = shell.WaitForFormWith("tvViews", running);
            shell.OnUi(() =>
            {
                // Find with true searches nested controls as well, so the simulations tab is found
                // however deep it sits.
                var tab = dialog.Controls.Find("DocsDeleteSimToolSmartPart", true).Single();
                // The grid is bound to a DataTable, so the rows are read from the data source
                // rather than from the grid's own rows.
                var rows = ((System.Data.DataTable)ShellFixture.Find<DataGridView>(tab, "grdDocs").DataSource).Rows.Cast<System.Data.DataRow>();
                // Exactly one row must name the file, and its Col_2 must be a DateTime between
                // before and after.
                Assert.InRange((DateTime)Assert.Single(rows, r => (string)r["Col_1"] == name + ".xlsx")["Col_2"], before, after);
                // Close is clicked inside the same UI call, so Run can return and the Finish below
                // does not wait on an open dialog.
                ShellFixture.Find<Button>(dialog, "btnClose").PerformClick();
            });
            shell.Finish(running);
        }

        /// <summary>A stored simulation chosen on page 2 comes back from the file store (the start clears the working folder).</summary>
        [Fact]
        public void StoredSimulationIsTakenFromTheFileStore()
        {
            string name = "SimStored2063_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The return code of the first run is kept so it can be compared with the code from
            // reading the stored file.
            string stored = NewSimulation(name);
            string file = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Simulation", name + ".xlsx");

            var item = shell.GetWorkItem<WorkItem>(Id);
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            // Checked as soon as the wizard is open and before any clicks: the file written by
            // NewSimulation must already be gone, so File.Exists afterwards proves it came back
            // from the store.
            Assert.False(File.Exists(file));
            IAsyncResult steps = shell.Start(() =>
            {
                ShellFixture.Find<RadioButton>(wizard, "rbGespeicherteSimulation").Checked = true;
                ShellFixture.Find<Button>(wizard, "btnNext").PerformClick();
                CheckedListBox files = ShellFixture.Find<CheckedListBox>(wizard, "clbSimulationen");
                // IndexOf returns -1 for a name that is not listed, and SetItemChecked then
                // throws.
                files.SetItemChecked(files.Items.IndexOf(name + ".xlsx"), true);
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            });
            shell.Finish(steps);
            shell.Finish(running);

            // Reading a stored simulation hands over the same return code as writing it.
            Assert.Equal(stored, shell.OnUi(() => item.State[ReturnCode] as string));
            Assert.True(File.Exists(file));
        }

        /// <summary>Deleting the marked simulations of the list on page 2 also takes them out of the other list (stored or to compare with).</summary>
        [Fact]
        public void DeletedSimulationsLeaveTheOtherListToo()
        {
            // Builds a table shaped like the page's lists: SimA carries the given Col_Selected
            // mark and SimB is never marked.
            System.Data.DataTable List(int marked)
            {
                var table = new System.Data.DataTable();
                table.Columns.Add("Col_Selected", typeof(int));
                table.Columns.Add("Dateiname", typeof(string));
                table.Columns.Add("Col_3", typeof(int));
                table.Rows.Add(marked, "SimA.xlsx", 0);
                table.Rows.Add(0, "SimB.xlsx", 0);
                return table;
            }
            // Only shown has SimA marked; other has no marks at all.
            System.Data.DataTable shown = List(1), other = List(0);
            var page = shell.GetWorkItem<SimToolPage2WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolPage2WorkItem");
            // DoDocDeleteAction asks for confirmation before deleting, so it runs as a started
            // call while the test answers the question.
            IAsyncResult deleting = shell.Start(() => page.DoDocDeleteAction(shown, 0, other));
            Form question = shell.WaitForNewForm(deleting);
            // The '&' is stripped so that a mnemonic such as "&Yes" still matches. First throws if
            // the form has no Yes button.
            shell.OnUi(() => MessageTests.AllControls(question).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
            shell.Finish(deleting);

            // SimA is gone from other even though other never marked it, because the mark in shown
            // decided.
            Assert.Equal(new[] { "SimB.xlsx" }, other.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Dateiname"]));
        }
    }
}
