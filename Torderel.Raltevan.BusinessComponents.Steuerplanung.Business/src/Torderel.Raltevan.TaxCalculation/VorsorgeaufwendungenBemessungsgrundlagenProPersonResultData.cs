/*
 * Per-person bases combining an AltersvorsorgeaufwendungenResultData and a
 * ZusaetzlicheFreiwilligePflegeVersicherungResultData; both nested references start as null.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VorsorgeaufwendungenBemessungsgrundlagenProPersonResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public AltersvorsorgeaufwendungenResultData Altersvorsorgeaufwendungen { get; set; }
        public ZusaetzlicheFreiwilligePflegeVersicherungResultData ZusaetzlicheFreiwilligePflegeVersicherung { get; set; }
    }
}
