namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using Torderel.Framework.Extenders;
    using System;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Represents a row in the table <see cref="Torderel.Ixrenex.VVpro.Data.ITransferzaehler" />.
    /// </summary>
    [DbInfoAttribute(TableName = "u_vsa_Transferzaehler", Alias = "Transferzaehler")]
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public interface ITransferzaehler : IDataObject, IExtendable
    {
        
        /// <summary>
        /// Gets or sets the value for field 'BZStAccountId'.
        /// </summary>
        string BZStAccountId { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'Datum'.
        /// </summary>
        DateTime Datum { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'Zaehler'.
        /// </summary>
        int Zaehler { get; set; }
        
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
