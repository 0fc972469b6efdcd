/*
 * Carries nine optional decimal inputs, each nullable so that an amount never entered stays null
 * rather than zero; with C# lifted operators, adding a null field to 100m gives null, not 100m.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KapitalertraegeTariflicheBesteuerung2009ObParams : BaseParams
    {
        public decimal? BezuegeKorrespondenzprinzip { get; set; }
        public decimal? Hinzurechnungsbetrag { get; set; }
        public decimal? Kapitalertragsteuer { get; set; }
        public decimal? Kirchensteuer { get; set; }
        public decimal? LebensversicherungPar20Abs1Nr6S2 { get; set; }
        public decimal? SonstigeKapitalforderung { get; set; }
        public decimal? UnternehmerischeBeteiligung { get; set; }
        public decimal? WerbungkostenSonstigeKapitalforderung { get; set; }
        public decimal? WerbungkostenUnternehmerischeBeteiligung { get; set; }
    }
}
