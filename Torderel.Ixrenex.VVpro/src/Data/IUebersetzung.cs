namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using Torderel.Framework.Extenders;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Represents a row in the table <see cref="Torderel.Ixrenex.VVpro.Data.IUebersetzung" />.
    /// </summary>
    [DbInfoAttribute(TableName = "u_vsa_Uebersetzung", Alias = "Uebersetzung")]
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public interface IUebersetzung : IDataObject, IExtendable
    {
        
        /// <summary>
        /// Gets or sets the value for field 'Id'.
        /// </summary>
        int Id { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'IdCountryIsoCode'.
        /// </summary>
        string IdCountryIsoCode { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'Text'.
        /// </summary>
        string Text { get; set; }
        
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
