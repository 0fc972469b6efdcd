/*
 * Takes an optional pension amount, optional start and end dates and an optional self-determined
 * percentage.
 */
using System;

namespace Torderel.Raltevan.TaxCalculation
{
    public class LeibrenteSonstigeObParams : BaseParams
    {
        public decimal? Rente { get; set; }
        public DateTime? Rentenbeginn { get; set; }
        public DateTime? Rentenende { get; set; }
        public decimal? SelbstermittelterProzentualerErtragsanteil { get; set; }
    }
}
