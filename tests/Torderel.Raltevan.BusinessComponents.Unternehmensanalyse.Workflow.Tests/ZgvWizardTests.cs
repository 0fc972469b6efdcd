/*
 * Drives the Zgv wizard, which turns annual figures into an XBRL file and uploads it to a data
 * centre, and also checks its second page's validation. The main test prepares periods and a case
 * and starts a local data-centre server. It fills the wizard pages in one asynchronously started
 * block and reads the data view. It then finishes and closes the data centre's message, and checks
 * the written file, the received order and the dialog data stored through the wizard service. The
 * two page tests feed a data set from that service straight into the page work item and count the
 * problems that Validate reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Stubs.Rechenzentrum;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The Zgv wizard (annual figures as XBRL to a rating group's data centre), run by its id. Years 2060-2064.</summary>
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
        public void ZgvWizardSendsTheXbrlFileOfTheChosenYearsToTheDataCentreAndKeepsTheDialogData()
        {
            WizardYears.PlanPeriods(shell);
            // the upload names the case's client: a case must be there
            var cases = shell.OnUi(() => shell.Root.Services.Get<IFallNeuDataService>());
            shell.OnUi(() => cases.ResultsToWin(2063, 62063, 1, "Zgv Muster GmbH"));
            string orders = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rz-test-orders-zgv");
            // Cleared so that order 1, read below, is the one this run sends.
            if (Directory.Exists(orders)) Directory.Delete(orders, true);

            // The server is disposed at the end of this block, so the order and its data are read
            // inside it.
            using (var dataCentre = new RechenzentrumServer(18795, orders))
            {
                dataCentre.Start();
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
                    // Index 3 comes back after the run as (short)3 in the member table.
                    ShellFixture.Find<ComboBox>(wizard, "cmbVerbund").SelectedIndex = 3;
                    next.PerformClick();
                    ComboBox period = ShellFixture.Find<ComboBox>(wizard, "cmbZeitraum");
                    // Picks the entry whose text ends in Plan 2063, the newest period. If none
                    // matches, FindIndex gives -1 and the combo box is left without a selection.
                    period.SelectedIndex = period.Items.Cast<object>().Select(p => p.ToString()).ToList().FindIndex(p => p.EndsWith("Plan 2063", StringComparison.Ordinal));
                    // With one previous year the file holds 2062 beside 2063.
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
                // The view shows amounts in German format: 120000 appears as 120.000,00, while the
                // XML below holds 120000.00.
                Assert.Contains("120.000,00", view);

                IAsyncResult finish = shell.Start(() => ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick());
                Form message = shell.WaitForNewForm(finish, wizard);   // the data centre's receipt (01104)
                // Closing the message lets the started click end; only then are the click and Run
                // finished.
                shell.OnUi(() => message.Close());
                shell.Finish(finish);
                shell.Finish(running);

                // The file name joins the member number without its hyphen (M-4711 becomes M4711)
                // with the end date of the newest period, 20631231.
                string xml = Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Zgv", "Zgv_M4711_20631231.xml");
                XDocument instance = XDocument.Load(xml);
                XNamespace gaap = "http://www.xbrl.de/taxonomies/de-gaap-ci-2020-04-01";
                string Fact(string element, string context) => instance.Root.Elements(gaap + element).Single(e => (string)e.Attribute("contextRef") == context).Value;
                // The figures come from the plan data set up for 2062 and 2063; the 2062 fact is
                // there because of the one previous year.
                Assert.Equal("120000.00", Fact("is.netIncome.regular.operatingTC.grossTradingProfit.totalOutput.netSales", "P20630101_20631231"));
                Assert.Equal("30000.00", Fact("is.netIncome.regular.operatingTC.staff", "P20630101_20631231"));
                Assert.Equal("90000.00", Fact("is.netIncome.regular.operatingTC.grossTradingProfit.totalOutput.netSales", "P20620101_20621231"));

                // the order: "JA" + MMyyyy of the newest period, the group's rating program, the advisor, the file
                IList<string> order = dataCentre.ReadOrder(1);
                // A period end of 31.12.2063 gives 12 and 2063.
                Assert.Equal("JA122063", order[0]);
                Assert.Equal("000JA12206301000003T", order[1]);
                Assert.Contains("Title=ELRATOR-Rating", order);
                Assert.Contains("Berater=29456", order);
                Assert.Contains("Year=2063", order);
                Assert.Contains("File=Zgv_M4711_20631231.xml", order);
                // The uploaded bytes must equal the written file exactly.
                Assert.Equal(File.ReadAllBytes(xml), dataCentre.ReadOrderData(1));
            }

            // the dialog data come back on the next start
            var service = shell.OnUi(() => shell.Root.Services.Get<IWizardZgvService>());
            // InitValues is called before GetValuesForWizardPages, so the values checked are those
            // the run stored.
            var data = shell.OnUi(() => { service.InitValues(); return service.GetValuesForWizardPages(); });
            Assert.Equal("Zgv Muster GmbH", data.Tables[1].Rows[0][4]);
            Assert.Equal("M-4711", data.Tables[2].Rows[0][0]);
            // The group is stored as a short, so it must be compared as (short)3 and not as an
            // int.
            Assert.Equal((short)3, data.Tables[2].Rows[0][1]);
            Assert.Equal("Kanzlei Beispiel", data.Tables[3].Rows[0][1]);
            // and the upload is kept with the case: the years sent, the file, the group and member
            Assert.Equal(new object[] { "20620101", "20631231", Path.Combine(ShellFixture.DataFolder, "Ausgabe", "Zgv", "Zgv_M4711_20631231.xml"), "ELRATOR", "M-4711" },
                data.Tables[4].Rows[0].ItemArray.Take(5).ToArray());
        }

        /// <summary>Page 2 lets nobody on without a rating group (1..5) and with a postcode starting "00": one problem each.</summary>
        [Fact]
        public void CompanyPageCountsAMissingGroupAndAWrongPostcode()
        {
            var service = shell.OnUi(() => shell.Root.Services.Get<IWizardZgvService>());
            var data = shell.OnUi(() => { service.InitValues(); return service.GetValuesForWizardPages(); });
            data.Tables[1].Rows[0][4] = "Zgv Muster GmbH";
            data.Tables[1].Rows[0][5] = "Nürnberg";
            data.Tables[1].Rows[0][6] = "00402";
            data.Tables[2].Rows[0][0] = "M-4711";
            data.Tables[2].Rows[0][1] = (short)0;
            var page = shell.GetWorkItem<ZgvPage2WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvPage2WorkItem");
            page.DataSetValues = data;
            // the problems are listed in one message
            int problems = -1;
            // Started asynchronously because Validate shows the problem list as a message form and
            // would block. The problems variable is set by the lambda and read only after Finish.
            IAsyncResult validating = shell.Start(() => problems = page.Validate());
            Form list = shell.WaitForNewForm(validating);
            string text = shell.MessageText(list);
            shell.OnUi(() => list.Close());
            shell.Finish(validating);
            // Two problems, the postcode and the group, are reported in one message form.
            Assert.Equal(2, problems);
            Assert.Contains("Bitte geben Sie den Verbund an.", text);

            data.Tables[1].Rows[0][6] = "90402";
            // 5 is the upper end of the accepted range. With both values corrected, Validate
            // returns 0 and is called directly, since no message is expected.
            data.Tables[2].Rows[0][1] = (short)5;
            Assert.Equal(0, shell.OnUi(() => page.Validate()));
        }

        /// <summary>An empty group cell on page 2 counts as a missing group (one problem), not as an error of the check.</summary>
        [Fact]
        public void CompanyPageCountsAnEmptyGroupAsMissing()
        {
            var service = shell.OnUi(() => shell.Root.Services.Get<IWizardZgvService>());
            var data = shell.OnUi(() => { service.InitValues(); return service.GetValuesForWizardPages(); });
            data.Tables[1].Rows[0][4] = "Zgv Muster GmbH";
            data.Tables[1].Rows[0][5] = "Nürnberg";
            data.Tables[1].Rows[0][6] = "90402";
            data.Tables[2].Rows[0][0] = "M-4711";
            // DBNull.Value stands for the empty cell. All other fields are valid, so the group is
            // the only problem.
            data.Tables[2].Rows[0][1] = DBNull.Value;
            var page = shell.GetWorkItem<ZgvPage2WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvPage2WorkItem");
            page.DataSetValues = data;
            int problems = -1;
            IAsyncResult validating = shell.Start(() => problems = page.Validate());
            Form list = shell.WaitForNewForm(validating);
            string text = shell.MessageText(list);
            shell.OnUi(() => list.Close());
            shell.Finish(validating);
            Assert.Equal(1, problems);
            Assert.Contains("Bitte geben Sie den Verbund an.", text);
        }
    }
}
