/*
 * Holds a comparison of Zulage against Sonderausgabenabzug: ZvE and tax before and after the
 * deduction, Steuerersparnis, FoerderquoteMitGuenstigerpruefung and
 * AnzusetzenderSonderausgabenabzug. All are nullable, so comparing Steuerersparnis with Zulage via
 * > returns false when either is null rather than throwing.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class RiesterSonderausgabenabzugVsZulageResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnzusetzenderSonderausgabenabzug { get; set; }
        public decimal? FoerderquoteMitGuenstigerpruefung { get; set; }
        public decimal? Sonderausgabenabzug { get; set; }
        public decimal? SteuerAufZvEnachSonderausgabenabzug { get; set; }
        public decimal? SteuerAufZvEvorSonderausgabenabzug { get; set; }
        public decimal? Steuerersparnis { get; set; }
        public decimal? Zulage { get; set; }
        public decimal? ZvEnachSonderausgabenabzug { get; set; }
        public decimal? ZvEvorSonderausgabenabzug { get; set; }
    }
}
