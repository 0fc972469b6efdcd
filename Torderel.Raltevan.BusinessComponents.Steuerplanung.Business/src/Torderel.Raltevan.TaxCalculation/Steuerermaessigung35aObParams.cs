/*
 * Three nullable decimal inputs, including a service kind that is stored as a number.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Steuerermaessigung35aObParams : BaseParams
    {
        public decimal? Anteil { get; set; }
        public decimal? ArtDerDienstleistungNach35aEStG { get; set; }
        public decimal? Aufwendung { get; set; }
    }
}
