/*
 * Collects the provident-expense bases as nested results for capital life insurance, basic health
 * and care insurance, and basic provision, plus a summed per-person object and a nullable total of
 * other expenses.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorsorgeaufwendungenBemessungsgrundlagenResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public KapitalLebensVersicherungResultData AnsatzKapitalLebensVersicherung { get; set; }
        public BasisKrankenPflegeVersicherungResultData BasisKrankenPflegeVersicherung { get; set; }
        public BasisversorgungResultData BasisversorgungResultData { get; set; }
        /// <summary>
        /// Reuses the per-person type to hold summed bases, so it has the same shape as one
        /// person's entry but stands for the combined values.
        /// </summary>
        public VorsorgeaufwendungenBemessungsgrundlagenProPersonResultData SummeBemessungsgrundlagen { get; set; }
        public decimal? SummeSonstigeVorsorgeaufwendungen { get; set; }
    }
}
