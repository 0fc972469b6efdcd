/*
 * Checks the mapper service taken from the test root work item against a variable store that each
 * test fills itself. A test calls TwoYears to write the entries that give the years 2024 and 2025
 * with an assessment form, adds its own values, calls a map method, and asserts on the returned
 * parameters or on what was written back. xUnit creates a new class instance per test, so every
 * test starts with an empty store. Params wraps that store anew on each read, so the service
 * always sees the store's current contents. A variable never written reads back as null.
 */
using System.Linq;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.SteuerplanungPrivatMigrationReader;
using Torderel.Raltevan.TaxCalculation;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business.Tests
{
    /// <summary>
    /// ITesterwMapperService maps the variable store to and from params, grid and results.
    /// </summary>
    public class TesterwMapperServiceTests
    {
        private readonly ITesterwMapperService service = TestSupport.CreateRootWorkItem().Services.Get<ITesterwMapperService>();
        private readonly TesterwStore store = new TesterwStore();

        /// <summary>
        /// The second constructor argument is null in every test here.
        /// </summary>
        private TesterwMapperServiceParams Params => new TesterwMapperServiceParams(store, null);

        private void TwoYears(short veranlagungsform)
        {
            // Both year indexes get the same assessment form. The mapping's BeginYear 2024 and
            // EndYear 2025 come from the entries written here.
            store.INT_DVAR(514, 0, 2);
            store.INT_DVAR(150, 0, 2024);
            store.INT_DVAR(150, 1, 2025);
            store.INT_DVAR(134, 0, veranlagungsform);
            store.INT_DVAR(134, 1, veranlagungsform);
        }

        [Fact]
        public void MapToSteuerberechnungParams_MapsEveryYearAndCarriesFollowingYearValues()
        {
            TwoYears(1);
            store.LONG_DVAR(357, 0, 10000);
            store.LONG_DVAR(357, 1, 11000);
            // Only index 1 is set here, so a 2 read later from variable 221 at index 0 can only
            // have come from the mapping.
            store.INT_DVAR(235, 1, 2);

            var result = service.MapToSteuerberechnungParams(Params).Value;

            Assert.Equal(2024, result.BeginYear);
            Assert.Equal(2025, result.EndYear);
            // Only entries with ObjectId 1 are kept, keyed by assessment year. So 10000 at index 0
            // must turn up as 2024's profit and 11000 at index 1 as 2025's.
            var gewinne = result.ParamsDictionary[typeof(GewerbebetriebObParams).FullName].OfType<GewerbebetriebObParams>()
                .Where(p => p.StandardData.ObjectId == 1).ToDictionary(p => p.StandardData.Veranlagungszeitraum, p => p.Gewinn);
            Assert.Equal(10000m, gewinne[2024]);
            Assert.Equal(11000m, gewinne[2025]);
            // The following year's assessment form is copied into the current year before mapping.
            Assert.Equal((short)2, store.INT_DVAR(221, 0));
        }

        [Fact]
        public void MapToSteuerberechnungParams_JointAssessmentAddsSpouse()
        {
            TwoYears(2);
            store.LONG_DVAR(357, 0, 10000);

            var result = service.MapToSteuerberechnungParams(Params).Value;

            // Form 2 in both years is what makes the mapping add spouse parameters. The assertion
            // searches every parameter list for one.
            Assert.Contains(result.ParamsDictionary.Values.SelectMany(v => v), p => p.StandardData.TaxPerson == Person.Ehegatte);
        }

        [Fact]
        public void MapToSteuerberechnungParams_PrivateSalesKeepLossCarrybackAndCarryforwardApart()
        {
            TwoYears(1);
            store.LONG_DVAR(524, 0, 1000);
            store.LONG_DVAR(262, 0, 3000);

            var result = service.MapToSteuerberechnungParams(Params).Value;

            var verkauf = TestSupport.Single<PrivateVeraeusserungsgeschaefteParams>(result, p => p.StandardData.Veranlagungszeitraum == 2024);
            // Each value must arrive in its own property, neither summed nor swapped: 1000 from
            // variable 524 as the carryback and 3000 from variable 262 as the carryforward.
            Assert.Equal(1000m, verkauf.SelbstermittelterVerlustruecktrag);
            Assert.Equal(3000m, verkauf.SelbstermittelterVerlustvortrag);
        }

        [Fact]
        public void MapToSteuerberechnungParams_WithoutYearsGivesNull()
        {
            // Without stored years the mapping returns null itself rather than a result whose
            // Value is empty, so Value is not read here.
            Assert.Null(service.MapToSteuerberechnungParams(Params));
        }

        [Fact]
        public void MapFromGridParams_WritesEachPersonIntoTheStore()
        {
            TwoYears(2);
            var grid = new GridParams();
            grid.AddGridParamsJahr(1, new GridParamsJahr
            {
                Steuerpflichtiger = new GridParamsPerson { SteuerplanungPrivat = new GridParamsSteuerplanungPrivat { Arbeitslohn1 = 70000.4, Lohn = 70000.4 } },
                Ehegatte = new GridParamsPerson { SteuerplanungPrivat = new GridParamsSteuerplanungPrivat { Arbeitslohn1 = 30000, Lohn = 30000 } },
            });
            // Year indexes beyond the stored years are skipped.
            grid.AddGridParamsJahr(5, new GridParamsJahr
            {
                Steuerpflichtiger = new GridParamsPerson { SteuerplanungPrivat = new GridParamsSteuerplanungPrivat { Arbeitslohn1 = 1 } },
            });

            Assert.True(service.MapFromGridParams(grid, Params));

            // Arbeitslohn1 70000.4 is stored as 70000, so a fraction below one half is dropped.
            // The spouse's 30000 goes under a different variable number at the same year index 1,
            // and the entry for index 5 writes nothing.
            Assert.Equal(70000, store.LONG_DVAR(428, 1));
            Assert.Equal(30000, store.LONG_DVAR(793, 1));
            Assert.Null(store.LONG_DVAR(428, 5));
        }

        [Fact]
        public void MapFromResultData_WritesResultsOfEachPersonAndYear()
        {
            TwoYears(2);
            var results = new ResultDataContainer()
                .With(new ZuVersteuerndesEinkommenResultData { StandardData = new StandardParams { Veranlagungszeitraum = 2025, TaxPerson = Person.Steuerpflichtiger }, ZuVersteuerndesEinkommen = 45000.5m })
                .With(new ZuVersteuerndesEinkommenResultData { StandardData = new StandardParams { Veranlagungszeitraum = 2025, TaxPerson = Person.Ehegatte }, ZuVersteuerndesEinkommen = 20000m });

            // False is expected when every value fits; the out-of-range test below expects true
            // from the same call.
            Assert.False(service.MapFromResultData(results, Params));

            // 45000.5 is stored as 45001, so a half is rounded up rather than to the even 45000.
            // The spouse's result goes to variable 2091 instead of 1479, both at index 1 for 2025.
            Assert.Equal(45001, store.LONG_DVAR(1479, 1));
            Assert.Equal(20000, store.LONG_DVAR(2091, 1));
        }

        [Fact]
        public void MapFromResultData_OfAYearIndex_WritesThatYearsResults()
        {
            TwoYears(1);
            var results = new ResultDataContainer()
                .With(new ZuVersteuerndesEinkommenResultData { StandardData = new StandardParams { Veranlagungszeitraum = 2024 }, ZuVersteuerndesEinkommen = 30000m })
                .With(new ZuVersteuerndesEinkommenResultData { StandardData = new StandardParams { Veranlagungszeitraum = 2025 }, ZuVersteuerndesEinkommen = 45000m });

            // Given year index 1, only the 2025 result is written, and index 0 stays null even
            // though a 2024 result is in the container.
            Assert.False(service.MapFromResultData(1, results, Params));

            Assert.Equal(45000, store.LONG_DVAR(1479, 1));
            Assert.Null(store.LONG_DVAR(1479, 0));
        }

        [Fact]
        public void MapFromResultData_ReportsValuesOutOfRange()
        {
            TwoYears(1);
            var results = new ResultDataContainer()
                .With(new ZuVersteuerndesEinkommenResultData { StandardData = new StandardParams { Veranlagungszeitraum = 2024 }, ZuVersteuerndesEinkommen = 1e12m });

            // 1e12 does not fit the store, so the call returns true and leaves the variable unset
            // instead of writing a cut-off value.
            Assert.True(service.MapFromResultData(results, Params));
            Assert.Null(store.LONG_DVAR(1479, 0));
        }

        [Fact]
        public void GesamtsteuerbelastungBeteiligte_IsMappedPerYearAndReset()
        {
            // Only this single year entry, 2024 at index 0, is written here instead of the two
            // years from TwoYears.
            store.INT_DVAR(111, 0, 2024);
            var results = new ResultDataContainer()
                .With(new UebersichtVeranlagungszeitraumResultData
                {
                    StandardData = new StandardParams { Veranlagungszeitraum = 2024 },
                    Summe = new UebersichtSummeResultData { Steuerbelastung = new SteuerbelastungResultData { Gesamtsteuer = 1234.5m } },
                })
                .With(new UebersichtVeranlagungszeitraeumeResultData
                {
                    StandardData = new StandardParams(),
                    Summe = new UebersichtSummeResultData { Steuerbelastung = new SteuerbelastungResultData { Gesamtsteuer = 5000m } },
                });

            // From these results, 1234.5 becomes 1235 at variable 1026, index 0. Index 1 is
            // written with 0 although no result exists for it, and the total over all periods,
            // 5000, goes to variable 1015.
            service.MapResultsGesamtsteuerbelastungBeteiligte(1000, 2, results, Params);

            Assert.Equal(1235, store.LONG_DVAR(1026, 0));
            Assert.Equal(0, store.LONG_DVAR(1026, 1));
            Assert.Equal(5000, store.LONG_DVAR(1015, 0));

            // A reset with the same two leading arguments sets both variables back to null, not to
            // zero.
            service.ResetResultsGesamtsteuerbelastungBeteiligte(1000, 2, Params);

            Assert.Null(store.LONG_DVAR(1026, 0));
            Assert.Null(store.LONG_DVAR(1015, 0));
        }
    }
}
