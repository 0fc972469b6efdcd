using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for undeclared capital income with domestic withholding: the income and
    /// the tax, solidarity surcharge and church tax on it.
    /// </summary>
    class MapKapitalvermoegen32dNichtErklaertResultDataParams : ResultDataMappingParams
    {
        internal int TesterwNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug { get; set; }
        internal int TesterwSteuer32dAbs1AufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug { get; set; }
        internal int TesterwSolidaritaetszuschlagAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug { get; set; }
        internal int TesterwKirchensteuerAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug { get; set; }
    }
}
