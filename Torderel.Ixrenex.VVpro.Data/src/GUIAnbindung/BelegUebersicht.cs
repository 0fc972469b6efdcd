using System;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// Overview row for one receipt. The amounts are nullable, so an empty cell stays distinct from
    /// zero.
    /// </summary>
    public class BelegUebersicht : IBelegUebersicht
    {
        public int Id { get; set; }
        public int? IdVATRefundApplication { get; set; }
        public DateTime? IssuingDate { get; set; }
        public string ReferenceNumber { get; set; }
        public string EUSupplier { get; set; }
        public decimal? TaxableAmount { get; set; }
        public decimal? VATAmount { get; set; }
        public decimal? DeductibleVATAmount { get; set; }
        public decimal? DeductibleVATAmountAfterProRata { get; set; }
        public string AmountCurrency { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// MitDigitalenBeleg and DigiBeleg are two separate flags; neither one is derived from the
        /// other.
        /// </summary>
        public bool MitDigitalenBeleg { get; set; }
        /// <summary>
        /// Null means the receipt has not been validated yet; false means validation failed.
        /// </summary>
        public bool? BelegValidierungErfolgreich { get; set; }
        public bool Verknuepft { get; set; }
        public bool DigiBeleg { get; set; }
        public DateTime? SentDate { get; set; }
        public int? SentPosition { get; set; }
    }
}
