/*
 * Collects the shared Kirchensteuer base figures for a calculation, from income sums through
 * ZuVersteuerndesEinkommen to the Bemessungsgrundlage; it is the type of
 * KirchensteuerResultData.Bemessungsgrundlagen.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KirchensteuerBemessungsgrundlagenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? BemessungsgrundlageInklusiveSteuerNach32d { get; set; }
        public YearBasedTestResultBerechnungsKontext? BerechnungsKontext { get; set; }
        public decimal? GesamtbetraegeDerEinkuenfte { get; set; }
        public decimal? Kirchensteuersatz { get; set; }
        public decimal? MonateMitGemeinsamerKirchensteuerpflicht { get; set; }
        public decimal? SteuerAufGesamtbetraege { get; set; }
        public decimal? SteuerAufSummenDerEinkuenfte { get; set; }
        public decimal? SummenDerEinkuenfte { get; set; }
        public decimal? ZuVersteuerndesEinkommen { get; set; }
        public decimal? ZuVersteuerndesEinkommenOhneSteuerfreieTeileinkuenfte { get; set; }
        /// <summary>
        /// The two bool flags are non-nullable and default to false, unlike the surrounding
        /// nullable amounts.
        /// </summary>
        public bool AreKonfessionsverschieden { get; set; }
        /// <summary>
        /// Sits apart from BemessungsgrundlageInklusiveSteuerNach32d; both are independent nullable
        /// values with no link enforced by this class.
        /// </summary>
        public decimal? Bemessungsgrundlage { get; set; }
        public bool IsLandMitErlassbetrag { get; set; }
        public decimal? Kinderfreibetraege { get; set; }
    }
}
