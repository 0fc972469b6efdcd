using System;
using System.Linq;
using Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Maps between the per-year values of the legacy store (read and written through the Testerw
    /// provider by numbered variable and year index) and the parameter and result objects of the
    /// tax calculation.
    /// </summary>
    internal class TesterwMapperBusinessObject
    {
        private const int VeranlagungsformIdZusammenveranlagung = 2;
        private const int VeranlgungsformIdGetrennteVeranlangung = 3;
        private ITesterwProvider TesterwProvider { get; }
        private IRaltevanLegacyAnwendung RaltevanLegacyAnwendung { get; }
        private ITarifTabellenService TarifTabellenService { get; }
        /// <summary>
        /// Assessment year stored at year index 0; 0 when the store has no value there.
        /// </summary>
        private int FirstVz => TesterwProvider.INT_DVAR(150, 0).GetValueOrDefault();

        public TesterwMapperBusinessObject(ITesterwProvider testerwProvider, IRaltevanLegacyAnwendung raltevanLegacyAnwendung, ITarifTabellenService tarifTabellenService)
        {
            TesterwProvider = testerwProvider;
            RaltevanLegacyAnwendung = raltevanLegacyAnwendung;
            TarifTabellenService = tarifTabellenService;
        }

        public RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParams()
        {
            var result = new RaltevanServiceResultValueBase<SteuerberechnungParams>();
            
            var mapper = new SteuerberechnungParamsMapper(TesterwProvider, RaltevanLegacyAnwendung, TarifTabellenService);
            int yearIndex = 0;
            
            var maxTesterwIndex = TesterwProvider.INT_DVAR(514, yearIndex);
            var firstVZ = TesterwProvider.INT_DVAR(150, yearIndex);
            // When index 514 has no value this reads index -1; the result is not used then,
            // because the null check below returns first.
            var lastVZ = TesterwProvider.INT_DVAR(150, maxTesterwIndex.GetValueOrDefault() - 1);
            // lastVZ is not checked, so a missing last year becomes 0 and then the end year and
            // the year that stops the carry-over step below.
            if (!maxTesterwIndex.HasValue || !firstVZ.HasValue)
            {
                // Callers get null here, not a result object with an empty value.
                return null; // Default-Fall, soll/darf nicht passieren
            }

            short firstVZ_ = firstVZ.GetValueOrDefault();
            short lastVZ_ = lastVZ.GetValueOrDefault();
            
            var steuerberechnungParams = new SteuerberechnungParams()
            {
                BeginYear = firstVZ_,
                EndYear = lastVZ_
            };

            // i only counts the rounds; yearIndex runs from 0 to maxTesterwIndex - 1, so it stays
            // one below i.
            for (int i = 1; i <= maxTesterwIndex.GetValueOrDefault(); i++, yearIndex++)
            {
                var vz = TesterwProvider.INT_DVAR(150, yearIndex);

                // Every year but the last copies some values of the following year (index + 1)
                // into other variables of the current year; the last year has no following year to
                // read from.
                if (vz.GetValueOrDefault() != lastVZ_)
                {
                    var veranlagungsformFolgejahr = TesterwProvider.INT_DVAR(235, yearIndex + 1);
                    var winkelement = TesterwProvider.LONG_DVAR(529, yearIndex + 1);
                    var kindergeldZaehler = TesterwProvider.LONG_DVAR(850, yearIndex + 1);
                    var bauspZaehler = TesterwProvider.LONG_DVAR(522, yearIndex + 1);
                    var beitrVersKv = TesterwProvider.LONG_DVAR(847, yearIndex + 1);
                    var beitrVersRv = TesterwProvider.LONG_DVAR(649, yearIndex + 1);
                    var vorsorgePauschale = TesterwProvider.LONG_DVAR(661, yearIndex + 1);

                    var vbEhe = TesterwProvider.LONG_DVAR(207, yearIndex + 1);
                    var elstorGruenFl = TesterwProvider.LONG_DVAR(633, yearIndex + 1);

                    // These writes happen before MapYear for the same index, so the mapper already
                    // sees the values copied from the following year.
                    TesterwProvider.INT_DVAR(221, yearIndex, veranlagungsformFolgejahr);
                    TesterwProvider.LONG_DVAR(174, yearIndex, winkelement);
                    TesterwProvider.LONG_DVAR(601, yearIndex, kindergeldZaehler);
                    TesterwProvider.LONG_DVAR(175, yearIndex, bauspZaehler);
                    TesterwProvider.LONG_DVAR(602, yearIndex, beitrVersKv);
                    TesterwProvider.LONG_DVAR(176, yearIndex, beitrVersRv);
                    TesterwProvider.LONG_DVAR(603, yearIndex, vorsorgePauschale);
                    TesterwProvider.LONG_DVAR(177, yearIndex, vbEhe);
                    TesterwProvider.LONG_DVAR(604, yearIndex, elstorGruenFl);
                }

                // Read after the copy above; the copy writes variable 221, not 134.
                var veranlagungsform = TesterwProvider.INT_DVAR(134, yearIndex);

                // Berechnung Personen mit VZ
                var paramsDictionary = mapper.MapYear(vz.GetValueOrDefault(), yearIndex);
                
                // The person parameters are added before the spouse parameters are mapped.
                steuerberechnungParams.ParamsDictionary.AddParamsCurrentYear(paramsDictionary);
                
                // Ehegatten mit VZ
                if (veranlagungsform == VeranlagungsformIdZusammenveranlagung || veranlagungsform == VeranlgungsformIdGetrennteVeranlangung)
                {
                    // Without joint or separate assessment paramsDictionary keeps the person
                    // parameters, so the second Add below passes them in once more.
                    paramsDictionary = mapper.MapYearEhegatte(vz.GetValueOrDefault(), yearIndex);
                }

                steuerberechnungParams.ParamsDictionary.AddParamsCurrentYear(paramsDictionary);
            }
            
            // Individual rate values for the year after the last one, with index 0 passed; e.g.
            // last year 2025 gives 2026.
            MappingHelper.MapIndividuelleTarifwerteVorauszahlungsberechnungLetztesFolgejahr(TesterwProvider, TarifTabellenService, steuerberechnungParams.ParamsDictionary, 0, lastVZ_ + 1);
            
            result.Value = steuerberechnungParams;
            return result;
        }

        /// <summary>
        /// Maps only one year; begin and end year are both the given assessment year.
        /// </summary>
        public RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParams(int yearIndex, int veranlagungszeitraum)
        {
            var result = new RaltevanServiceResultValueBase<SteuerberechnungParams>();

            var steuerberechnungParams = new SteuerberechnungParams()
            {
                BeginYear = veranlagungszeitraum,
                EndYear = veranlagungszeitraum
            };

            var mapper = new SteuerberechnungParamsMapper(TesterwProvider, RaltevanLegacyAnwendung, TarifTabellenService);

            // Berechnung Personen mit VZ
            var paramsDictionary = mapper.MapYear(veranlagungszeitraum, yearIndex);

            steuerberechnungParams.ParamsDictionary.AddParamsCurrentYear(paramsDictionary);

            // Ehegatten mit VZ
            var veranlagungsform = TesterwProvider.INT_DVAR(134, yearIndex);
            // The spouse is mapped only for joint or separate assessment; unlike the loop above
            // nothing is added twice when neither applies.
            if (veranlagungsform == VeranlagungsformIdZusammenveranlagung || veranlagungsform == VeranlgungsformIdGetrennteVeranlangung)
            {
                var paramsDictionaryEhegatte = mapper.MapYearEhegatte(veranlagungszeitraum, yearIndex);

                steuerberechnungParams.ParamsDictionary.AddParamsCurrentYear(paramsDictionaryEhegatte);
            }
            
            // Uses the year after the given one, e.g. 2024 gives 2025.
            MappingHelper.MapIndividuelleTarifwerteVorauszahlungsberechnungLetztesFolgejahr(TesterwProvider, TarifTabellenService, steuerberechnungParams.ParamsDictionary, 0, veranlagungszeitraum + 1);

            result.Value = steuerberechnungParams;
            return result;
        }
        
        /// <summary>
        /// Hands the mapper's result straight to the result object; no years are checked here.
        /// </summary>
        public RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParamsBeteiligte(int year, int yearIndex)
        {
            var mapper = new SteuerberechnungParamsMapperBeteiligte(TesterwProvider, RaltevanLegacyAnwendung);
            return new RaltevanServiceResultValueBase<SteuerberechnungParams>(mapper.MapYear(year, yearIndex));
        }
        
        public RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParamsBeteiligungsergebnisGewerbebetrieb(int year, int yearIndex, int objectIdBetrieb)
        {
            var mapper = new SteuerberechnungParamsMapperBeteiligungsergebnisGewerbebetrieb(TesterwProvider, RaltevanLegacyAnwendung);
            return new RaltevanServiceResultValueBase<SteuerberechnungParams>(mapper.MapYear(year, yearIndex, objectIdBetrieb));
        }        

        public GridParamsJahr MapToGridParamsSteuergestaltungPrivat()
        {
            var mapper = new TesterwToGridParamsSteuerplanungPrivatMapper(TesterwProvider);
            var gridParams = mapper.MapToSteuergestaltungPrivatZeitraumParams();
            return gridParams;
        }

        /// <summary>
        /// Writes each year of the grid back into the store.
        /// </summary>
        public void MapFromGridParams(GridParams gridParams)
        {
            var mapper = new GridParamsToTesterwMapper(TesterwProvider, RaltevanLegacyAnwendung);

            var maxTesterwIndex = MaxTesterwIndex();

            var keys = gridParams.GridParamsDictionary.Keys;
            // Without this check First() would throw on an empty grid.
            if (!keys.Any())
            {
                return;
            }
            
            // Walks every number from the first to the last key, so gaps are included; this relies
            // on the keys being in ascending order, and GetGridParamsJahr must cope with a key
            // that is missing.
            for (int key = keys.First(); key <=  keys.Last(); key++)
            {
                // Keys are treated as year indexes; those below 0 or above the max index are
                // skipped.
                if (HasValidYearIndex(key, maxTesterwIndex))
                {
                    var gridParamsJahr = gridParams.GetGridParamsJahr(key);
                    mapper.Map(gridParamsJahr, key);
                }
            }
        }

        /// <summary>
        /// Diese Methode mappt Steuer-Ergebnisse aus der STA-Rechnung in den Testerw-Provider.
        /// </summary>
        /// <remarks>Die gemappten Ergebnisse können von anderen Businessobkekten des Legacy-Systems (noch) verwendet werden.</remarks>
        /// <param name="dataContainerDictionary">Container mit Steuer-Ergebnissen</param>
        /// <returns>False wenn es keine Ergebnisse der Datengremäßen Berechnung gibt (Jahr liegt außerhalb unseres Testerw-VZ-Bereichs). True wenn es ein solches Ergebnis gibt.</returns>
        public bool MapFromResultData(DataContainerDictionary dataContainerDictionary)
        {
            if (dataContainerDictionary == null)
            {
                return false;
            }
            
            var mapper = new ResultDataMapper(TesterwProvider, RaltevanLegacyAnwendung, dataContainerDictionary);
            var maxTesterwIndex = MaxTesterwIndex();
            foreach (var businessObjectName in dataContainerDictionary.Keys)
            {
                foreach (var resultData in dataContainerDictionary[businessObjectName])
                {
                    // Year index is the assessment year minus the first year, e.g. 2023 with first
                    // year 2021 gives 2. A missing year counts as 0 and gives a negative index,
                    // which is skipped.
                    var yearIndex = DetermineYearIndex(resultData.StandardData.Veranlagungszeitraum);
                    
                    // maxTesterwIndex itself is still accepted here, although the loop in
                    // MapToSteuerberechnungParams stops one below it.
                    if (HasValidYearIndex(yearIndex, maxTesterwIndex))
                    {
                        mapper.Map(businessObjectName, resultData, resultData.StandardData.Veranlagungszeitraum, yearIndex);
                    }
                }
            }

            // The value returned is the mapper's out-of-range flag, not whether anything was
            // mapped.
            return mapper.HasOutOfRangeValue;
        }

        /// <summary>
        /// Diese Methode mappt Steuer-Ergebnisse aus der STA-Rechnung in den Testerw-Provider.
        /// </summary>
        /// <remarks>Die gemappten Ergebnisse können von anderen Businessobkekten des Legacy-Systems (noch) verwendet werden.</remarks>
        /// <param name="yearIndex">Veranlagungszeitjahr-Index</param>
        /// <param name="dataContainerDictionary">Container mit Steuer-Ergebnissen</param>
        /// <returns>Gibt es Ergebnisse der Datengremäßen Berechnung (Jahr liegt außerhalb unseres Testerw-VZ-Bereichs) lautet der Rückgabewert True, andernfalls False</returns>
        public bool MapFromResultData(int yearIndex, DataContainerDictionary dataContainerDictionary)
        {
            return MapFromResultData(yearIndex, FirstVz + yearIndex, dataContainerDictionary);
        }

        /// <summary>
        /// Diese Methode mappt Steuer-Ergebnisse aus der STA-Rechnung in den Testerw-Provider.
        /// </summary>
        /// <remarks>Die gemappten Ergebnisse können von anderen Businessobkekten des Legacy-Systems (noch) verwendet werden.</remarks>
        /// <param name="yearIndex">Veranlagungszeitjahr-Index</param>
        /// <param name="veranlagungszeitraum">Veranlagungsjahr zu jedem das Ergebnis gemappt werden soll</param>
        /// <param name="dataContainerDictionary">Container mit Steuer-Ergebnissen</param>
        /// <returns>Gibt es Ergebnisse der Datengremäßen Berechnung (Jahr liegt außerhalb unseres Testerw-VZ-Bereichs) lautet der Rückgabewert True, andernfalls False</returns>
        public bool MapFromResultData(int yearIndex, int veranlagungszeitraum, DataContainerDictionary dataContainerDictionary)
        {
            if (dataContainerDictionary == null)
            {
                return false;
            }
            
            var mapper = new ResultDataMapper(TesterwProvider, RaltevanLegacyAnwendung, dataContainerDictionary);
            foreach (var businessObjectName in dataContainerDictionary.Keys)
            {
                // Only results of exactly this assessment year are mapped, and all of them go to
                // the given yearIndex with no range check.
                foreach (var testerwBussinesObjectResult in dataContainerDictionary[businessObjectName].Where(result => result.StandardData.Veranlagungszeitraum == veranlagungszeitraum))
                {
                    mapper.Map(businessObjectName, testerwBussinesObjectResult, testerwBussinesObjectResult.StandardData.Veranlagungszeitraum, yearIndex);
                }
            }
            
            return mapper.HasOutOfRangeValue;
        }
        
        /// <summary>
        /// Diese Methode mappt oder setzt die Gesamtsteuerbelastung eines Beteiligten und Zeitraums.
        /// </summary>
        /// <remarks>Die gemappten Ergebnisse können von anderen Businessobkekten des Legacy-Systems (noch) verwendet werden.</remarks>
        /// <param name="beteiligterIndex">der Index des Beteiligten (Objekt)*1000</param>
        /// <param name="countZeitraum">Jahre drauf</param>
        /// <param name="resultsDictionary">Container mit Steuer-Ergebnissen</param>
        public void MapFromResultDataGesamtsteuerbelastungBeteiligte(int beteiligterIndex, int countZeitraum, DataContainerDictionary resultsDictionary)
        {
            var mapper = new ResultDataMapperBeteiligte(TesterwProvider, RaltevanLegacyAnwendung, resultsDictionary);
            mapper.MapResultsGesamtsteuerbelastung(beteiligterIndex, countZeitraum);
        }

        /// <summary>
        /// Diese Methode mappt oder setzt die Gesamtsteuerbelastung eines Beteiligten und Zeitraums.
        /// </summary>
        /// <remarks>Die gemappten Ergebnisse können von anderen Businessobkekten des Legacy-Systems (noch) verwendet werden.</remarks>
        /// <param name="beteiligterIndex">Der Index des Beteiligten (Objekt)*1000</param>
        /// <param name="countZeitraum">Jahre drauf</param>
        public void ResetResultsGesamtsteuerbelastungBeteiligte(int beteiligterIndex, int countZeitraum)
        {
            var mapper = new ResultDataMapperBeteiligte(TesterwProvider, RaltevanLegacyAnwendung);
            mapper.ResetResultsGesamtsteuerbelastung(beteiligterIndex, countZeitraum);
        }

        /// <summary>
        /// Returns an index relative to the first year; the caller must check the range.
        /// </summary>
        private int DetermineYearIndex(int? veranlagungszeitraum)
        {
            return veranlagungszeitraum.GetValueOrDefault() - FirstVz;
        }

        private int MaxTesterwIndex()
        {
            // 0 when the store holds no value, so only index 0 then counts as valid.
            return TesterwProvider.INT_DVAR(514, 0).GetValueOrDefault();
        }

        private static bool HasValidYearIndex(int yearIndex, int maxTesterwIndex)
        {
            // Both bounds are inclusive.
            return yearIndex >= 0 && yearIndex <= maxTesterwIndex;
        }
    }
}
