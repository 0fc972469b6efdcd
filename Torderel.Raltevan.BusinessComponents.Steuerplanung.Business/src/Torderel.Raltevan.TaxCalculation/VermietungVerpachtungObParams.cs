/*
 * Six nullable inputs for one rental object, including a share value whose range is not checked
 * here.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VermietungVerpachtungObParams : BaseParams
    {
        public decimal? Abschreibung { get; set; }
        public decimal? AnteilAnImmobilie { get; set; }
        public decimal? Einnahmen { get; set; }
        public decimal? Schuldzinsen { get; set; }
        public decimal? SelbstermittelterUeberschuss { get; set; }
        public decimal? SonstigeWerbungskosten { get; set; }
    }
}
