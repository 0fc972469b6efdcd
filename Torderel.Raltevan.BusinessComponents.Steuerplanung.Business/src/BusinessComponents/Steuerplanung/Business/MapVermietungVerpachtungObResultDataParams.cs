using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for the rental surplus values of ten numbered items, plus one more
    /// separate field.
    /// </summary>
    class MapVermietungVerpachtungObResultDataParams : ResultDataMappingParams
    {
        internal int TesterwUeberschussVuV1 { get; set; }
        internal int TesterwUeberschussVuV2 { get; set; }
        internal int TesterwUeberschussVuV3 { get; set; }
        internal int TesterwUeberschussVuV4 { get; set; }
        internal int TesterwUeberschussVuV5 { get; set; }
        internal int TesterwUeberschussVuV6 { get; set; }
        internal int TesterwUeberschussVuV7 { get; set; }
        internal int TesterwUeberschussVuV8 { get; set; }
        internal int TesterwUeberschussVuV9 { get; set; }
        internal int TesterwUeberschussVuV10 { get; set; }
        internal int TesterwUeberschussVuVIman { get; set; }
    }
}
