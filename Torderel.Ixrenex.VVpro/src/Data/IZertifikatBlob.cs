namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using Torderel.Framework.Extenders;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Represents a row in the table <see cref="Torderel.Ixrenex.VVpro.Data.IZertifikatBlob" />.
    /// </summary>
    [DbInfoAttribute(TableName = "u_vsa_ZertifikatBlob", Alias = "ZertifikatBlob")]
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public interface IZertifikatBlob : IDataObject, IExtendable
    {
        
        /// <summary>
        /// Gets or sets the value for field 'IdZertifikatBlob'.
        /// </summary>
        int IdZertifikatBlob { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'PpkZertifikatName'.
        /// </summary>
        string PpkZertifikatName { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'PpkFileBinary'.
        /// </summary>
        object PpkFileBinary { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'PemZertifikatName'.
        /// </summary>
        string PemZertifikatName { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'PemFileBinary'.
        /// </summary>
        object PemFileBinary { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ZertifikatNameFree'.
        /// </summary>
        string ZertifikatNameFree { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'PpkZertifikatPasswort'.
        /// </summary>
        string PpkZertifikatPasswort { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'PemZertifikatPasswort'.
        /// </summary>
        string PemZertifikatPasswort { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ArchivConstraintGuId'.
        /// </summary>
        string ArchivConstraintGuId { get; set; }
        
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
