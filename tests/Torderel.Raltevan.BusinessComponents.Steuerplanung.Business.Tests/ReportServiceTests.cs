/*
 * Checks the private-person report service end to end: each test builds report parameters with one
 * grid year (wages of 50000) and one taxable-income result for 2025, calls the service's report
 * methods, and reads the text files they write. xUnit makes a new instance for each test, so each
 * test gets its own temporary directory, which Dispose deletes. Report files are found by the name
 * STEUReport_<type>_2024.txt, where 2024 is the BeginYear the parameters set.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.TaxCalculation;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business.Tests
{
    /// <summary>
    /// IReportServicePrivatePerson creates the six report types through the legacy report
    /// generator, from the grid values and the tax results.
    /// </summary>
    public class ReportServiceTests : IDisposable
    {
        private readonly string tempPath = TestSupport.CreateTempDirectory();
        private readonly IReportServicePrivatePerson service = TestSupport.CreateRootWorkItem().Services.Get<IReportServicePrivatePerson>();

        /// <summary>
        /// Deletes recursively, so the report files a test leaves go with the directory.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(tempPath, true);
        }

        /// <summary>
        /// Builds a fresh object on each call, so a test can change one set of parameters without
        /// touching another; the optional income feeds the single result, tied to 2025 inside the
        /// 2024–2025 range.
        /// </summary>
        private ReportParamsPrivatePerson Params(decimal zuVersteuerndesEinkommen = 45000m)
        {
            var grid = new GridParams();
            grid.AddGridParamsJahr(0, new GridParamsJahr
            {
                Steuerpflichtiger = new GridParamsPerson { SteuerplanungPrivat = new GridParamsSteuerplanungPrivat { Arbeitslohn1 = 50000, Lohn = 50000 } },
            });
            return new ReportParamsPrivatePerson
            {
                BeginYear = 2024,
                EndYear = 2025,
                TempPath = tempPath,
                AusgebenSettings = new AusgebenSettings(),
                GridParams = grid,
                ResultDataContainer = new ResultDataContainer()
                    .With(new ZuVersteuerndesEinkommenResultData { StandardData = new StandardParams { Veranlagungszeitraum = 2025 }, ZuVersteuerndesEinkommen = zuVersteuerndesEinkommen }),
            };
        }

        /// <summary>
        /// File.ReadAllText throws if the report of that type was not written.
        /// </summary>
        private string Report(string type)
        {
            return File.ReadAllText(Path.Combine(tempPath, "STEUReport_" + type + "_2024.txt"));
        }

        [Fact]
        public void SixReportTypes_AreWrittenWithGridAndResultValues()
        {
            service.CreateReportsVermoegen(Params());
            service.CreateCumulativeReportsVermoegen(Params());
            service.CreateReportsImmobilien(Params(), Params());
            service.CreateReportsUnternehmensplanung(Params());
            service.CreateReportsBeteiligter(Params(), "Muster GmbH");
            service.CreateReportsBeteiligterBetriebspruefung(Params(),
                new ReportParamsBeteiligterBetriebspruefung { Name = "Muster GmbH", LegacyUserTempPath = tempPath, Zmsdnrfuerbpauswertung = 42 }, false);

            // Six calls yield seven files, so at least one call writes more than one file.
            Assert.Equal(7, Directory.GetFiles(tempPath, "STEUReport_*").Length);
            // Results are mapped into the column of their year; the year range into 150 and 514.
            var vermoegen = Report("Vermoegen");
            Assert.Contains("I150=2025", vermoegen);
            // Searches only after the [2025] section, so the income must sit in the 2025 year's
            // column and not in 2024's.
            Assert.Contains("L1479=45000", vermoegen.Substring(vermoegen.IndexOf("[2025]", StringComparison.Ordinal)));
            Assert.DoesNotContain("L428=", vermoegen);
            // Reports built from the grid carry its values as well.
            Assert.Contains("L428=50000", Report("Unternehmensplanung"));
            Assert.Contains("Beteiligter Muster GmbH", Report("Beteiligter"));
            // The number 42 comes out padded to six digits.
            Assert.Contains("Mandant 000042", Report("BeteiligterBetriebspruefung"));
        }

        [Fact]
        public void FailedRun_RemovesReportFilesAndDoesNotThrow()
        {
            service.CreateReportsVermoegen(Params());
            Assert.NotEmpty(Directory.GetFiles(tempPath, "STEUReport_*"));

            // A result beyond the variable range aborts the run.
            service.CreateReportsUnternehmensplanung(Params(1e12m));

            // Even the files from the earlier successful call are gone, and the test passes only
            // because the failing call returned instead of throwing.
            Assert.Empty(Directory.GetFiles(tempPath, "STEUReport_*"));
        }

        [Fact]
        public void ReportWithoutOutputSettings_IsWritten()
        {
            var reportParams = Params();
            // Without output settings the report is still written, with zero output targets.
            reportParams.AusgebenSettings = null;

            service.CreateReportsUnternehmensplanung(reportParams);

            Assert.Contains("Ausgabeziele 0", Report("Unternehmensplanung"));
        }

        [Fact]
        public void MissingParams_AreRefused()
        {
            Assert.Throws<ArgumentNullException>(() => service.CreateReportsVermoegen(null));
        }
    }
}
