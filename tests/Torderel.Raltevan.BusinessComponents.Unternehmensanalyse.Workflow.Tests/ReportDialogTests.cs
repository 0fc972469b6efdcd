/*
 * Exercises the standard report dialog, the choice of a column's own periods, the object names
 * dialog and the office export dialog through the shared shell fixture. Most dialogs here run
 * without waiting: Run is called on the UI thread and returns while the dialog stays open. The
 * dialog is then found among the open forms by a control it holds, its controls are set and OK is
 * clicked. The test then checks that the form is gone and what was written. That can be a Word
 * document read through Open XML, an Excel workbook unpacked from the file store, or settings read
 * back through a service. Accounting data and periods are seeded per test, and periods already in
 * the case store are kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The standard report dialog and the choice of a column's own periods, run by their ids.</summary>
    [Collection("Shell")]
    public class ReportDialogTests
    {
        private readonly ShellFixture shell;

        public ReportDialogTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        private Form DialogWith(string controlName)
        {
            // Single throws when no visible form, or more than one, holds the control, so a dialog
            // left open by an earlier test makes the lookup fail.
            return shell.OnUi(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().Single(f => f.Visible && f.Controls.Find(controlName, true).Length > 0));
        }

        private bool Shown(Form form)
        {
            // IsDisposed is tested first, so a form that was closed and disposed counts as not
            // shown.
            return shell.OnUi(() => !form.IsDisposed && form.Visible);
        }

        /// <summary>The accounting of 2052 (turnover 80.000, personnel 20.000) and its period in the case store.</summary>
        private void Period2052()
        {
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            // This folder is shared with the other test classes and is rebuilt here, so only the
            // 2052 bookings exist.
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(irw);
            accounting.Wirtschaftsjahr("2052", new DateTime(2052, 1, 1), new DateTime(2052, 12, 31), 4);
            accounting.Buchung("2052", "8400", new DateTime(2052, 3, 31), "1", "EUR", "1200", 80000m, "H", "DE");
            // 80000 turnover on 8400 minus 20000 personnel on 4120 gives the result of 60000 that
            // the Word report shows as "60.000,00".
            accounting.Buchung("2052", "4120", new DateTime(2052, 5, 31), "2", "EUR", "1200", 20000m, "S", "DE");
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            // Periods stay in the case store across tests, so the period is created only when
            // ExistPeriod does not find it.
            if (!periods.ExistPeriod(0, 20520101, 20521231, 101)) periods.CreatePeriodInWinPart(20520101, 20521231, 101, 0, "Ist 2052", 1);
        }

        /// <summary>Runs the standard report dialog on the settings, keeps the named reports chosen and confirms.</summary>
        private void StandardReports(string settings, bool manual, params string[] chosen)
        {
            var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.StdReportDlgWorkItem");
            shell.OnUi(() =>
            {
                // The settings go into the work item's State before Run is called. The theory
                // below shows that "6005;0", "6002" and an empty string end the work item without
                // any dialog.
                item.State["Torderel.Raltevan.ApplicationComponents.Anse.ReportChooseDlgSettings"] = settings;
                item.Run();
            });
            Form dialog = DialogWith("lstBerichte");
            shell.OnUi(() =>
            {
                CheckedListBox reports = ShellFixture.Find<CheckedListBox>(dialog, "lstBerichte");
                // Every item is checked or unchecked explicitly, so checks left over from an
                // earlier run of the dialog cannot add reports.
                for (int i = 0; i < reports.Items.Count; i++)
                {
                    reports.SetItemChecked(i, chosen.Contains((string)reports.Items[i]));
                }
                ShellFixture.Find<CheckBox>(dialog, "chkManuell").Checked = manual;
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });
            // OK must both close the dialog and terminate the work item.
            Assert.False(Shown(dialog));
            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
        }

        [Fact]
        public void StandardReportDialogWritesTheChosenReports()
        {
            Period2052();
            // evaluation mask 6002 is the kind 2
            string docx = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Standardberichte_2.docx");
            // The document is deleted first, so a file left by an earlier run cannot pass the
            // checks.
            if (File.Exists(docx)) File.Delete(docx);

            // With the manual box checked, the document gets its "Eigener Text:" paragraph.
            StandardReports("6002;0", true, "Ertragslage", "Kennzahlen");

            using (WordprocessingDocument document = WordprocessingDocument.Open(docx, false))
            {
                // Whole paragraph texts are compared, so each chosen chapter title has to stand in
                // a paragraph of its own.
                var paragraphs = document.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText).ToList();
                Assert.Contains("Ertragslage", paragraphs);
                Assert.Contains("Kennzahlen", paragraphs);
                // The periods chapter was not chosen, so its title must not appear.
                Assert.DoesNotContain("Zeiträume", paragraphs);
                Assert.Contains("Eigener Text:", paragraphs);
                string text = document.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("Betriebsergebnis", text);
                Assert.Contains("60.000,00", text);
            }
        }

        [Fact]
        public void StandardReportsToExcelGoIntoTheClientsStoredWorkbookSheetBySheet()
        {
            Period2052();
            // The same settings run twice with one report each. The second run must add a sheet to
            // the kept workbook and not replace it.
            StandardReports("6006;1", false, "Ertragslage");
            StandardReports("6006;1", false, "Kennzahlen");

            // the workbook is kept zipped in the file store: unpacked by the program's compression service
            var files = shell.OnUi(() => shell.Root.Services.Get<IAnseFileService>());
            // Single checks that the two runs left one stored entry for the workbook and not two.
            Assert.Single(files.ReadFromDb(Assistent.Kundenkontakte, "AnseExcel.zip", OfficeFileKennung.KundenkontakteExcel));
            // A unique temporary folder keeps runs apart, and the finally block removes it.
            string unpacked = Path.Combine(Path.GetTempPath(), "anse-excel-" + Guid.NewGuid().ToString("N"));
            var compression = shell.OnUi(() => shell.Root.Services.Get<Torderel.Framework.Compression.ICompressionService>());
            compression.OpenDiskArchive(Path.Combine(files.GetRaltevanPath(5), "AnseExcel.zip")).ExtractTo(unpacked, null, null);
            try
            {
                using (var workbook = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(Path.Combine(unpacked, "Anse.xlsx"), false))
                {
                    var sheets = workbook.WorkbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().ToList();
                    Assert.Equal(new[] { "Ertragslage", "Kennzahlen" }, sheets.Select(sheet => sheet.Name.Value));
                    var rows = ((DocumentFormat.OpenXml.Packaging.WorksheetPart)workbook.WorkbookPart.GetPartById(sheets[0].Id)).Worksheet
                        .Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().Select(row => row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().Select(cell => cell.InnerText).ToList()).ToList();
                    // The value column is found by the period header in the first row. Value then
                    // takes the row whose first cell holds the label and reads that column with
                    // the invariant culture, so "80000" parses the same on every machine.
                    int column = rows[0].IndexOf("01.01.2052 - 31.12.2052");
                    decimal Value(string name) => decimal.Parse(rows.Single(row => row[0] == name)[column], System.Globalization.CultureInfo.InvariantCulture);
                    Assert.Equal(80000m, Value("Umsatzerlöse"));
                    Assert.Equal(60000m, Value("Betriebsergebnis"));
                }
            }
            finally
            {
                Directory.Delete(unpacked, true);
            }
        }

        [Theory]
        [InlineData("6005;0")]
        [InlineData("6002")]
        [InlineData("")]
        public void StandardReportDialogEndsWithoutDialogOnAnUnknownEvaluation(string settings)
        {
            var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.StdReportDlgWorkItem");
            shell.OnUi(() =>
            {
                item.State["Torderel.Raltevan.ApplicationComponents.Anse.ReportChooseDlgSettings"] = settings;
                item.Run();
            });

            Assert.Equal(WorkItemStatus.Terminated, shell.OnUi(() => item.Status));
            // No visible form may hold the reports list, which proves the dialog never opened.
            Assert.Empty(shell.OnUi(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Controls.Find("lstBerichte", true).Length > 0).ToList()));
        }

        [Fact]
        public void PeriodChoiceSplitsThePeriodsIntoMonthsAndGivesTheCheckedOnesToTheColumn()
        {
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            // The period runs from 2053-07-01 to 2054-06-30, so the dialog lists its twelve
            // months, each followed by the period's name.
            periods.CreatePeriodInWinPart(20530701, 20540630, 101, 0, "WJ 2053/54", 1);
            var indiv = shell.OnUi(() => shell.Root.Services.Get<IIndivHtmlService>());
            indiv.SaveSettings("2053, |;;;|0,0,3,0,0,0,0,0,0,0,-1;");
            // The first column's settings are read back after saving. The dialog works on this
            // object, and the same object's TrendDurchsettings are checked at the end.
            ISpaltenSettings column = indiv.GetDbEinstellungen().Value.Spaltensettings[0];

            var item = shell.GetWorkItem<IndivZeitraumAuswahlWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivZeitraumAuswahlWorkItem");
            shell.OnUi(() =>
            {
                item.SpaltenSettings = column;
                item.Run();
            });
            Form dialog = DialogWith("lstMonate");
            shell.OnUi(() =>
            {
                CheckedListBox months = ShellFixture.Find<CheckedListBox>(dialog, "lstMonate");
                var texts = months.Items.Cast<string>().ToList();
                // The months are listed in order: January 2054 follows December 2053 directly, and
                // June 2054 comes six items after it.
                int december = texts.IndexOf("12/2053 WJ 2053/54");
                Assert.True(december >= 0, string.Join(", ", texts));
                Assert.Equal("01/2054 WJ 2053/54", texts[december + 1]);
                Assert.Equal("06/2054 WJ 2053/54", texts[december + 6]);
                months.SetItemChecked(december, true);
                // December 2053 and February 2054 are checked, which gives 20531201-20531231 and
                // 20540201-20540228, since 2054 is no leap year.
                months.SetItemChecked(december + 2, true);
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            Assert.False(Shown(dialog));
            Assert.Equal(new[] { "20531201-20531231", "20540201-20540228" }, column.TrendDurchsettings.Select(p => p.DateFrom + "-" + p.DateTo));
        }

        [Fact]
        public void ObjectNamesDialogShowsTheModesPageFirstAndKeepsTheNamesOnOkOnly()
        {
            // The mode goes into State before Run. The dialog is modal, so Run is started without
            // waiting and the form is found with WaitForFormWith.
            Form Open(int mode, out IAsyncResult running)
            {
                var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ObjTextePageWorkItem");
                shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.ObjTexteInputDlgSetting"] = mode);
                running = shell.Start(() => item.Run());
                return shell.WaitForFormWith("tvSeiten", running);
            }

            // the profit start (2) puts the personnel objects first
            Form dialog = Open((int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelGewinnstart, out IAsyncResult first);
            shell.Finish(shell.Start(() =>
            {
                TreeView pages = ShellFixture.Find<TreeView>(dialog, "tvSeiten");
                // Node names are compared after their last dot, so only the ObjTexteNode part
                // counts.
                Assert.Equal(new[] { "ObjTexteNode3", "ObjTexteNode1", "ObjTexteNode2", "ObjTexteNode4" },
                    pages.Nodes.Cast<TreeNode>().Select(node => node.Name.Substring(node.Name.LastIndexOf('.') + 1)));
                pages.SelectedNode = pages.Nodes[1];
                // The lines include a blank one and a trailing space. The names read back for
                // "Umsatz" must drop the blank line and trim the space.
                ShellFixture.Find<TextBox>(dialog, "txtObjekte").Lines = new[] { "Filiale Nord", " ", "Filiale Süd " };
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            }));
            // Run has to finish after OK before the stored names are read.
            shell.Finish(first);
            Assert.Equal(new[] { "Filiale Nord", "Filiale Süd" }, Business.AnseObjektTexte.Read("Umsatz"));

            // the plain start shows the turnover objects first, with the names kept; Cancel drops a change
            dialog = Open(1, out IAsyncResult second);
            shell.Finish(shell.Start(() =>
            {
                TreeView pages = ShellFixture.Find<TreeView>(dialog, "tvSeiten");
                // With the plain start the turnover node is selected, and it shows the names
                // stored by the first run.
                Assert.EndsWith("ObjTexteNode1", pages.SelectedNode.Name);
                TextBox names = ShellFixture.Find<TextBox>(dialog, "txtObjekte");
                Assert.Equal(new[] { "Filiale Nord", "Filiale Süd" }, names.Lines);
                names.Lines = new[] { "Filiale West" };
                ShellFixture.Find<Button>(dialog, "btnCancel").PerformClick();
            }));
            shell.Finish(second);
            // Cancel must leave the stored names as they were, without "Filiale West".
            Assert.Equal(new[] { "Filiale Nord", "Filiale Süd" }, Business.AnseObjektTexte.Read("Umsatz"));
        }

        [Fact]
        public void OfficeExportTakesEachEvaluationOnceInTheChosenOrderWithTheCheckedCharts()
        {
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            periods.CreatePeriodInWinPart(20540701, 20541231, 101, 0, "Rumpf 2054", 1);
            string docx = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Auswertungen.docx");
            if (File.Exists(docx)) File.Delete(docx);

            var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.OfficeAllReportsWorkItem");
            shell.OnUi(() => item.Run());
            Form dialog = DialogWith("tvQuelle");
            shell.OnUi(() =>
            {
                TreeView source = ShellFixture.Find<TreeView>(dialog, "tvQuelle");
                Button add = ShellFixture.Find<Button>(dialog, "btnHinzufuegen");
                // Evaluation searches the second tree level, the evaluations below each folder.
                // Single fails if a title is missing or appears more than once.
                TreeNode Evaluation(string title) => source.Nodes.Cast<TreeNode>().SelectMany(folder => folder.Nodes.Cast<TreeNode>()).Single(node => node.Text == title);
                foreach (string title in new[] { "Kennzahlen", "Ertragslage", "Kennzahlen" })
                {
                    source.SelectedNode = Evaluation(title);
                    add.PerformClick();
                }
                // Adding Kennzahlen a second time must not repeat it: the target list keeps each
                // evaluation once, in the order first chosen.
                Assert.Equal(new[] { "Kennzahlen", "Ertragslage" }, ShellFixture.Find<ListBox>(dialog, "lstZiel").Items.Cast<string>());

                TreeView charts = ShellFixture.Find<TreeView>(dialog, "tvGrafiken");
                // The charts tree follows the target list's order, so node 0 is Kennzahlen and its
                // Rohertragsquote chart is checked.
                Assert.Equal(new[] { "Kennzahlen", "Ertragslage" }, charts.Nodes.Cast<TreeNode>().Select(node => node.Text));
                charts.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Rohertragsquote").Checked = true;
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });

            Assert.False(Shown(dialog));
            var kept = shell.OnUi(() => shell.Root.Services.Get<IOfficeDlgTempService>()).GetOfficeDlgEinstellungen().Value.ListAuswertungen;
            // The kept settings list the evaluations in the chosen order, one entry each.
            Assert.Equal(new[] { "2;001;Kennzahlen", "1;000;Ertragslage" }, kept);
            using (WordprocessingDocument document = WordprocessingDocument.Open(docx, false))
            {
                var paragraphs = document.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText).ToList();
                Assert.Contains("Kennzahlen: Grafiken Rohertragsquote", paragraphs);
                Assert.True(paragraphs.IndexOf("Kennzahlen") < paragraphs.IndexOf("Ertragslage"), string.Join(" | ", paragraphs));
                Assert.DoesNotContain("Zeiträume", paragraphs);
            }
        }
    }
}
