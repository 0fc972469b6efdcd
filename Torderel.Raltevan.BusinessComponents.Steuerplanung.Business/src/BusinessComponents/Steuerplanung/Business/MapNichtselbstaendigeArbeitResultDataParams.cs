using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for employment income and the deductible expenses that apply to it.
    /// </summary>
    class MapNichtselbstaendigeArbeitResultDataParams : ResultDataMappingParams
    {
        internal int TesterwEinkuenfte { get; set; }
        internal int TesterwAngesetzteWerbungskostenOhneVersorgungsbezuege { get; set; }
        internal int TesterwAngesetzteWerbungskostenAusVersorgungsbezuegen { get; set; }
        internal int TesterwEinkuenfteNichtselbstaendigeArbeit34Abs1 { get; set; }
        internal int TesterwWerbungskostenVersorgungsfreibetrag34Abs1 { get; set; }
    }
}
