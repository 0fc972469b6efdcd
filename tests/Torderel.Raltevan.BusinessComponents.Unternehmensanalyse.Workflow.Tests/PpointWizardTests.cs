using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The PowerPoint wizard (industry report as a presentation), run by its id. Years 2060-2064, plan periods.</summary>
    [Collection("Shell")]
    public class PpointWizardTests
    {
        private const string Id = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointWizardWorkItem";
        private readonly ShellFixture shell;

        public PpointWizardTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        private static List<string> Slides(string file)
        {
            using (PresentationDocument presentation = PresentationDocument.Open(file, false))
            {
                // a package a presentation program opens
                Assert.Empty(new DocumentFormat.OpenXml.Validation.OpenXmlValidator().Validate(presentation).Select(error => error.Description));
                PresentationPart part = presentation.PresentationPart;
                return part.Presentation.SlideIdList.Elements<DocumentFormat.OpenXml.Presentation.SlideId>()
                    .Select(id => (SlidePart)part.GetPartById(id.RelationshipId))
                    .Select(slide => string.Join("\n", slide.Slide.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Select(p => p.InnerText)))
                    .ToList();
            }
        }

        /// <summary>
        /// Runs the wizard for a new report of 2063 and the year before; the employees on page 4 as shown, then as entered.
        /// Given a presentation's name, the HGB single-company report under that name (on the HGB page).
        /// </summary>
        private List<decimal> NewReport(string name, decimal employees, out string code, string hgb = null)
        {
            WizardYears.PlanPeriods(shell);
            var shown = new List<decimal>();
            var item = shell.GetWorkItem<WorkItem>(Id);
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            IAsyncResult steps = shell.Start(() =>
            {
                Button next = ChooseYears(wizard, name, hgb != null);
                for (int i = 0; i < 5; i++)
                {
                    NumericUpDown count = ShellFixture.Find<NumericUpDown>(wizard, "numMitarbeiter" + i);
                    if (!count.Enabled) continue;
                    shown.Add(count.Value);
                    count.Value = employees;
                }
                if (hgb != null)
                {
                    next.PerformClick();
                    ShellFixture.Find<TextBox>(wizard, "txtPraesentation").Text = hgb;
                }
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            });
            if (hgb != null)
            {
                // the HGB presentation is then opened by the system's program for it; Mono has none: the wizard's message
                Form message = shell.WaitForNewForm(steps, wizard);
                Assert.StartsWith("Bei der HGB-Präsentation ist ein Fehler aufgetreten.", shell.MessageText(message));
                shell.OnUi(() => message.Close());
            }
            shell.Finish(steps);
            shell.Finish(running);
            code = shell.OnUi(() => item.State[ReturnCode] as string);
            return shown;
        }

        /// <summary>Pages 1 to 3 of a new report of 2063 and the year before; on the UI thread. Returns the wizard's "next" button.</summary>
        private static Button ChooseYears(Form wizard, string name, bool hgb)
        {
            ShellFixture.Find<RadioButton>(wizard, "rbNeuerBericht").Checked = true;
            ShellFixture.Find<RadioButton>(wizard, "rbHgbEinzelunternehmen").Checked = hgb;
            Button next = ShellFixture.Find<Button>(wizard, "btnNext");
            next.PerformClick();
            ComboBox period = ShellFixture.Find<ComboBox>(wizard, "cmbZeitraum");
            period.SelectedIndex = period.Items.Cast<object>().Select(p => p.ToString()).ToList().FindIndex(p => p.EndsWith("Plan 2063", StringComparison.Ordinal));
            ShellFixture.Find<NumericUpDown>(wizard, "numVorjahre").Value = 1;
            ShellFixture.Find<TextBox>(wizard, "txtBerichtname").Text = name;
            next.PerformClick();   // fills the years of the employee rows
            return next;
        }

        private const string ReturnCode = "Torderel.Raltevan.ApplicationComponents.Anse.PowerPointWizardReturnCode";

        [Fact]
        public void NewReportWritesThePresentationOfTheChosenYearsWithTheEmployees()
        {
            string name = "Bericht2063_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            NewReport(name, 10, out string code);

            List<string> slides = Slides(Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Praesentationen", name + ".pptx"));
            Assert.Equal(3, slides.Count);
            Assert.Contains("Zeiträume: 01.01.2063 - 31.12.2063, 01.01.2062 - 31.12.2062", slides[0]);
            Assert.Contains("Umsatzerlöse: 2063 120.000,00 EUR | 2062 90.000,00 EUR", slides[1]);
            Assert.Contains("Personalaufwand: 2063 30.000,00 EUR | 2062 0,00 EUR", slides[1]);
            Assert.Contains("2063: 10 Mitarbeiter, Umsatz je Mitarbeiter 12.000,00 EUR", slides[2]);
            // kept in the file store: the wizard read it back and hands over "Open XML;reference"
            Assert.Matches("^1;[1-9][0-9]*$", code);
        }

        /// <summary>
        /// The HGB single-company report: the template is copied under the name given on the HGB page and that presentation is
        /// taken; where no program opens it, the wizard says so (00166) and the shell goes on.
        /// </summary>
        [Fact]
        public void HgbPresentationIsTakenUnderTheNameGiven()
        {
            string name = "HGB2063_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string copy = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name + ".pptx");
            try
            {
                NewReport("Branchenbericht2063", 10, out string code, name);
                Assert.True(File.Exists(copy), copy);
                Assert.Equal(string.Empty, code);
            }
            finally
            {
                File.Delete(copy);
            }
        }

        /// <summary>The employees entered for the years are kept and offered again on the next report.</summary>
        [Fact]
        public void EmployeesEnteredAreOfferedOnTheNextReport()
        {
            NewReport("Mitarbeiter_" + Guid.NewGuid().ToString("N").Substring(0, 6), 7.5m, out string _);
            List<decimal> shown = NewReport("Mitarbeiter_" + Guid.NewGuid().ToString("N").Substring(0, 6), 8m, out string _);
            // the industry report takes the employees of all its years but the oldest (its base year)
            Assert.Equal(new[] { 7.5m }, shown);
        }

        /// <summary>Page 4 refuses a year without employees and names it by its year (00115).</summary>
        [Fact]
        public void YearWithoutEmployeesIsNamed()
        {
            WizardYears.PlanPeriods(shell);
            var item = shell.GetWorkItem<WorkItem>(Id);
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            shell.Finish(shell.Start(() =>
            {
                ChooseYears(wizard, "OhneMitarbeiter", false);
                for (int i = 0; i < 5; i++)
                {
                    ShellFixture.Find<NumericUpDown>(wizard, "numMitarbeiter" + i).Value = 0;
                }
            }));
            IAsyncResult refused = shell.Start(() => ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick());
            Form message = shell.WaitForNewForm(refused, wizard);
            string text = shell.MessageText(message);
            shell.OnUi(() => message.Close());
            shell.Finish(refused);

            shell.CancelWizard(wizard, running);
            Assert.Contains("Die Angaben zu den Mitarbeitern sind fehlerhaft.\n2063", text);
        }

        /// <summary>A stored report chosen on page 2 comes back from the file store as it is (the start clears the working folder).</summary>
        [Fact]
        public void StoredReportIsTakenFromTheFileStore()
        {
            string name = "Gespeichert2063_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            NewReport(name, 10, out string stored);
            string file = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Praesentationen", name + ".pptx");

            var item = shell.GetWorkItem<WorkItem>(Id);
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            Assert.False(File.Exists(file));
            IAsyncResult steps = shell.Start(() =>
            {
                ShellFixture.Find<RadioButton>(wizard, "rbVorhandenerBericht").Checked = true;
                ShellFixture.Find<Button>(wizard, "btnNext").PerformClick();
                CheckedListBox reports = ShellFixture.Find<CheckedListBox>(wizard, "clbBerichte");
                reports.SetItemChecked(reports.Items.IndexOf(name + ".pptx"), true);
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            });
            shell.Finish(steps);
            shell.Finish(running);

            Assert.Equal(stored, shell.OnUi(() => item.State[ReturnCode] as string));
            Assert.Equal(3, Slides(file).Count);
        }
    }
}
