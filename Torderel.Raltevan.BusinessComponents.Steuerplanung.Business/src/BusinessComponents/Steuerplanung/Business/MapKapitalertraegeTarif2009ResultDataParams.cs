using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for capital income taxed under the progressive tariff, covering
    /// receivables, business shareholdings and insurance.
    /// </summary>
    class MapKapitalertraegeTarif2009ResultDataParams : ResultDataMappingParams
    {
        internal int TesterwSonstigeKapitalforderungen { get; set; }
        internal int TesterwWerbungskostenSonstigeKapitalforderungen { get; set; }
        internal int TesterwUnternehmerischeBeteiligungenSteuerpflichtig { get; set; }
        internal int TesterwUnternehmerischeBeteiligungenSteuerfrei { get; set; }
        internal int TesterwUnternehmerischeBeteiligungenSteuerfreiKiSt { get; set; }
        internal int TesterwLebensversicherungenPar20Abs1Nr6S2Steuerfrei { get; set; }
        internal int TesterwSonstigePauschbetragfaehigeEinkuenfte32dAbs2 { get; set; }
    }
}
