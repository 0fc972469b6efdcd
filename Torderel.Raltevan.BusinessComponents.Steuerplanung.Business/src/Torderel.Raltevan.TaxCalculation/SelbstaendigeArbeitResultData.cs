/*
 * Returns one nullable Einkuenfte amount with StandardData, Veranlagungsform and Modus.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class SelbstaendigeArbeitResultData : IResultData
    {
        public StandardParams StandardData { get; set; }
        public Veranlagungsform Veranlagungsform { get; set; }
        public Berechnungsmodus Modus { get; set; }
        public decimal? Einkuenfte { get; set; }
    }
}
