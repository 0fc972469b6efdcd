/*
 * Drives the XBRL export wizard end to end. The test builds a fresh accounting data folder with
 * two fiscal years of bookings and registers matching periods through the period service. It then
 * clicks through the wizard pages and reads the written instance document. The wizard's Run call
 * and the page clicks are both started asynchronously through the shared shell, and both must be
 * finished before the file is read. The assertions tie each booking to an income statement fact
 * and its period context.
 */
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
    /// <summary>The XBRL export wizard, run by its id.</summary>
    [Collection("Shell")]
    public class XbrlWizardTests
    {
        /// <summary>
        /// Shared by every test of the Shell collection; xUnit does not run tests of one collection
        /// in parallel with each other.
        /// </summary>
        private readonly ShellFixture shell;

        public XbrlWizardTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void XbrlExportWritesTheIncomeStatementOfTheNewestPeriodAndTheYearBefore()
        {
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            // Deleted first so that bookings left by an earlier run cannot add to the sums checked
            // below.
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(irw);
            accounting.Wirtschaftsjahr("2098", new DateTime(2098, 1, 1), new DateTime(2098, 12, 31), 4);
            accounting.Wirtschaftsjahr("2099", new DateTime(2099, 1, 1), new DateTime(2099, 12, 31), 4);
            // Only 2099 has expense bookings. The assertions expect 200000 on 8400 as net sales,
            // 80000 on 3400 as material services, 50000 on 4120 as staff and 0.00 for other cost;
            // 150000 is the 2098 net sales.
            accounting.Buchung("2098", "8400", new DateTime(2098, 3, 31), "1", "EUR", "1200", 150000m, "H", "DE");
            accounting.Buchung("2099", "8400", new DateTime(2099, 3, 31), "1", "EUR", "1200", 200000m, "H", "DE");
            accounting.Buchung("2099", "3400", new DateTime(2099, 4, 30), "2", "EUR", "1200", 80000m, "S", "DE");
            accounting.Buchung("2099", "4120", new DateTime(2099, 5, 31), "3", "EUR", "1200", 50000m, "S", "DE");
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            // A nonzero result fails the test here rather than later in the wizard.
            Assert.Equal(0, periods.CreatePeriodInWinPart(20980101, 20981231, 101, 0, "Ist 2098", 1));
            Assert.Equal(0, periods.CreatePeriodInWinPart(20990101, 20991231, 101, 0, "Ist 2099", 1));
            string target = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xbrl-export");
            if (Directory.Exists(target)) Directory.Delete(target, true);
            Directory.CreateDirectory(target);

            var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlWizardWorkItem");
            IAsyncResult running = shell.Start(() => item.Run());
            Form wizard = shell.WaitForFormWith("lstSteps", running);
            // started, not invoked: a message box of a refused step must fail the test, not hang it
            IAsyncResult steps = shell.Start(() =>
            {
                Button next = ShellFixture.Find<Button>(wizard, "btnNext");
                next.PerformClick();
                // One previous year makes the export hold the 2098 context beside the newest 2099
                // one.
                ShellFixture.Find<NumericUpDown>(wizard, "numVorjahre").Value = 1;
                next.PerformClick();   // writes the instance and the data-control page
                next.PerformClick();   // checks the instance
                ShellFixture.Find<RadioButton>(wizard, "rbEigenerOrdner").Checked = true;
                ShellFixture.Find<TextBox>(wizard, "txtPfad").Text = target;
                ShellFixture.Find<TextBox>(wizard, "txtDateiname").Text = "export";
                ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
            });
            // The clicks are waited for before Run, because the last click, on the Finish button,
            // is what ends the wizard that Run shows.
            shell.Finish(steps);
            shell.Finish(running);

            XDocument instance = XDocument.Load(Path.Combine(target, "export.xml"));
            XNamespace gaap = "http://www.xbrl.de/taxonomies/de-gaap-ci-2020-04-01";
            // Single fails the test if a fact is missing or repeated for the context. The text is
            // compared, so the two decimals are part of the check. Context ids join P, the start
            // and the end, e.g. P20990101_20991231.
            string Fact(string element, string context) => instance.Root.Elements(gaap + element).Single(e => (string)e.Attribute("contextRef") == context).Value;
            Assert.Equal("200000.00", Fact("is.netIncome.regular.operatingTC.grossTradingProfit.totalOutput.netSales", "P20990101_20991231"));
            Assert.Equal("80000.00", Fact("is.netIncome.regular.operatingTC.grossTradingProfit.materialServices", "P20990101_20991231"));
            Assert.Equal("50000.00", Fact("is.netIncome.regular.operatingTC.staff", "P20990101_20991231"));
            Assert.Equal("0.00", Fact("is.netIncome.regular.operatingTC.otherCost", "P20990101_20991231"));
            Assert.Equal("150000.00", Fact("is.netIncome.regular.operatingTC.grossTradingProfit.totalOutput.netSales", "P20980101_20981231"));
        }
    }
}
