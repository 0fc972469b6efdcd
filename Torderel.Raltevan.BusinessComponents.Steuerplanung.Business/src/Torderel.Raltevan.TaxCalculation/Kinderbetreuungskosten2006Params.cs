/*
 * Mixes optional amounts and counts with non-nullable fields; Familienart and
 * ZuordnungKinderbetreuungskosten are short codes that default to 0 and ElternteilIstKrank
 * defaults to false when left unset, so 0 or false cannot be told apart from not set.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Kinderbetreuungskosten2006Params : BaseParams
    {
        public decimal? AnteilAnBetreuungskosten { get; set; }
        public int? AnzahlKinderZwischenDreiUndSechs { get; set; }
        public int? AnzahlKinderZwischenNullUndVierzehn { get; set; }
        public bool ElternteilIstKrank { get; set; }
        public short Familienart { get; set; }
        public decimal? Gesamtaufwendungen { get; set; }
        public decimal? SelbstermittelteBetriebsausgabenWerbungskosten { get; set; }
        public decimal? SelbstermittelteSonderausgaben { get; set; }
        public short ZuordnungKinderbetreuungskosten { get; set; }
    }
}
