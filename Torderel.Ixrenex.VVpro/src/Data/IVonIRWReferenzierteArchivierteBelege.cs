namespace Torderel.Ixrenex.VVpro.Data
{
    using Torderel.Framework.Data.DataObjects;
    using Torderel.Framework.Extenders;
    using System;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Represents a row in the table <see cref="Torderel.Ixrenex.VVpro.Data.IVonIRWReferenzierteArchivierteBelege" />.
    /// </summary>
    [DbInfoAttribute(TableName = "u_vsa_VonIRWReferenzierteArchivierteBelege", Alias = "VonIRWReferenzierteArchivierteBelege")]
    [GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public interface IVonIRWReferenzierteArchivierteBelege : IDataObject, IExtendable
    {
        
        /// <summary>
        /// Gets or sets the value for field 'Id'.
        /// </summary>
        int Id { get; set; }
        
        /// <summary>
        /// Gets or sets the value for field 'ReferenzIdIrwBuchung'.
        /// </summary>
        Guid ReferenzIdIrwBuchung { get; set; }
    }
}
