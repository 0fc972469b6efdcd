namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using Torderel.Framework.Extenders;
    using System;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Represents a row in the table <see cref="Torderel.Ixrenex.VVpro.Data.IVATRefundApplication" />.
    /// </summary>
    [DbInfoAttribute(TableName = "u_vsa_VATRefundApplication", Alias = "VATRefundApplication")]
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public interface IVATRefundApplication : IDataObject, IExtendable
    {
        
        /// <summary>
        /// Gets or sets the value for field 'ReferenceNumber'.
        /// </summary>
        string ReferenceNumber { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'Eingangsdatum'.
        /// </summary>
        System.Nullable<DateTime> Eingangsdatum { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'RefundPeriodStart'.
        /// </summary>
        System.Nullable<DateTime> RefundPeriodStart { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'RefundPeriodEnd'.
        /// </summary>
        System.Nullable<DateTime> RefundPeriodEnd { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdVatRefundApplication'.
        /// </summary>
        int IdVatRefundApplication { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'TaxReferenceNumber'.
        /// </summary>
        string TaxReferenceNumber { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ErklaerungKeineLeistungen'.
        /// </summary>
        System.Nullable<bool> ErklaerungKeineLeistungen { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ErklaerungBestLeistungen1'.
        /// </summary>
        System.Nullable<bool> ErklaerungBestLeistungen1 { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ErklaerungBestLeistungen2'.
        /// </summary>
        System.Nullable<bool> ErklaerungBestLeistungen2 { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'BusinessDescriptionList'.
        /// </summary>
        string BusinessDescriptionList { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ErklaerungNurUmsaetze'.
        /// </summary>
        System.Nullable<bool> ErklaerungNurUmsaetze { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdVatRefundApplicationParent'.
        /// </summary>
        System.Nullable<int> IdVatRefundApplicationParent { get; set; }

        /// <summary>
        /// Gets or sets the value for field 'IdDetailedBankAccount'.
        /// </summary>
        System.Nullable<int> IdDetailedBankAccount { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdRepresentative'.
        /// </summary>
        int IdRepresentative { get; set; }

        /// <summary>
        /// Gets or sets the value for field 'IdCountryIsoCode'.
        /// </summary>
        string IdCountryIsoCode { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'GueltigAB'.
        /// </summary>
        DateTime GueltigAB { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdApplicant'.
        /// </summary>
        int IdApplicant { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'Notiz'.
        /// </summary>
        string Notiz { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdVatRefundApplicationPackage'.
        /// </summary>
        System.Nullable<int> IdVatRefundApplicationPackage { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'AntragValidierungErfolgreichMitVersion'.
        /// </summary>
        System.Nullable<int> AntragValidierungErfolgreichMitVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'BelegeValidierungErfolgreichMitVersion'.
        /// </summary>
        System.Nullable<int> BelegeValidierungErfolgreichMitVersion { get; set; }

        /// <summary>
        /// Gets or sets the value for field 'SentDateTime'.
        /// </summary>
        System.Nullable<DateTime> SentDateTime { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdMandant'.
        /// </summary>
        int IdMandant { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'Typ'.
        /// </summary>
        string Typ { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'SentPosition'.
        /// </summary>
        System.Nullable<int> SentPosition { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'UserState'.
        /// </summary>
        string UserState { get; set; }
        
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
