/*
 * Calls the analysis' business services directly, without running any work item. The tests cover
 * the branch codes the rating report accepts and when a year's data preview is refused. They also
 * check an order sent to a stub data centre server on a local port, and how a question file's
 * status decides whether it is stored or removed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The rules the rating report wizard and the question catalogue's files rest on.</summary>
    [Collection("Shell")]
    public class RatingRuleTests
    {
        /// <summary>
        /// "47.11" and "47.11.1" pass; without the dot, or empty, the code is unknown, while
        /// "64.19" and "84.11" are known but refused.
        /// </summary>
        [Theory]
        [InlineData("47.11", RatingServiceReturnValue.Ok)]
        [InlineData("47.11.1", RatingServiceReturnValue.Ok)]
        [InlineData("4711", RatingServiceReturnValue.UnknownBranch)]
        [InlineData("", RatingServiceReturnValue.UnknownBranch)]
        [InlineData("64.19", RatingServiceReturnValue.NonPermissableBranch)]
        [InlineData("84.11", RatingServiceReturnValue.NonPermissableBranch)]
        public void BranchesAreRatedOnlyWithAKnownWzCodeOutsideFinanceAndPublicAdministration(string branche, RatingServiceReturnValue expected)
        {
            Assert.Equal(expected, new WizardRatRepService().CheckBranche(branche));
        }

        [Fact]
        public void DataPreviewIsRefusedWithoutATakenYear()
        {
            var service = new WizardRatRepService();
            // InitValues is called before the wizard pages' values are requested.
            service.InitValues();
            DataSet data = service.GetValuesForWizardPages(null);
            // Table 4, row 0 holds a year: columns 0 and 1 hold its start and end as yyyymmdd
            // numbers, and column 4 the staff count.
            DataRow year = data.Tables[4].Rows[0];
            year[0] = 20570101;
            year[1] = 20571231;
            year[4] = 12m;

            // With column 5 unset the year is not taken: CalcYears gives "||101" and
            // CheckXmlOnError reports 1.
            Assert.Equal("||101", service.CalcYears(data));
            Assert.Equal(1, service.CheckXmlOnError());

            // Setting column 5 to 1 takes the year, so the preview shows its period in dd.MM.yyyy
            // form with the staff count, and no error is left.
            year[5] = 1;
            Assert.Contains("01.01.2057 - 31.12.2057: 12 Mitarbeiter", service.CalcYears(data));
            Assert.Equal(0, service.CheckXmlOnError());
        }

        [Fact]
        public void DataCentreOrderCarriesItsHeaderAndFileAndARefusalBringsTheReason()
        {
            // The orders folder is cleared, so the stub only holds this run's orders.
            string orders = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rz-test-rules");
            if (Directory.Exists(orders)) Directory.Delete(orders, true);
            string output = Path.Combine(ShellFixture.DataFolder, "Ausgabe");
            Directory.CreateDirectory(output);
            // The order names a file in the output folder; the empty file is used for the refusal.
            File.WriteAllText(Path.Combine(output, "Rating_2058.xml"), "<xbrl>2058</xbrl>");
            File.WriteAllText(Path.Combine(output, "Leer_2058.xml"), string.Empty);
            // Builds the order XML, with the header fields and a single order whose file name
            // varies.
            string Order(string file) => "<AnseRzData><Header><Title>Rating 2058</Title><Berater>4711</Berater><Mandant>12</Mandant><Version>1.0</Version></Header>" +
                "<AnseRzOrder><OrderName>RR122058</OrderName><Year>2058</Year><AnseRzOrderData><Rpc>RATREP</Rpc><File>" + file + "</File><Binary>0</Binary></AnseRzOrderData></AnseRzOrder></AnseRzData>";
            var service = new AnseRzKommService();
            // Stub server on port 18795 writing its orders into the folder; the server and the
            // manager are disposed at the end of the block.
            using (var dataCentre = new Torderel.Stubs.Rechenzentrum.RechenzentrumServer(18795, orders))
            using (var manager = new Torderel.CC.WithoutUI.CCManager())
            {
                dataCentre.Start();

                // The receipt number is what the stub reads the order back by.
                int receipt = service.SendRzRequest(manager, Order("Rating_2058.xml"));
                var order = dataCentre.ReadOrder(receipt);
                // The order's first two lines are the order name and the Rpc, followed by
                // key=value lines from the header and order.
                Assert.Equal(new[] { "RR122058", "RATREP" }, order.Take(2));
                Assert.Contains("Berater=4711", order);
                Assert.Contains("Year=2058", order);
                Assert.Contains("File=Rating_2058.xml", order);
                // The named file's content arrives unchanged as the order's data.
                Assert.Equal("<xbrl>2058</xbrl>", System.Text.Encoding.UTF8.GetString(dataCentre.ReadOrderData(receipt)));

                // An empty file is refused with an InvalidOperationException instead of being
                // sent.
                var refused = Assert.Throws<InvalidOperationException>(() => service.SendRzRequest(manager, Order("Leer_2058.xml")));
                Assert.Equal("Auftrag ohne Daten.", refused.Message);
            }
            // Without a manager, SendRzRequest returns -1 instead of throwing.
            Assert.Equal(-1, service.SendRzRequest(null, Order("Rating_2058.xml")));
        }

        [Fact]
        public void RemovedQuestionFilesLeaveTheOutputFolderAndTheList()
        {
            string folder = Path.Combine(Path.GetTempPath(), "anse-test-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Bericht_2059.txt"), "2059");
            // Columns as WriteFileInfoDataToDb reads them; the row below has status 1 for question
            // 2.1, node 5920.
            var files = new DataTable("Files");
            files.Columns.Add("filename", typeof(string));
            files.Columns.Add("nurlink", typeof(short));
            files.Columns.Add("refid", typeof(int));
            files.Columns.Add("status", typeof(int));
            files.Columns.Add("index", typeof(int));
            files.Columns.Add("selection", typeof(int));
            DataRow row = files.Rows.Add("Bericht_2059.txt", (short)0, 5920, 1, 0, 0);
            var service = new WizardStarkSchwachService();

            // Status 1 gives 0x01, while after the row is set to status 2 the same call gives 0x04
            // and removes the file from the folder.
            Assert.Equal(0x01, service.WriteFileInfoDataToDb(999, 2059, "2.1", Sichtweisen.Mittel, 5920, folder, files));
            row["status"] = 2;
            Assert.Equal(0x04, service.WriteFileInfoDataToDb(999, 2059, "2.1", Sichtweisen.Mittel, 5920, folder, files));

            Assert.False(File.Exists(Path.Combine(folder, "Bericht_2059.txt")));
            // Removes everything stored for case 999, so a later run starts without its file
            // entries.
            service.DeleteCompleteStarkSchwachDataForFall(999);
            Directory.Delete(folder, true);
        }
    }
}
