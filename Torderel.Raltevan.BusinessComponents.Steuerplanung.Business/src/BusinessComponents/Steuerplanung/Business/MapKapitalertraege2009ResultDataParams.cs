using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for mapping capital gains on grandfathered old shares: allowance used,
    /// allowance left and the amount after the allowance.
    /// </summary>
    class MapKapitalertraege2009ResultDataParams : ResultDataMappingParams
    {
        internal int TesterwAltanteileBestandsgeschuetztVerbrauchterFreibetrag { get; set; }
        internal int TesterwAltanteileBestandsgeschuetztVerbleibenderFreibetrag { get; set; }
        internal int TesterwAltanteileBestandsgeschuetztNachFreibetrag { get; set; }
    }
}
