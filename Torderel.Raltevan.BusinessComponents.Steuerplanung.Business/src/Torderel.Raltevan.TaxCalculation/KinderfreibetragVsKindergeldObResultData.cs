/*
 * Holds paired ZveVorFreibetrag/ZveNachFreibetrag and SteuerVorFreibetrag/SteuerNachFreibetrag
 * amounts beside Steuerersparnis, Kindergeld and the freibetrag values; all are nullable, so a
 * lifted comparison between a pair yields false when either side is null.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KinderfreibetragVsKindergeldObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? AnzusetzenderFreibetrag { get; set; }
        public decimal? Kinderfreibetrag { get; set; }
        public decimal? Kindergeld { get; set; }
        public decimal? SteuerNachFreibetrag { get; set; }
        public decimal? SteuerVorFreibetrag { get; set; }
        public decimal? Steuerersparnis { get; set; }
        public decimal? ZveNachFreibetrag { get; set; }
        public decimal? ZveVorFreibetrag { get; set; }
    }
}
