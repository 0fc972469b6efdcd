/*
 * Split of the Versorgungsfreibetrag into AnlageN and AnlageSo parts. Allowance and surcharge each
 * appear in a regular and an Ausserordentlich variant, and every variant is its own nullable
 * field.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VersorgungsfreibetragAufteilungResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? VersorgungsfreibetragAnlageN { get; set; }
        public decimal? VersorgungsfreibetragAnlageSo { get; set; }
        public decimal? VersorgungsfreibetragAusserordentlichAnlageN { get; set; }
        public decimal? ZuschlagZumVersorgungsfreibetragAnlageN { get; set; }
        public decimal? ZuschlagZumVersorgungsfreibetragAusserordentlichAnlageN { get; set; }
    }
}
