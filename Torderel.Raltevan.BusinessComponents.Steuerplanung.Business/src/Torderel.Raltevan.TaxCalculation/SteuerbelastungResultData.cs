namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Tax burden of the overview: income tax, solidarity surcharge, church tax and total.
    /// </summary>
    public class SteuerbelastungResultData
    {
        public decimal? Einkommensteuer { get; set; }
        public decimal? Gesamtsteuer { get; set; }
        public decimal? GesamtsteuerbelastungInklusiveNichtErklaerteKapitalertraege { get; set; }
        public decimal? GesamtsteuerbelastungNichtErklaerteKapitalertraege { get; set; }
        public decimal? Kirchensteuer { get; set; }
        public decimal? Solidaritaetszuschlag { get; set; }
    }
}
