/*
 * Exercises the KPI cockpit end to end. It seeds a fresh stub accounting store with two fiscal
 * years of postings, registers matching periods through the period service, runs the cockpit work
 * item and reads its KPI grid. It then exports to Word and PDF and checks the files written. Grid
 * access goes through the shell fixture's UI-thread calls. Each export runs as a started operation
 * that the test drives to completion by closing message boxes or filling in the save dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The KPI cockpit, run by its id, on the periods of the case store and the accounting's postings.</summary>
    [Collection("Shell")]
    public class CockpitTests
    {
        /// <summary>
        /// The fixture shared by the "Shell" collection; xUnit runs tests of one collection one
        /// after another, so they don't compete for the same forms and data folders.
        /// </summary>
        private readonly ShellFixture shell;

        public CockpitTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void CockpitShowsTheKpisOfTheStoredPeriodsAndHandsThemToWordAndPdf()
        {
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            // The accounting folder is removed first so postings from an earlier run don't add to
            // this run's totals.
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(irw);
            accounting.Wirtschaftsjahr("2020", new DateTime(2020, 1, 1), new DateTime(2020, 12, 31), 4);
            accounting.Wirtschaftsjahr("2021", new DateTime(2021, 1, 1), new DateTime(2021, 12, 31), 4);
            // turnover (8400), material (3400), personnel (4120), rent (4210)
            accounting.Buchung("2020", "8400", new DateTime(2020, 3, 31), "1", "EUR", "1200", 100000m, "H", "DE");
            accounting.Buchung("2020", "3400", new DateTime(2020, 4, 30), "2", "EUR", "1200", 40000m, "S", "DE");
            accounting.Buchung("2021", "8400", new DateTime(2021, 3, 31), "1", "EUR", "1200", 120000m, "H", "DE");
            accounting.Buchung("2021", "3400", new DateTime(2021, 4, 30), "2", "EUR", "1200", 54000m, "S", "DE");
            accounting.Buchung("2021", "4120", new DateTime(2021, 5, 31), "3", "EUR", "1200", 30000m, "S", "DE");
            accounting.Buchung("2021", "4210", new DateTime(2021, 6, 30), "4", "EUR", "1200", 12000m, "S", "DE");
            // Periods are created for both years because the year-over-year KPI for 2021 needs the
            // 2020 turnover.
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            periods.CreatePeriodInWinPart(20200101, 20201231, 101, 0, "Ist 2020", 1);
            periods.CreatePeriodInWinPart(20210101, 20211231, 101, 0, "Ist 2021", 1);

            var item = shell.GetWorkItem<AnseCockPitWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AnseCockPitWorkItem");
            shell.OnUi(() => item.Run());

            DataGridView grid = shell.OnUi(() => System.Windows.Forms.Application.OpenForms.Cast<Form>()
                .SelectMany(form => form.Controls.Find("gridKennzahlen", true)).OfType<DataGridView>().Single());
            // Finds the row whose first cell is the KPI name and reads its cell in the column
            // keyed WJ20210101, the 2021 period; Single fails if the name appears zero or several
            // times.
            string Value(string kpi) => shell.OnUi(() => (string)grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells[0].Value == kpi).Cells["WJ20210101"].Value);
            // The 2021 values work out as follows: gross margin is (120000 − 54000) / 120000 = 55
            // %, and operating result is 120000 − 54000 − 30000 − 12000 = 24000. Return on sales
            // is 24000 / 120000 = 20 %, and turnover change is (120000 − 100000) / 100000 = 20 %.
            // All four are compared as strings with comma decimals and dot thousands separators.
            Assert.Equal("55,00", Value("Rohertragsquote %"));
            Assert.Equal("24.000,00", Value("Betriebsergebnis"));
            Assert.Equal("20,00", Value("Umsatzrendite %"));
            Assert.Equal("20,00", Value("Umsatzveränderung zum Vorjahr %"));

            // Word: the document is written into the output folder, then opened by the system's program for it (a
            // message tells where there is none, e.g. without a desktop).
            string docx = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Analysecockpit_" + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + ".docx");
            // The export is started rather than called directly, so the test thread stays free to
            // close the message boxes it raises.
            IAsyncResult word = shell.Start(() => item.CockpitToWord());
            CloseMessagesUntilDone(word);
            Assert.True(File.Exists(docx), docx);
            // The document is opened read-only; its body's combined text must hold both a KPI name
            // and the operating result shown in the grid.
            using (WordprocessingDocument document = WordprocessingDocument.Open(docx, false))
            {
                string text = document.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("Umsatzrendite %", text);
                Assert.Contains("24.000,00", text);
            }

            // PDF: through the PDF server (its stand-in) with the view's profile (51), into the file chosen in the save dialog
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-pdfprofiles.xml"), "<Profiles><Profile Id=\"51\" Name=\"Standard\" Tool=\"1\" /></Profiles>");
            // A GUID-named temp file keeps repeated runs apart, and no leftover file can make the
            // existence check pass.
            string pdf = Path.Combine(Path.GetTempPath(), "Analysecockpit_" + Guid.NewGuid().ToString("N") + ".pdf");
            IAsyncResult running = shell.Start(() => item.CockpitToPdf());
            try
            {
                // Mono's save dialog: the file name box and the Save button
                Form dialog = shell.WaitForForm("DialogForm", running);
                shell.OnUi(() =>
                {
                    // The exact-type match skips classes derived from ComboBox, and the DropDown
                    // style selects the editable box that takes the file name.
                    AllControls(dialog).OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = pdf;
                    AllControls(dialog).OfType<Button>().First(button => button.Text == "Save").PerformClick();
                });
            }
            finally
            {
                // Placed in finally so remaining modal forms are closed and the operation is
                // finished even when the dialog can't be found or filled.
                CloseMessagesUntilDone(running);
            }

            Assert.True(File.Exists(pdf), pdf);
            // Code page 1252 maps each byte to one character, so literal text in the PDF can be
            // searched as a string; the file is deleted before the assertions so a failure leaves
            // nothing behind.
            string written = System.Text.Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(pdf));
            File.Delete(pdf);
            Assert.StartsWith("%PDF-", written);
            // A PDF string literal starts with an opening parenthesis, so this matches the KPI
            // name written as text.
            Assert.Contains("(Betriebsergebnis", written);
            Assert.Contains("24.000,00", written);
        }

        /// <summary>
        /// Walks the tree depth first, yielding each control before its descendants, so controls
        /// nested in panels of the dialog are found too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in AllControls(child)) yield return inner;
            }
        }

        private void CloseMessagesUntilDone(IAsyncResult running)
        {
            // Polls for at most 30 seconds; every 200 milliseconds it closes each visible modal
            // form on the UI thread, copying the list first because closing forms changes
            // OpenForms.
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (!running.IsCompleted && DateTime.UtcNow < end)
            {
                shell.OnUi(() =>
                {
                    foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        form.Close();
                    }
                });
                Thread.Sleep(200);
            }

            // Reached when the operation has completed or when the 30 seconds are up; Finish is
            // called in both cases.
            shell.Finish(running);
        }
    }
}
