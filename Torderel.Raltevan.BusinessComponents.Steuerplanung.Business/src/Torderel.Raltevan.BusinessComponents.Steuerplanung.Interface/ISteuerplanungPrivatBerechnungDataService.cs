/*
 * Reads the stored data of one tax period, addressed by datapath, zmsdnr and a period identifier.
 * It returns that data in one of three shapes: full ZeitraumParamsSteuerplanungPrivat,
 * SteuerberechnungParams alone, or GridParams. Every method wraps its value in
 * RaltevanServiceResultValueBase, so callers reach the data through that wrapper.
 */
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Loads stored tax periods of a client and maps them to tax calculation params and grid params.
    /// </summary>
    public interface ISteuerplanungPrivatBerechnungDataService
    {
        RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat> GetZeitraumData(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter);

        /// <summary>
        /// The WithYearAfter variants take a second period identifier for the following year in
        /// addition to the main one.
        /// </summary>
        RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat> GetZeitraumDataWithYearAfter(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter, RaltevanObjektIdentifierParameter zeitraumIdParameterYearAfter);

        /// <summary>
        /// The Beteiligte variants add isPostCalculation, a userTempPath and a yearIndex on top of
        /// the plain period lookup.
        /// </summary>
        RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat> GetZeitraumDataBeteiligte(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter, bool isPostCalculation, string userTempPath, int yearIndex);

        RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat> GetZeitraumDataBeteiligteWithYearAfter(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter, RaltevanObjektIdentifierParameter zeitraumIdParameterYearAfter, bool isPostCalculation, string userTempPath, int yearIndex);

        RaltevanServiceResultValueBase<SteuerberechnungParams> GetZeitraumSteuerberechnungParamsData(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter);

        RaltevanServiceResultValueBase<GridParams> GetZeitraumGridParamsData(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter);
    }
}
