/*
 * Forms the root of the Kirchensteuer result tree: overall amounts sit beside nested blocks for
 * the Bemessungsgrundlagen, the per-person figures and the konfessionsgleich,
 * konfessionsverschieden and glaubensverschieden cases. Every nested property is a reference that
 * is null until assigned, so code walking the tree must check each branch before reading it.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KirchensteuerResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public KirchensteuerBemessungsgrundlagenResultData Bemessungsgrundlagen { get; set; }
        public KirchensteuerBemessungsgrundlagenPersonResultData BemessungsgrundlagenEhegatte { get; set; }
        public KirchensteuerBemessungsgrundlagenPersonResultData BemessungsgrundlagenSteuerpflichtiger { get; set; }
        public decimal? Erlassbetrag { get; set; }
        public KirchensteuerGlaubensverschiedenResultData Glaubensverschieden { get; set; }
        public decimal? Kirchensteuer { get; set; }
        public KirchensteuerPersonResultData KirchensteuerEhegatte { get; set; }
        public decimal? KirchensteuerKappungssatz { get; set; }
        public decimal? KirchensteuerKirchensteuersatz { get; set; }
        public KirchensteuerPersonResultData KirchensteuerSteuerpflichtiger { get; set; }
        /// <summary>
        /// Konfessionsgleich uses the plain KirchensteuerBaseResultData, while the other two cases
        /// wrap per-person instances of it.
        /// </summary>
        public KirchensteuerBaseResultData Konfessionsgleich { get; set; }
        public KirchensteuerKonfessionsverschiedenResultData Konfessionsverschieden { get; set; }
    }
}
