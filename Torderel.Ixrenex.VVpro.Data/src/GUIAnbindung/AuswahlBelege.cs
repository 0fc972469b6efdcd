using System;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Row in the receipt selection list. It has no application id, so the row does not tell
    /// whether the receipt is already linked.
    /// </summary>
    public class AuswahlBelege : IAuswahlBelege
    {
        public int Id { get; set; }
        public DateTime? IssuingDate { get; set; }
        public string ReferenceNumber { get; set; }
        public string EUSupplier { get; set; }
        public decimal? TaxableAmount { get; set; }
        public decimal? VATAmount { get; set; }
        public decimal? DeductibleVATAmount { get; set; }
        public decimal? DeductibleVATAmountAfterProRata { get; set; }
        public string Country { get; set; }
        public bool DigiBeleg { get; set; }
        public bool? BelegValidierungErfolgreich { get; set; }
        public string AmountCurrency { get; set; }
    }
}
