using System;
using Torderel.VGS.Core;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Descriptor for moving instances over, with a flag to skip a row and its migration state.
    /// </summary>
    public interface IInstanceDescriptorMigration : IInstanceDescriptorBase
    {
        /// <summary>
        /// When set, the row is left out of the migration.
        /// </summary>
        bool Ignore { get; set; }
        VGSMigrationState MigrationState { get; set; }
        Guid InstanceUniqueId { get; set; }

        /// <summary>
        /// Nullable fields from the source system, null where it held no value.
        /// </summary>
        int? ComfortCreationYear { get; set; }
        int? ComfortVj { get; set; }
        int? ComfortOrderId { get; set; }
        int? ComfortOrderNumber { get; set; }
        int? ComfortSubOrderNumber { get; set; }
        string ComfortOrderTypeShortName { get; set; }
        string ComfortOrderTypeName { get; set; }
        string ComfortOrderName { get; set; }
        string ComfortSubOrderName { get; set; }
    }
}
