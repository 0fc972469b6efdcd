/*
 * Holds one optional expense amount, Aufwendungen, on top of BaseParams.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class AussergewoehnlicheBelastungenAndereObParams : BaseParams
    {
        public decimal? Aufwendungen { get; set; }
    }
}
