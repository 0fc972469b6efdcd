/*
 * Holds optional amounts, an optional child count and one flag;
 * BetreuungskostenWerdenHaelftigAbgezogen is non-nullable and therefore false unless set
 * explicitly.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class Kinderbetreuungskosten2012Params : BaseParams
    {
        public decimal? AnteilAmHoechstbetrag { get; set; }
        public int? AnzahlKinder { get; set; }
        public decimal? Betreuungskosten { get; set; }
        public bool BetreuungskostenWerdenHaelftigAbgezogen { get; set; }
        public decimal? Gesamtaufwendungen { get; set; }
        public decimal? SelbstermittelteBetreuungskosten { get; set; }
    }
}
