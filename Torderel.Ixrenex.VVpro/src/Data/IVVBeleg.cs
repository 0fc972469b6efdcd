namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using Torderel.Framework.Extenders;
    using System;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Represents a row in the table <see cref="Torderel.Ixrenex.VVpro.Data.IVVBeleg" />.
    /// </summary>
    [DbInfoAttribute(TableName = "u_vsa_VVBeleg", Alias = "VVBeleg")]
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public interface IVVBeleg : IDataObject, IExtendable
    {
        
        /// <summary>
        /// Gets or sets the value for field 'CurrencyDocument'.
        /// </summary>
        string CurrencyDocument { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'CurrencyRefundCountry'.
        /// </summary>
        string CurrencyRefundCountry { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ExchangeRateDocumentToRefundCountry'.
        /// </summary>
        System.Nullable<decimal> ExchangeRateDocumentToRefundCountry { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ReferenceNumber'.
        /// </summary>
        string ReferenceNumber { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IssuingDate'.
        /// </summary>
        System.Nullable<DateTime> IssuingDate { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'TaxableAmount'.
        /// </summary>
        System.Nullable<decimal> TaxableAmount { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'VatAmount'.
        /// </summary>
        System.Nullable<decimal> VatAmount { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ProRataRate'.
        /// </summary>
        System.Nullable<decimal> ProRataRate { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'DeductibleVatAmount'.
        /// </summary>
        System.Nullable<decimal> DeductibleVatAmount { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IrwBruttobetrag'.
        /// </summary>
        System.Nullable<decimal> IrwBruttobetrag { get; set; }
    
        /// <summary>
        /// Gets or sets the value for field 'Herkunft'.
        /// </summary>
        string Herkunft { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'BelegArt'.
        /// </summary>
        string BelegArt { get; set; }

        /// <summary>
        /// Gets or sets the value for field 'IdVVBeleg'.
        /// </summary>
        int IdVVBeleg { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ReferenzIdIrwBuchung'.
        /// </summary>
        System.Nullable<Guid> ReferenzIdIrwBuchung { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'DigitalenBelegMitsenden'.
        /// </summary>
        System.Nullable<bool> DigitalenBelegMitsenden { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'SequenceNumber'.
        /// </summary>
        System.Nullable<int> SequenceNumber { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdVatRefundApplication'.
        /// </summary>
        System.Nullable<int> IdVatRefundApplication { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdSupplier'.
        /// </summary>
        System.Nullable<int> IdSupplier { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdCountryIsoCode'.
        /// </summary>
        string IdCountryIsoCode { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'GueltigAB'.
        /// </summary>
        System.Nullable<DateTime> GueltigAB { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'BelegValidierungErfolgreichMitVersion'.
        /// </summary>
        System.Nullable<int> BelegValidierungErfolgreichMitVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'SentDateTime'.
        /// </summary>
        System.Nullable<DateTime> SentDateTime { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdMandant'.
        /// </summary>
        int IdMandant { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'SentPosition'.
        /// </summary>
        System.Nullable<int> SentPosition { get; set; }

        /// <summary>
        /// Gets or sets the value for field 'ReferenzIdIrwBuchungGeneralumkehr'.
        /// </summary>
        System.Nullable<Guid> ReferenzIdIrwBuchungGeneralumkehr { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ZusatzInformation1'.
        /// </summary>
        string ZusatzInformation1 { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ZusatzInformation2'.
        /// </summary>
        string ZusatzInformation2 { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ZusatzInformation3'.
        /// </summary>
        string ZusatzInformation3 { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ZusatzInformation4'.
        /// </summary>
        string ZusatzInformation4 { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ZusatzInformation5'.
        /// </summary>
        string ZusatzInformation5 { get; set; }
    }
}
