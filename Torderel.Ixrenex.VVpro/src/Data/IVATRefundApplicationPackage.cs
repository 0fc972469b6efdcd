namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using Torderel.Framework.Extenders;
    using System;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Represents a row in the table <see cref="Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackage" />.
    /// </summary>
    [DbInfoAttribute(TableName = "u_vsa_VATRefundApplicationPackage", Alias = "VATRefundApplicationPackage")]
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public interface IVATRefundApplicationPackage : IDataObject, IExtendable
    {
        
        /// <summary>
        /// Gets or sets the value for field 'SentDateTime'.
        /// </summary>
        System.Nullable<DateTime> SentDateTime { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'Elma5Version'.
        /// </summary>
        System.Nullable<int> Elma5Version { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdVatRefundApplicationPackage'.
        /// </summary>
        int IdVatRefundApplicationPackage { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'PaketName'.
        /// </summary>
        string PaketName { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'BelegeValidierungErfolgreichMitVersion'.
        /// </summary>
        System.Nullable<int> BelegeValidierungErfolgreichMitVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'AntraegeValidierungErfolgreichMitVersion'.
        /// </summary>
        System.Nullable<int> AntraegeValidierungErfolgreichMitVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'PaketValidierungErfolgreichMitVersion'.
        /// </summary>
        System.Nullable<int> PaketValidierungErfolgreichMitVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdMandant'.
        /// </summary>
        int IdMandant { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'Notiz'.
        /// </summary>
        string Notiz { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdRepresentative'.
        /// </summary>
        System.Nullable<int> IdRepresentative { get; set; }
        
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
