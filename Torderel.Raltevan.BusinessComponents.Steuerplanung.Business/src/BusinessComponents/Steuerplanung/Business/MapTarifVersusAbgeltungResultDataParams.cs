using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids that compare the progressive tariff with the flat withholding tax:
    /// payment balances, assessed taxes, differences and the spouse's parts.
    /// </summary>
    class MapTarifVersusAbgeltungResultDataParams : ResultDataMappingParams
    {
        internal int TesterwGesamtZahlungssaldoTarif { get; set; }
        internal int TesterwGesamtZahlungssaldoAbgeltung { get; set; }
        internal int TesterwFestzusetzendeSteuernOhne32dAbgeltung { get; set; }
        internal int TesterwFestzusetzendeSteuernAbgeltung { get; set; }
        internal int TesterwFestzusetzendeSteuernTarif { get; set; }
        internal int TesterwSolz32dAbs1 { get; set; }
        internal int TesterwKirchensteuer32d { get; set; }
        internal int TesterwSteuernNach32dAbs1AbgeltungBis2010 { get; set; }
        internal int TesterwAbgFestzusetzendeSteuerDifferenz { get; set; }
        internal int TesterwTarifFestzusetzendeSteuerDifferenz { get; set; }
        internal int TesterwSteuernNach32dAbs1AbgeltungAb2011 { get; set; }
        internal int TesterwSteuer32dAbs1 { get; set; }
        internal int TesterwAuslaendischeSteuern { get; set; }
        internal int TesterwSolz32dAbs1Ehegatte { get; set; }
        internal int TesterwKirchensteuer32dEhegatte { get; set; }
        internal int TesterwSteuer32dAbs1Ehegatte { get; set; }
        internal int TesterwAuslaendischeSteuernEhegatte { get; set; }
        internal int TesterwAbgGesamtzahlungssaldoDifferenz { get; set; }
        internal int TesterwTarifGesamtzahlungssaldoDifferenz { get; set; }
    }
}
