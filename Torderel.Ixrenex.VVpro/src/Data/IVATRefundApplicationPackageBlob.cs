namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using Torderel.Framework.Extenders;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Represents a row in the table <see cref="Torderel.Ixrenex.VVpro.Data.IVATRefundApplicationPackageBlob" />.
    /// </summary>
    [DbInfoAttribute(TableName = "u_vsa_VATRefundApplicationPackageBlob", Alias = "VATRefundApplicationPackageBlob")]
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public interface IVATRefundApplicationPackageBlob : IDataObject, IExtendable
    {
        
        /// <summary>
        /// Gets or sets the value for field 'IdVatRefundApplicationPackageBlob'.
        /// </summary>
        int IdVatRefundApplicationPackageBlob { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'FileBinary'.
        /// </summary>
        object FileBinary { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdVatRefundApplicationPackage'.
        /// </summary>
        int IdVatRefundApplicationPackage { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'FileName'.
        /// </summary>
        string FileName { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'FileTyp'.
        /// </summary>
        string FileTyp { get; set; }
        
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
