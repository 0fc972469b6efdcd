using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>Job 2: the Zgv wizard (annual figures as XBRL to a rating group's data centre), run by its id. Years 2060-2064.</summary>
    [Collection("Shell")]
    public class ZgvWizardTests
    {
        private const string Id = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvWizardWorkItem";
        private readonly ShellFixture shell;

        public ZgvWizardTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void ZgvWizardWritesTheXbrlFileOfTheChosenYearsAndKeepsTheDialogData()
        {
            WizardYears.PlanPeriods(shell);
            var item = shell.GetWorkItem<WorkItem>(Id);
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            IAsyncResult steps = shell.Start(() =>
            {
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                next.PerformClick();
                ShellFixture.Find<TextBox>(wizard, "txtFirmenname").Text = "Zgv Muster GmbH";
                ShellFixture.Find<TextBox>(wizard, "txtOrt").Text = "Nürnberg";
                ShellFixture.Find<TextBox>(wizard, "txtPlz").Text = "90402";
                ShellFixture.Find<TextBox>(wizard, "txtMitgliedsnummer").Text = "M-4711";
                ShellFixture.Find<ComboBox>(wizard, "cmbVerbund").SelectedIndex = 3;
                next.PerformClick();
                ComboBox period = ShellFixture.Find<ComboBox>(wizard, "cmbZeitraum");
                period.SelectedIndex = period.Items.Cast<object>().Select(p => p.ToString()).ToList().FindIndex(p => p.EndsWith("Plan 2063", StringComparison.Ordinal));
                ShellFixture.Find<NumericUpDown>(wizard, "numVorjahre").Value = 1;
                next.PerformClick();
                ShellFixture.Find<RadioButton>(wizard, "rbBetreuerDaten").Checked = true;
                ShellFixture.Find<TextBox>(wizard, "txtBeraternummer").Text = "29456";
                ShellFixture.Find<TextBox>(wizard, "txtKanzleiname").Text = "Kanzlei Beispiel";
                ShellFixture.Find<TextBox>(wizard, "txtKanzleiStrasse").Text = "Hauptstraße 1";
                ShellFixture.Find<TextBox>(wizard, "txtKanzleiOrt").Text = "Fürth";
                ShellFixture.Find<TextBox>(wizard, "txtKanzleiPlz").Text = "90762";
                next.PerformClick();   // writes the XBRL file and its data view
            });
            shell.Finish(steps);
            string view = shell.OnUi(() => ShellFixture.Find<TextBox>(wizard, "txtDatenansicht").Text);
            Assert.Contains("120.000,00", view);

            IAsyncResult finish = shell.Start(() => ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick());
            Form message = shell.WaitForNewForm(finish, wizard);
            shell.OnUi(() => message.Close());
            shell.Finish(finish);
            shell.Finish(running);

            string xml = Directory.GetFiles(Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Zgv"), "Zgv_M4711_20631231.xml").Single();
            XDocument instance = XDocument.Load(xml);
            XNamespace gaap = "http://www.xbrl.de/taxonomies/de-gaap-ci-2020-04-01";
            string Fact(string element, string context) => instance.Root.Elements(gaap + element).Single(e => (string)e.Attribute("contextRef") == context).Value;
            Assert.Equal("120000.00", Fact("is.netIncome.regular.operatingTC.grossTradingProfit.totalOutput.netSales", "P20630101_20631231"));
            Assert.Equal("30000.00", Fact("is.netIncome.regular.operatingTC.staff", "P20630101_20631231"));
            Assert.Equal("90000.00", Fact("is.netIncome.regular.operatingTC.grossTradingProfit.totalOutput.netSales", "P20620101_20621231"));

            // the dialog data come back on the next start
            var service = shell.OnUi(() => shell.Root.Services.Get<IWizardZgvService>());
            var data = shell.OnUi(() => { service.InitValues(); return service.GetValuesForWizardPages(); });
            Assert.Equal("Zgv Muster GmbH", data.Tables[1].Rows[0][4]);
            Assert.Equal("M-4711", data.Tables[2].Rows[0][0]);
            Assert.Equal((short)3, data.Tables[2].Rows[0][1]);
            Assert.Equal("Kanzlei Beispiel", data.Tables[3].Rows[0][1]);
        }
    }
}
