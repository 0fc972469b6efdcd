using System;
using System.IO;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.TaxCalculation;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business.Tests
{
    /// <summary>
    /// ISteuerplanungPrivatBerechnungDataService loads a stored period and maps it.
    /// </summary>
    public class BerechnungDataServiceTests : IDisposable
    {
        private const int Zmsdnr = 42;
        private readonly string datapath = TestSupport.CreateTempDirectory();
        private readonly ISteuerplanungPrivatBerechnungDataService service =
            TestSupport.CreateRootWorkItem().Services.Get<ISteuerplanungPrivatBerechnungDataService>();

        public void Dispose()
        {
            Directory.Delete(datapath, true);
        }

        [Fact]
        public void GetZeitraumData_MapsPeriodToTaxParamsAndGrid()
        {
            var zeitraum = TestSupport.Zeitraum(7, 2024);
            TestSupport.WriteZeitraum(datapath, Zmsdnr, zeitraum,
                "INT;514;0;1",
                "INT;150;0;2024",
                "INT;134;0;1",
                "LONG;428;0;50000",
                "TEXT;170;0;Tischlerei",
                "LONG;357;0;12000");

            var result = service.GetZeitraumData(datapath, Zmsdnr, zeitraum).Value;

            Assert.Equal(2024, result.SteuerberechnungParams.BeginYear);
            Assert.Equal(2024, result.SteuerberechnungParams.EndYear);
            var gewerbebetrieb = TestSupport.Single<GewerbebetriebObParams>(result.SteuerberechnungParams, p => p.StandardData.ObjectId == 1);
            Assert.Equal(12000m, gewerbebetrieb.Gewinn);
            Assert.Equal(Person.Steuerpflichtiger, gewerbebetrieb.StandardData.TaxPerson);
            // Tariff values of the year and of the following year (prepayments) come from the tariff table service.
            Assert.Equal(12096m, TestSupport.Single<IndividuelleTarifwerteParams>(result.SteuerberechnungParams, p => p.StandardData.Veranlagungszeitraum == 2025).Grundfreibetrag);

            var grid = result.GridParams.GetGridParamsJahr(0).Steuerpflichtiger.SteuerplanungPrivat;
            Assert.Equal(50000d, grid.Arbeitslohn1);
            Assert.Equal("Tischlerei", grid.BezeichnungGewerbebetrieb1);
            Assert.Equal(1, grid.Veranlagungsform);
        }

        [Fact]
        public void MissingPeriod_GivesEmptyParamsWithoutGrid()
        {
            var result = service.GetZeitraumData(datapath, Zmsdnr, TestSupport.Zeitraum(8, 2024)).Value;

            Assert.Empty(result.SteuerberechnungParams.ParamsDictionary);
            Assert.Null(result.GridParams);
            Assert.Null(service.GetZeitraumGridParamsData(datapath, Zmsdnr, TestSupport.Zeitraum(8, 2024)).Value);
        }

        [Fact]
        public void InvalidArguments_AreRefused()
        {
            Assert.ThrowsAny<ArgumentException>(() => service.GetZeitraumData(datapath, 0, TestSupport.Zeitraum(7, 2024)));
            Assert.ThrowsAny<ArgumentException>(() => service.GetZeitraumData("", Zmsdnr, TestSupport.Zeitraum(7, 2024)));
        }

        [Fact]
        public void WithYearAfter_GridHoldsBothYears()
        {
            var zeitraum = TestSupport.Zeitraum(7, 2024);
            var folgejahr = TestSupport.Zeitraum(7, 2025);
            TestSupport.WriteZeitraum(datapath, Zmsdnr, zeitraum, "INT;514;0;1", "INT;150;0;2024", "LONG;428;0;50000");
            TestSupport.WriteZeitraum(datapath, Zmsdnr, folgejahr, "INT;514;0;1", "INT;150;0;2025", "LONG;428;0;52000", "INT;235;0;2");

            var result = service.GetZeitraumDataWithYearAfter(datapath, Zmsdnr, zeitraum, folgejahr).Value;

            Assert.Equal(2024, result.SteuerberechnungParams.BeginYear);
            Assert.Equal(50000d, result.GridParams.GetGridParamsJahr(0).Steuerpflichtiger.SteuerplanungPrivat.Arbeitslohn1);
            Assert.Equal(52000d, result.GridParams.GetGridParamsJahr(1).Steuerpflichtiger.SteuerplanungPrivat.Arbeitslohn1);
        }

        [Fact]
        public void Beteiligte_PostCalculationAppliesOverridesOfItsColumn()
        {
            var zeitraum = TestSupport.Zeitraum(7, 2024);
            TestSupport.WriteZeitraum(datapath, Zmsdnr, zeitraum, "INT;514;0;1", "INT;150;0;2024", "LONG;428;0;50000");
            var tempPath = TestSupport.CreateTempDirectory();
            try
            {
                File.WriteAllText(Path.Combine(tempPath, "STEUNach000042Fest.json"),
                    "[{\"Nummer\":1,\"Spalte\":1,\"Herkunft\":0,\"Typ\":2,\"Index\":428,\"Wert\":\"61000\"}," +
                    "{\"Nummer\":2,\"Spalte\":0,\"Herkunft\":0,\"Typ\":2,\"Index\":428,\"Wert\":\"70000\"}]");

                var result = service.GetZeitraumDataBeteiligte(datapath, Zmsdnr, zeitraum, true, tempPath, 1).Value;
                Assert.Equal(61000d, result.GridParams.GetGridParamsJahr(0).Steuerpflichtiger.SteuerplanungPrivat.Arbeitslohn1);

                File.WriteAllText(Path.Combine(tempPath, "STEUNach000042Fest.json"),
                    "[{\"Nummer\":1,\"Spalte\":1,\"Herkunft\":0,\"Typ\":5,\"Index\":170,\"Wert\":\"x\"}]");
                Assert.Throws<InvalidOperationException>(() => service.GetZeitraumDataBeteiligte(datapath, Zmsdnr, zeitraum, true, tempPath, 1));
            }
            finally
            {
                Directory.Delete(tempPath, true);
            }
        }
    }
}
