/*
 * Result for an independent-work disposal. Its members match
 * VeraeusserungsgewinnPar16GewerbebetriebObResultData one for one, but it is a separate type, so
 * values must be copied field by field.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VeraeusserungsgewinnPar16SelbstaendigObResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Freibetrag { get; set; }
        public bool RuecklagenNachPar6bOder6cWurdeInAnspruchGenommen { get; set; }
        public decimal? SteuerpflichtigerBeguenstigterVeraeusserungsgewinn { get; set; }
        public decimal? SteuerpflichtigerVeraeusserungsgewinn { get; set; }
        public decimal? VerbleibendeSteuerpflichtigeTeileinkuenfte { get; set; }
    }
}
