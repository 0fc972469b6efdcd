/*
 * Returns two nullable amounts alongside StandardData, Veranlagungsform and Modus; either amount
 * may be null independently of the other.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Kinderbetreuungskosten2006ResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? KinderbetreuungskostenBetriebausgabenWerbungskosten { get; set; }
        public decimal? KinderbetreuungskostenSonderausgaben { get; set; }
    }
}
