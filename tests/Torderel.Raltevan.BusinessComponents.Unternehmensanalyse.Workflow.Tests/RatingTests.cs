/*
 * Drives the rating report wizard end to end through the shared shell fixture. Each test seeds
 * accounting data and case-store periods first. The wizard's work item then runs on its own while
 * the test clicks through its pages on the UI thread. A local data-centre server takes the upload,
 * and the test reads the order and its data back from it. A second test seeds fiscal-year periods
 * and checks that the refusal message names the year without employees. Every period created here
 * is keyed into its own period set, so RemoveOwnPeriods can delete exactly those rows from the
 * shared case-store file in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Stubs.Rechenzentrum;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The rating report wizard with its upload to the data centre, run by its id.</summary>
    [Collection("Shell")]
    public class RatingTests
    {
        /// <summary>The period set (balance sheet form) of this file's periods.</summary>
        private const int Set = 55;
        /// <summary>
        /// The fixture is shared with every class of the "Shell" collection, and xUnit runs that
        /// collection's tests one after another, so the case store and the open forms carry over
        /// from test to test.
        /// </summary>
        private readonly ShellFixture shell;

        public RatingTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        /// <summary>The report and the entries (the self-assessment of page 8 among them) are kept for the next report.</summary>
        [Fact]
        public void RatingReportWizardUploadsTheTakenYearsToTheDataCentreAndKeepsTheReport()
        {
            string irw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-irw");
            // The folder is cleared before the accounting data are built, so they hold only the
            // years and bookings made here.
            if (Directory.Exists(irw)) Directory.Delete(irw, true);
            var accounting = new Torderel.Stubs.IRW.IrwDatenbestand(irw);
            foreach (int year in new[] { 2055, 2056, 2057 })
            {
                accounting.Wirtschaftsjahr(year.ToString(), new DateTime(year, 1, 1), new DateTime(year, 12, 31), 4);
            }
            // Turnover is booked on account 8400: 300000 in 2056 and 350000 in 2057. The uploaded
            // instance is later expected to carry both as "300000.00" and "350000.00".
            accounting.Buchung("2056", "8400", new DateTime(2056, 3, 31), "1", "EUR", "1200", 300000m, "H", "DE");
            accounting.Buchung("2057", "8400", new DateTime(2057, 3, 31), "1", "EUR", "1200", 350000m, "H", "DE");
            // Services are fetched through OnUi, so the lookup runs on the UI thread.
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            foreach (int year in new[] { 2055, 2056, 2057 })
            {
                // For 2055 this creates 20550101 to 20551231 under key (55 << 16) + 101 = 3604581.
                periods.CreatePeriodInWinPart(year * 10000 + 101, year * 10000 + 1231, (Set << 16) + 101, 0, "Ist " + year, 1);
            }
            // the office's advisor number, as the office data of the Zgv wizard keep it
            Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business.AnseCaseStore.Change(store =>
            {
                // Rows.Find goes through the table's primary key; when the setting is missing, the
                // row is added first. The value then reaches the order as "Berater=29457".
                System.Data.DataTable settings = store.Tables["Einstellungen"];
                (settings.Rows.Find("Zgv.Kanzlei.Beraternummer") ?? settings.Rows.Add("Zgv.Kanzlei.Beraternummer", null))["Wert"] = "29457";
                return 0;
            });
            try
            {
                // The periods are removed in the finally block even when an assertion fails, so
                // later tests never see these newer years.
                RunWizard();
            }
            finally
            {
                RemoveOwnPeriods();
            }
        }

        private void RunWizard()
        {

            // The order folder is emptied, so ReadOrder(1) reads the order of this run and not one
            // left over from an earlier run.
            string orders = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rz-test-orders");
            if (Directory.Exists(orders)) Directory.Delete(orders, true);
            // The using block disposes the server only after the order assertions, because the
            // server must stay readable until then.
            using (var dataCentre = new RechenzentrumServer(18795, orders))
            {
                dataCentre.Start();
                var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepWizardWorkItem");
                // Run is started without waiting because the wizard stays open while Run is still
                // going; shell.Finish(running) waits for it after btnFinish.
                IAsyncResult running = shell.Start(() => item.Run());
                Form wizard = shell.WaitForFormWith("lstSteps", running);
                // The Next button is looked up once and reused in every later step.
                Button next = shell.OnUi(() => ShellFixture.Find<Button>(wizard, "btnNext"));

                // a new report; the balance sheet form of the periods and the last two years; postcode, branch, employees
                Steps(() =>
                {
                    ShellFixture.Find<RadioButton>(wizard, "rbNeu").Checked = true;
                    next.PerformClick();
                    ShellFixture.Find<NumericUpDown>(wizard, "numBilanzform").Value = Set;
                    ShellFixture.Find<NumericUpDown>(wizard, "numLetzterIndex").Value = 1;
                    next.PerformClick();
                    ShellFixture.Find<TextBox>(wizard, "txtPlz").Text = "80331";
                    ShellFixture.Find<TextBox>(wizard, "txtBranche").Text = "47.11";
                    DataGridView years = ShellFixture.Find<DataGridView>(wizard, "gridMitarbeiter");
                    // Row 0 is 2057 and row 1 is 2056, as the preview asserts: 12 employees for
                    // 2057 and 10 for 2056.
                    years.Rows[0].Cells["Mitarbeiter"].Value = 12m;
                    years.Rows[1].Cells["Mitarbeiter"].Value = 10m;
                    next.PerformClick();   // branch information
                    ShellFixture.Find<CheckBox>(wizard, "chkDatenvorschau").Checked = true;
                    next.PerformClick();   // the data preview of the taken years
                });
                // The preview is read only after Steps has returned, so the page showing it is
                // already on.
                string preview = shell.OnUi(() => ShellFixture.Find<TextBox>(wizard, "txtVorschau").Text);
                Assert.Contains("01.01.2057 - 31.12.2057: 12 Mitarbeiter", preview);
                Assert.Contains("01.01.2056 - 31.12.2056: 10 Mitarbeiter", preview);

                Steps(() =>
                {
                    next.PerformClick();
                    ShellFixture.Find<CheckBox>(wizard, "chkVertrag").Checked = true;
                });
                // on to the self-assessment: the upload, its receipt shown in a message
                IAsyncResult upload = shell.Start(() => next.PerformClick());
                Form receipt = shell.WaitForNewForm(upload, wizard);
                shell.OnUi(() => receipt.Close());
                shell.Finish(upload);
                // Controls.Find with searchAllChildren set to true checks that the self-assessment
                // box exists anywhere in the wizard, which means the page after the upload has
                // been reached.
                Assert.True(shell.OnUi(() => wizard.Controls.Find("txtSelbstbild", true).Length == 1), "the self-assessment page is not shown");

                Steps(() =>
                {
                    ShellFixture.Find<TextBox>(wizard, "txtSelbstbild").Text = "Marktführer in der Region";
                    next.PerformClick();
                    ShellFixture.Find<TextBox>(wizard, "txtBerichtsname").Text = "Rating 2057";
                    next.PerformClick();
                    ShellFixture.Find<Button>(wizard, "btnFinish").PerformClick();
                });
                // Waiting for Run here makes sure the report has been stored before the data
                // centre and the service are read.
                shell.Finish(running);

                var order = dataCentre.ReadOrder(1);
                Assert.Equal("RR122057", order[0]);
                Assert.Equal("RATREP", order[1]);
                Assert.Contains("Year=2057", order);
                Assert.Contains("Berater=29457", order);
                // The order's data are decoded as UTF-8. They must hold the 2057 period id and the
                // turnovers of both taken years.
                string instance = Encoding.UTF8.GetString(dataCentre.ReadOrderData(1));
                Assert.Contains("P20570101_20571231", instance);
                Assert.Contains("350000.00", instance);
                Assert.Contains("300000.00", instance);
            }

            // the finished report is kept: the next run offers it among the stored reports
            var service = shell.OnUi(() => shell.Root.Services.Get<IWizardRatRepService>());
            // InitValues comes before GetValuesForWizardPages so that the stored reports are read
            // fresh. Table 0 must list the report by its name, and table 2 must keep the postcode
            // and the self-assessment entered on page 8.
            service.InitValues();
            var data = service.GetValuesForWizardPages(null);
            Assert.Contains(data.Tables[0].Rows.Cast<System.Data.DataRow>(), row => (string)row["Name"] == "Rating 2057");
            Assert.Equal("80331", data.Tables[2].Rows[0]["Plz"]);
            Assert.Equal("Marktführer in der Region", data.Tables[2].Rows[0]["Selbstbild"]);
        }

        /// <summary>A taken year without employees is refused on the company page, named by its fiscal year with two digits for its end.</summary>
        [Fact]
        public void YearWithoutEmployeesIsNamedByItsFiscalYear()
        {
            // Fiscal is 56, one set above Set, so its period keys never overlap those of the first
            // test.
            const int fiscal = Set + 1;
            var periods = shell.OnUi(() => shell.Root.Services.Get<IAllPeriodReadService>());
            foreach (int year in new[] { 2007, 2008 })
            {
                // For 2008 this creates 20080701 to 20090630 under key (56 << 16) + 101 = 3670117.
                // The message later names this period "2008/09", using its start year and the last
                // two digits of its end year.
                periods.CreatePeriodInWinPart(year * 10000 + 701, (year + 1) * 10000 + 630, (fiscal << 16) + 101, 0, "WJ " + year, 1);
            }
            try
            {
                var item = shell.GetWorkItem<WorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepWizardWorkItem");
                IAsyncResult running = shell.Start(() => item.Run());
                Form wizard = shell.WaitForFormWith("lstSteps", running);
                Button next = shell.OnUi(() => ShellFixture.Find<Button>(wizard, "btnNext"));
                Steps(() =>
                {
                    ShellFixture.Find<RadioButton>(wizard, "rbNeu").Checked = true;
                    next.PerformClick();
                    ShellFixture.Find<NumericUpDown>(wizard, "numBilanzform").Value = fiscal;
                    ShellFixture.Find<NumericUpDown>(wizard, "numLetzterIndex").Value = 0;
                    next.PerformClick();
                });
                // The refused click shows a modal message box, so it runs on its own while the
                // test waits for that box and reads its text.
                IAsyncResult refused = shell.Start(() => next.PerformClick());
                Form message = shell.WaitForNewForm(refused, wizard);
                string text = shell.MessageText(message);
                shell.OnUi(() => message.Close());
                shell.Finish(refused);

                // The wizard is cancelled before the assertion, so it is closed even when the text
                // does not match.
                shell.CancelWizard(wizard, running);
                Assert.Contains("Die Angaben zu den Mitarbeitern sind fehlerhaft.\n2008/09", text);
            }
            finally
            {
                // Passing fiscal makes the deleted key range cover set 56 and not the default set.
                RemoveOwnPeriods(fiscal);
            }
        }

        /// <summary>The periods of this file (of its period set) leave the shared case store again: the taken years are newer than the other tests' ones.</summary>
        private static void RemoveOwnPeriods(int set = Set)
        {
            string file = Path.Combine(ShellFixture.DataFolder, "Faelle.xml");
            var store = new System.Data.DataSet();
            store.ReadXml(file, System.Data.XmlReadMode.ReadSchema);
            // With set 55 the filter reads "HiLoKey >= 3604480 AND HiLoKey < 3670016", which
            // matches every key of that set whatever its lower 16 bits are.
            foreach (System.Data.DataRow period in store.Tables["Zeitraeume"].Select("HiLoKey >= " + (set << 16) + " AND HiLoKey < " + ((set + 1) << 16)))
            {
                period.Delete();
            }
            // WriteXml writes the current rows, so the rows marked deleted above drop out of the
            // file, and the schema is kept for the next ReadSchema.
            store.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);
        }

        /// <summary>Runs the clicks on the UI thread; a message box of a refused step fails the test instead of hanging it.</summary>
        private void Steps(Action clicks)
        {
            IAsyncResult steps = shell.Start(clicks);
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            // The steps are polled every 100 ms for at most 30 seconds. A click blocked by a modal
            // message box never completes on its own.
            while (!steps.IsCompleted && DateTime.UtcNow < end)
            {
                Thread.Sleep(100);
            }
            if (!steps.IsCompleted)
            {
                // The title and control texts of every visible modal form are collected before the
                // forms are closed, because they explain the failure.
                string text = shell.OnUi(() => string.Join(" | ", Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).Select(f => f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)))));
                // Every modal form except the wizard is closed, which lets the blocked click
                // return so that Finish can wait on it.
                shell.OnUi(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f.Name != "WizardForm").ToList()) f.Close(); });
                shell.Finish(steps);
                Assert.True(false, "a step was refused: " + text);
            }
            shell.Finish(steps);
        }
    }
}
