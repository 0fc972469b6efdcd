using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for assessed income tax and for the credits, reductions and tariff
    /// smoothing that make it up.
    /// </summary>
    class MapFestzusetzendeEinkommensteuerResultDataParams : ResultDataMappingParams
    {
        internal int TesterwFestzusetzendeEinkommensteuer { get; set; }
        internal int TesterwKindergelder { get; set; }
        internal int TesterwAnsetzbareAuslaendischeSteuern32d { get; set; }
        internal int TesterwSonstigeSteuerermaessigungen { get; set; }
        internal int TesterwAnsetzbareSpendenParteienSteuerermaessigung { get; set; }
        internal int TesterwAnsetzbareSpendenWaehlervereinigungen { get; set; }
        internal int TesterwAnsetzbareSteuerermaessigung34f { get; set; }
        internal int TesterwAnsetzbareSteuerermaessigungGewerbebetrieb { get; set; }
        internal int TesterwAnsetzbareSteuerermaessigung35a { get; set; }
        internal int TesterwRiesterZulagen { get; set; }
        internal int TesterwSteuern32dAbs1 { get; set; }
        internal int TesterwAbziehbareTarifglaettung32c { get; set; }
        internal int TesterwNichtAbziehbareTarifglaettung32c { get; set; }
        internal int TesterwHinzuzurechnendeTarifglaettung32c { get; set; }
    }
}
