using System;
using System.Data;
using System.IO;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>The rules the rating report wizard and the question catalogue's files rest on.</summary>
    [Collection("Shell")]
    public class RatingRuleTests
    {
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
            service.InitValues();
            DataSet data = service.GetValuesForWizardPages(null);
            DataRow year = data.Tables[4].Rows[0];
            year[0] = 20570101;
            year[1] = 20571231;
            year[4] = 12m;

            Assert.Equal("||101", service.CalcYears(data));
            Assert.Equal(1, service.CheckXmlOnError());

            year[5] = 1;
            Assert.Contains("01.01.2057 - 31.12.2057: 12 Mitarbeiter", service.CalcYears(data));
            Assert.Equal(0, service.CheckXmlOnError());
        }

        [Fact]
        public void RemovedQuestionFilesLeaveTheOutputFolderAndTheList()
        {
            string folder = Path.Combine(Path.GetTempPath(), "anse-test-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Bericht_2059.txt"), "2059");
            var files = new DataTable("Files");
            files.Columns.Add("filename", typeof(string));
            files.Columns.Add("nurlink", typeof(short));
            files.Columns.Add("refid", typeof(int));
            files.Columns.Add("status", typeof(int));
            files.Columns.Add("index", typeof(int));
            files.Columns.Add("selection", typeof(int));
            DataRow row = files.Rows.Add("Bericht_2059.txt", (short)0, 5920, 1, 0, 0);
            var service = new WizardStarkSchwachService();

            Assert.Equal(0x01, service.WriteFileInfoDataToDb(999, 2059, "2.1", Sichtweisen.Mittel, 5920, folder, files));
            row["status"] = 2;
            Assert.Equal(0x04, service.WriteFileInfoDataToDb(999, 2059, "2.1", Sichtweisen.Mittel, 5920, folder, files));

            Assert.False(File.Exists(Path.Combine(folder, "Bericht_2059.txt")));
            service.DeleteCompleteStarkSchwachDataForFall(999);
            Directory.Delete(folder, true);
        }
    }
}
