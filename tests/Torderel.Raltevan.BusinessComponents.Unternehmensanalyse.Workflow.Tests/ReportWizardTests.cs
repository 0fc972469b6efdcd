/*
 * Drives the reports wizard and the company report (Urep) wizard through the shared shell: each
 * test starts a work item on the UI thread, waits for the wizard form that holds lstSteps, clicks
 * through its pages inside one UI-thread action, and then waits with Finish for both the clicks
 * and the running work item. Results are checked three ways: the return code in the work item's
 * State, the Word body text read back with Text, and the file service's listing for the wizard.
 * Periods2050And2051 must run first, because it rebuilds the accounting data and makes sure both
 * periods exist. All tests share one shell through the "Shell" collection, so they run one after
 * another and share its case store.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The reports wizard and the company report (Urep) wizard, run by their ids; Finish writes the Word report.</summary>
    [Collection("Shell")]
    public class ReportWizardTests
    {
        /// <summary>
        /// The single ShellFixture of the "Shell" collection; every access to forms and services
        /// goes through it so that it runs on the shell's UI thread.
        /// </summary>
        private readonly ShellFixture shell;

        /// <summary>
        /// xUnit creates a new instance for each test but passes the same fixture every time.
        /// </summary>
        public ReportWizardTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        /// <summary>The accounting of 2050 and 2051 (turnover, material, personnel) and the two periods in the case store.</summary>
        private void Periods2050And2051()
        {
            // The accounting folder sits beside the test binaries and is deleted first, so each
            // run starts from only the bookings below.
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(irw);
            accounting.Wirtschaftsjahr("2050", new DateTime(2050, 1, 1), new DateTime(2050, 12, 31), 4);
            accounting.Wirtschaftsjahr("2051", new DateTime(2051, 1, 1), new DateTime(2051, 12, 31), 4);
            // Bookings of 100,000 (8400, "H") and 40,000 (3400, "S") in 2050, and 150,000, 60,000
            // and 30,000 (4120) in 2051; the amounts the tests assert are derived from these.
            accounting.Buchung("2050", "8400", new DateTime(2050, 3, 31), "1", "EUR", "1200", 100000m, "H", "DE");
            accounting.Buchung("2050", "3400", new DateTime(2050, 4, 30), "2", "EUR", "1200", 40000m, "S", "DE");
            accounting.Buchung("2051", "8400", new DateTime(2051, 3, 31), "1", "EUR", "1200", 150000m, "H", "DE");
            accounting.Buchung("2051", "3400", new DateTime(2051, 4, 30), "2", "EUR", "1200", 60000m, "S", "DE");
            accounting.Buchung("2051", "4120", new DateTime(2051, 5, 31), "3", "EUR", "1200", 30000m, "S", "DE");
            // The period service is fetched on the UI thread; the calls on it below then run on
            // the test thread.
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            // The case store outlives a single test in the shared shell, so each period is created
            // only if it is missing; dates are passed as yyyymmdd integers.
            if (!periods.ExistPeriod(0, 20500101, 20501231, 101)) periods.CreatePeriodInWinPart(20500101, 20501231, 101, 0, "Ist 2050", 1);
            if (!periods.ExistPeriod(0, 20510101, 20511231, 101)) periods.CreatePeriodInWinPart(20510101, 20511231, 101, 0, "Ist 2051", 1);
        }

        private static void ChoosePeriod(ComboBox box, string year)
        {
            // Selects the first entry whose text starts with 01.01. of the year, which is the
            // period beginning on that January 1; if there is no such entry, FindIndex gives -1
            // and the combo box ends up with nothing selected.
            box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(item => item.ToString().StartsWith("01.01." + year));
        }

        private static string Text(string docx)
        {
            // The document is opened read-only; the body's InnerText joins all runs with no
            // separators, which is why the assertions read like
            // "Umsatzerlöse100.000,00150.000,00", with the label and the values of both years run
            // together.
            using (WordprocessingDocument document = WordprocessingDocument.Open(docx, false))
            {
                return document.MainDocumentPart.Document.Body.InnerText;
            }
        }

        /// <summary>Runs the reports wizard on to the template page of a new report from the templates of the choice (its radio button).</summary>
        private Form NewReportFrom(string templates, out WorkItem item, out IAsyncResult running)
        {
            // The item is also kept in a local because a lambda cannot capture an out parameter.
            var wizardItem = item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteWizardWorkItem");
            running = shell.Start(() => wizardItem.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            // Finish waits for the clicks, so the caller receives the wizard already on the
            // template page: the first Next leaves page one, and the second follows the chosen
            // radio button.
            shell.Finish(shell.Start(() =>
            {
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                next.PerformClick();
                ShellFixture.Find<RadioButton>(wizard, templates).Checked = true;
                next.PerformClick();   // the template page, now on
            }));
            return wizard;
        }

        [Fact]
        public void ReportsWizardWritesANewReportOnTheChosenPeriods()
        {
            Periods2050And2051();
            // An earlier file is removed so that the read below can only find the file written by
            // this run.
            string docx = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Berichte", "Bericht2050.docx");
            if (File.Exists(docx)) File.Delete(docx);

            var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteWizardWorkItem");
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            IAsyncResult steps = shell.Start(() =>
            {
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                next.PerformClick();   // the choice: a new report without template (the start values)
                next.PerformClick();   // the template page is off: the periods
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbVon"), "2050");
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbBis"), "2051");
                ShellFixture.Find<TextBox>(wizard, "txtBerichtsname").Text = "Bericht2050";
                next.PerformClick();   // the chapters (all)
                next.PerformClick();   // the protocol
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            });
            shell.Finish(steps);
            shell.Finish(running);

            // After Finish has written the report, the wizard leaves "1" in the work item's State.
            Assert.Equal("1", shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.BerichteWizardReturnCode"]));
            string text = Text(docx);
            // With the bookings above, the operating result is 100,000 - 40,000 = 60,000 for 2050
            // and 150,000 - 60,000 - 30,000 = 60,000 for 2051; the gross margin is (100,000 -
            // 40,000) / 100,000 = 60 % and (150,000 - 60,000) / 150,000 = 60 %.
            Assert.Contains("Umsatzerlöse100.000,00150.000,00", text);
            Assert.Contains("Betriebsergebnis60.000,0060.000,00", text);
            Assert.Contains("Rohertragsquote %60,0060,00", text);
            // kept in the file store: offered as existing report the next time
            var files = shell.OnUi(() => shell.Root.Services.Get<IAnseFileService>());
            // The browsing list is what the wizard offers as existing reports; the check passes if
            // any entry carries the new file name.
            Assert.Contains(files.PrepareAssistentenBrowsing(Assistent.BerichteWizard), file => file.Dateiname == "Bericht2050.docx");
        }

        [Fact]
        public void ReportsWizardWritesAReportFromAnOfficeTemplateAndUpdatesItKeepingTheTemplatesText()
        {
            Periods2050And2051();
            var files = shell.OnUi(() => shell.Root.Services.Get<IAnseFileService>());
            // The office templates live under Berichte\ANSE of this file-service path;
            // CreateDirectory does nothing if the folder already exists.
            string templates = Path.Combine(files.GetRaltevanPath(12), "Berichte", "ANSE");
            Directory.CreateDirectory(templates);
            using (WordprocessingDocument template = WordprocessingDocument.Create(Path.Combine(templates, "Vorlage2052.docx"), DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // The template holds a single paragraph, and later assertions check that its text
                // opens the report both after the first run and after the update.
                template.AddMainDocumentPart().Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(
                    new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new DocumentFormat.OpenXml.Wordprocessing.Run(new DocumentFormat.OpenXml.Wordprocessing.Text("Kanzlei Muster & Partner"))),
                    new DocumentFormat.OpenXml.Wordprocessing.SectionProperties()));
            }
            string docx = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Berichte", "Kanzlei2051.docx");

            // a new report from the office's template
            Form wizard = NewReportFrom("rbKanzleiVorlage", out WorkItem item, out IAsyncResult running);
            // no template chosen: a message, the page stays
            IAsyncResult refused = shell.Start(() => ShellFixture.Find<Button>(wizard, "btnNext").PerformClick());
            // Next with no template checked shows a message; the message must be closed before the
            // click's call can end and be finished.
            Form message = shell.WaitForNewForm(refused, wizard);
            shell.OnUi(() => message.Close());
            shell.Finish(refused);
            shell.Finish(shell.Start(() =>
            {
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                CheckedListBox documents = ShellFixture.Find<CheckedListBox>(wizard, "lstDokumente");
                // On the template page of this choice, the list of documents is shown.
                Assert.True(documents.Visible);
                // Documents are listed by name without the .docx extension.
                documents.SetItemChecked(documents.Items.IndexOf("Vorlage2052"), true);
                next.PerformClick();
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbVon"), "2050");
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbBis"), "2051");
                ShellFixture.Find<TextBox>(wizard, "txtBerichtsname").Text = "Kanzlei2051";
                next.PerformClick();   // the chapters' page is off: the protocol
                // The second protocol line names the template chosen.
                Assert.Equal("Vorlage2052", ShellFixture.Find<ListBox>(wizard, "lstProtokoll").Items[1]);
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            }));
            shell.Finish(running);
            Assert.Equal("1", shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.BerichteWizardReturnCode"]));
            string text = Text(docx);
            // The template's paragraph comes first, and the report's tables follow it.
            Assert.StartsWith("Kanzlei Muster & Partner", text);
            Assert.Contains("Umsatzerlöse100.000,00150.000,00", text);

            // the existing report, updated on 2051 alone
            item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteWizardWorkItem");
            // Second run, on the same file: the existing report is opened and updated.
            running = shell.Start(() => item.Run());
            wizard = shell.WaitForFormWith("lstSteps", running);
            shell.Finish(shell.Start(() =>
            {
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                next.PerformClick();
                ShellFixture.Find<RadioButton>(wizard, "rbVorhanden").Checked = true;
                next.PerformClick();   // the existing reports
                CheckedListBox documents = ShellFixture.Find<CheckedListBox>(wizard, "lstDokumente");
                documents.SetItemChecked(documents.Items.IndexOf("Kanzlei2051"), true);
                ShellFixture.Find<CheckBox>(wizard, "chkAktualisieren").Checked = true;   // turns the periods' page on
                next.PerformClick();
                // Both ends set to 2051, so the update writes that year alone.
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbVon"), "2051");
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbBis"), "2051");
                next.PerformClick();
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            }));
            shell.Finish(running);
            Assert.Equal("1", shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.BerichteWizardReturnCode"]));
            text = Text(docx);
            Assert.StartsWith("Kanzlei Muster & Partner", text);
            // After the update only the 2051 turnover remains; the 2050 value of 100.000,00 has
            // gone, while the template text at the start is kept.
            Assert.Contains("Umsatzerlöse150.000,00", text);
            Assert.DoesNotContain("100.000,00", text);
        }

        /// <summary>"From a template of the program": the template shipped beside the program (Vorlagen\Berichte) is offered and taken.</summary>
        [Fact]
        public void ReportsWizardWritesAReportFromTheProgramsTemplate()
        {
            Periods2050And2051();
            // The work item is not needed here, so it is discarded; only the running call is
            // awaited.
            Form wizard = NewReportFrom("rbTorderelVorlage", out WorkItem _, out IAsyncResult running);
            shell.Finish(shell.Start(() =>
            {
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                CheckedListBox documents = ShellFixture.Find<CheckedListBox>(wizard, "lstDokumente");
                // Standardbericht is the template offered beside the program for this choice.
                documents.SetItemChecked(documents.Items.IndexOf("Standardbericht"), true);
                next.PerformClick();
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbVon"), "2051");
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbBis"), "2051");
                ShellFixture.Find<TextBox>(wizard, "txtBerichtsname").Text = "Programm2051";
                next.PerformClick();
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            }));
            shell.Finish(running);

            string text = Text(Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Berichte", "Programm2051.docx"));
            // The body starts with the program template's own text, run together as InnerText
            // gives it.
            Assert.StartsWith("UnternehmensanalyseBericht zur Unternehmensanalyse", text);
            Assert.Contains("Umsatzerlöse150.000,00", text);
        }

        /// <summary>Page 1 reads its code as the choice before the last digit; choice 3 lets the step pass with the last digit set or not.</summary>
        [Fact]
        public void ReportsWizardPageOneLetsChoiceThreePassWithItsLastDigitSet()
        {
            // The page work item is taken by its concrete type so its table and Validate can be
            // reached directly.
            var page = shell.GetWorkItem<BerichtePage1WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichtePage1WorkItem");
            var auswahl = new System.Data.DataTable();
            auswahl.Columns.Add("AuswahlMain", typeof(int));
            auswahl.Columns.Add("Datenstand", typeof(int));
            auswahl.Rows.Add(1, 31);
            // The table is set and Validate is called on the UI thread, where the shell's work
            // items live.
            shell.OnUi(() => page.DataTableVariables = auswahl);

            Assert.True(shell.OnUi(() => page.Validate()));
        }

        [Fact]
        public void UrepWizardWritesTheCompanyReportWithItsCoverAndNotableChanges()
        {
            Periods2050And2051();
            string docx = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "UReport", "Urep2051.docx");
            // An earlier file is removed so that the read below only sees this run's report.
            if (File.Exists(docx)) File.Delete(docx);

            var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepWizardWorkItem");
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            IAsyncResult steps = shell.Start(() =>
            {
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                next.PerformClick();   // a new report (the start value): the periods
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbVon"), "2050");
                ChoosePeriod(ShellFixture.Find<ComboBox>(wizard, "cmbBis"), "2051");
                next.PerformClick();   // the scheme
                next.PerformClick();   // the options
                // The threshold percentage for notable changes; the protocol shows it in German
                // format as 40,00.
                ShellFixture.Find<NumericUpDown>(wizard, "numSchwelle").Value = 40m;
                next.PerformClick();   // the layout
                ShellFixture.Find<TextBox>(wizard, "txtFirma").Text = "Muster GmbH";
                ShellFixture.Find<TextBox>(wizard, "txtDateiname").Text = "Urep2051";
                next.PerformClick();   // the template (none)
                next.PerformClick();   // the protocol
                Assert.Contains("40,00", ShellFixture.Find<ListBox>(wizard, "lstProtokoll").Items.Cast<object>().Select(line => line.ToString()));
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            });
            shell.Finish(steps);
            shell.Finish(running);

            Assert.Equal("1", shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.UrepWizardReturnCode"]));
            string text = Text(docx);
            // The cover's title and the company field are both taken from txtFirma, so the name
            // appears twice, run together.
            Assert.StartsWith("Unternehmensreport Muster GmbHMuster GmbH", text);
            // 100.000 -> 150.000 is a change above 40 %, 40.000 -> 60.000 too; the personnel (0 in 2050) has no rate
            Assert.Contains("Umsatzerlöse: +50,00 %", text);
            Assert.Contains("Materialaufwand: +50,00 %", text);
            Assert.DoesNotContain("Personalaufwand:", text);
            // The personnel row still appears in the table, with 0,00 for 2050 and 30.000,00 for
            // 2051.
            Assert.Contains("Personalaufwand0,0030.000,00", text);
            var files = shell.OnUi(() => shell.Root.Services.Get<IAnseFileService>());
            Assert.Contains(files.PrepareAssistentenBrowsing(Assistent.UREP_ANSE), file => file.Dateiname == "Urep2051.docx");
        }

        [Fact]
        public void UrepWizardFinishesOnAnExistingReportOnlyWithExactlyOneChosen()
        {
            Periods2050And2051();
            var files = shell.OnUi(() => shell.Root.Services.Get<IAnseFileService>());
            // A working-folder file is written and registered in the file store under the Urep
            // wizard, so that the wizard offers it as an existing report; WriteSingleFileToDb
            // returns true when the entry is stored.
            string folder = files.GetRaltevanPath(5);
            Directory.CreateDirectory(Path.Combine(folder, "UReport"));
            File.WriteAllText(Path.Combine(folder, "UReport", "Bestand2052.docx"), "stored report");
            Assert.True(files.WriteSingleFileToDb(Assistent.UREP_ANSE, "0;0;" + (int)OfficeFileKennung.UREPVORLAGE + ";-1;1;20520101;1200;docx;Bestand2052.docx",
                OfficeFileKennung.UREPVORLAGE, string.Empty, 0, true));

            var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepWizardWorkItem");
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            shell.Finish(shell.Start(() =>
            {
                ShellFixture.Find<RadioButton>(wizard, "rbVorhanden").Checked = true;
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                next.PerformClick();
                next.PerformClick();   // the existing reports
                // Items.Cast<string> expects every entry in the list to be a string name.
                Assert.Contains("Bestand2052", ShellFixture.Find<CheckedListBox>(wizard, "lstBerichte").Items.Cast<string>());
            }));
            // none chosen: a message, the wizard stays
            IAsyncResult finishing = shell.Start(() => ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick());
            Form message = shell.WaitForNewForm(finishing, wizard);
            shell.OnUi(() => message.Close());
            shell.Finish(finishing);
            // The wizard is still shown after the refusal, so the same form can be used again
            // below.
            Assert.True(shell.OnUi(() => wizard.Visible));

            // The working copy is deleted before Finish, so the content read at the end can only
            // have come back from the file store.
            File.Delete(Path.Combine(folder, "UReport", "Bestand2052.docx"));
            shell.Finish(shell.Start(() =>
            {
                CheckedListBox reports = ShellFixture.Find<CheckedListBox>(wizard, "lstBerichte");
                reports.SetItemChecked(reports.Items.IndexOf("Bestand2052"), true);
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            }));
            shell.Finish(running);

            // With exactly one report checked, Finish passes and the return code is "1".
            Assert.Equal("1", shell.OnUi(() => item.State["Torderel.Raltevan.ApplicationComponents.Anse.UrepWizardReturnCode"]));
            // the stored report is back in the working folder for its layout
            Assert.Equal("stored report", File.ReadAllText(Path.Combine(folder, "UReport", "Bestand2052.docx")));
        }
    }
}
