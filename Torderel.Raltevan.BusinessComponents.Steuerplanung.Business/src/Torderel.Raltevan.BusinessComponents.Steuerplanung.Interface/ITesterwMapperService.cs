/*
 * Converts between the variable store reached through TesterwMapperServiceParams and the typed
 * model. The MapTo methods build SteuerberechnungParams or GridParamsJahr from the store. The
 * MapFrom methods write grid params and calculation results back into it. Every method takes the
 * same TesterwMapperServiceParams as its last argument, which is the state they all work on.
 */
using Torderel.Raltevan.TaxCalculation;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Maps the legacy variable store to and from tax params, grid params and tax results.
    /// </summary>
    public interface ITesterwMapperService
    {
        RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParams(TesterwMapperServiceParams serviceParams);

        /// <summary>
        /// The overloads narrow the mapping by year and yearIndex. The next overload narrows
        /// further to a single business by objectIdBetrieb.
        /// </summary>
        RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParamsBeteiligte(int year, int yearIndex, TesterwMapperServiceParams serviceParams);

        RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParamsBeteiligungsergebnisGewerbebetrieb(int year, int yearIndex, int objectIdBetrieb, TesterwMapperServiceParams serviceParams);

        RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParams(int yearIndex, int veranlagungszeitraum, TesterwMapperServiceParams serviceParams);

        /// <summary>
        /// Unlike the other MapTo methods, this one returns GridParamsJahr directly, without a
        /// result wrapper.
        /// </summary>
        GridParamsJahr MapToGridParamsSteuergestaltungPrivat(TesterwMapperServiceParams serviceParams);

        /// <summary>
        /// The MapFrom methods report through a bool instead of a wrapper. The four
        /// MapFromResultData overloads differ in how the year is picked and in whether results
        /// arrive as an IResultDataContainer or a DataContainerDictionary.
        /// </summary>
        bool MapFromGridParams(GridParams gridParams, TesterwMapperServiceParams serviceParams);

        bool MapFromResultData(IResultDataContainer resultDataContainer, TesterwMapperServiceParams serviceParams);

        bool MapFromResultData(int yearIndex, IResultDataContainer resultDataContainer, TesterwMapperServiceParams serviceParams);

        bool MapFromResultData(int yearIndex, int veranlagungszeitraum, IResultDataContainer resultDataContainer, TesterwMapperServiceParams serviceParams);

        bool MapFromResultData(int yearIndex, int veranlagungszeitraum, DataContainerDictionary dataContainerDictionary, TesterwMapperServiceParams serviceParams);

        void MapResultsGesamtsteuerbelastungBeteiligte(int beteiligterIndex, int countZeitraum, IResultDataContainer resultDataContainer, TesterwMapperServiceParams serviceParams);

        /// <summary>
        /// Takes the same beteiligterIndex and countZeitraum as
        /// MapResultsGesamtsteuerbelastungBeteiligte but no result container.
        /// </summary>
        void ResetResultsGesamtsteuerbelastungBeteiligte(int beteiligterIndex, int countZeitraum, TesterwMapperServiceParams serviceParams);
    }
}
