using System;
using System.Collections.Generic;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Data.GUIAnbindung
{
    /// <summary>
    /// One imported receipt row. Supplier data is flattened into it, so each row carries its own
    /// supplier copy.
    /// </summary>
    public class ImportCryBelege : IImportCryBelege
    {
        public int Id { get; set; }
        public string MandantenNummer { get; set; }
        public string MandantenName { get; set; }
        public string Verguetungszeitraum { get; set; }
        public string Sachverhalt { get; set; }
        public string Filename { get; set; }
        public string LieferantNameFree { get; set; }
        public string LieferantStreet { get; set; }
        public string LieferantBuildingIdentifier { get; set; }
        public string LieferantPostCode { get; set; }
        public string LieferantCity { get; set; }
        public string LieferantCountry { get; set; }
        public string LieferantVATIdentification { get; set; }
        /// <summary>
        /// List of service descriptions for this receipt; it may be null if none were imported.
        /// </summary>
        public List<IImportLBList> LBListe { get; set; }
        public DateTime? IssuingDate { get; set; }
        public string ReferenceNumber { get; set; }
        public decimal? TaxableAmount { get; set; }
        public decimal? VATAmount { get; set; }
        public decimal? DeductibleVATAmount { get; set; }
        /// <summary>
        /// Pro rata rate as imported, kept separate from the deductible amount it applies to.
        /// </summary>
        public decimal? ProRataSatz { get; set; }
        /// <summary>
        /// Path to the electronic receipt file, stored as text; the file itself is not held here.
        /// </summary>
        public string PfadElektronischerBeleg { get; set; }
        public string Country { get; set; }
        public string Leistungsbeschreibungen { get; set; }
    }
}
