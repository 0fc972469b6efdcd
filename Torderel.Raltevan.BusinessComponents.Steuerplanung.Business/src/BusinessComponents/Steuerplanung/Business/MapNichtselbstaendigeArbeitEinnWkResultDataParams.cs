using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for wages, taxable employer refunds and travel costs.
    /// </summary>
    class MapNichtselbstaendigeArbeitEinnWkResultDataParams : ResultDataMappingParams
    {
        internal int TesterwLohn { get; set; }
        internal int TesterwSteuerpflichtigeArbeitgebererstattung { get; set; }
        internal int TesterwAnsetzbareFahrtaufwendungen { get; set; }
    }
}
