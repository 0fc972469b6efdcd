using System;
using System.Collections.Generic;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// One booking imported for a receipt. IdVVBeleg links it to a receipt, and IdSupplier is a
    /// plain int, so zero stands for unset.
    /// </summary>
    public class ImportIRWBelege : IImportIRWBelege
    {
        public int IdVVBeleg { get; set; }
        public DateTime? IssuingDate { get; set; }
        public string ReferenceNumber { get; set; }
        public decimal? TaxableAmount { get; set; }
        public decimal? VATAmount { get; set; }
        public string Currency { get; set; }
        public string GegenKontoNr { get; set; }
        public string HerkunftsKz { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Gross amount as booked, held alongside the separate taxable and VAT amounts.
        /// </summary>
        public decimal? IRWBruttobetrag { get; set; }
        public string DigiBelegHerkunft { get; set; }
        /// <summary>
        /// Reference to the attached digital document, stored as a string, with its origin in
        /// DigiBelegHerkunft.
        /// </summary>
        public string DigiBelegGuid { get; set; }
        public int IdSupplier { get; set; }
        public string LieferantKontoNr { get; set; }
        public string LieferantNameFree { get; set; }
        public string LieferantStreet { get; set; }
        public string LieferantBuildingIdentifier { get; set; }
        public string LieferantPostCode { get; set; }
        public string LieferantCity { get; set; }
        public string LieferantCountry { get; set; }
        public string LieferantVATIdentification { get; set; }
        public List<IImportLBList> LBListe { get; set; }
    }
}
