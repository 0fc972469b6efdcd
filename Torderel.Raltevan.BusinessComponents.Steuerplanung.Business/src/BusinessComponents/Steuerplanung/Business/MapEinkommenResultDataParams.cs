using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for income, church tax income and the Riester, loss and home ownership
    /// deductions.
    /// </summary>
    class MapEinkommenResultDataParams : ResultDataMappingParams
    {
        internal int TesterwEinkommen { get; set; }
        internal int TesterwEinkommenKirchensteuer { get; set; }
        internal int TesterwRiesterSonderausgaben { get; set; }
        internal int TesterwVerlustabzug { get; set; }
        internal int TesterwVerlustruecktrag { get; set; }
        internal int TesterwFoerderungWohneigentum { get; set; }
    }
}
