using System;
using Torderel.VGS.Core;

namespace Torderel.VGS.DataInterfaces.DataInterfaces
{
    /// <summary>
    /// VGS object that is attached to dcInstance while migration
    /// </summary>
    public interface IInstanceDescriptorMigration
    {
        /// <summary>
        /// Gets or sets a value indicating whether vra drops this instance.
        /// When set to <c>true</c>, it should be ignored in all further migration steps.
        /// </summary>
        /// <remarks>
        /// Existing migration provider does not properly handles this attribute. This attribute is respected for exported deltas. DC knows this attribute. 
        /// </remarks>
        /// <value>
        ///   Determines whether vra drops this instance.
        /// </value>
        bool Ignore { get; set; }

        /// <summary>
        /// Gets or sets the state of the migration.
        /// This is required at Touchpoints like VCU and VCR.
        /// </summary>
        /// <value>
        /// The state of the migration.
        /// </value>
        VGSMigrationState MigrationState { get; set; }

        /// <summary>
        /// Gets or sets the unique id of the instance, like DocumentId.
        /// Depending on the kind of instance a unique id might not exist.
        /// </summary>
        /// <value>
        /// The unique id of the instance, like DocumentId.
        /// </value>
        Guid InstanceUniqueId { get; set; }
        
        /// <summary>
        /// Gets or sets the Comfort creation year property.
        /// </summary>
        /// <value>
        /// The comfort creation year.
        /// </value>
        int? ComfortCreationYear { get; set; }

        /// <summary>
        /// Gets or sets the Comfort Vj property.
        /// </summary>
        /// <value>
        /// The comfort Vj.
        /// </value>
        int? ComfortVj { get; set; }

        /// <summary>
        /// Gets or sets the Comfort order id property.
        /// </summary>
        /// <value>
        /// The comfort order id.
        /// </value>
        int? ComfortOrderId { get; set; }

        /// <summary>
        /// Gets or sets the Comfort number property.
        /// </summary>
        /// <value>
        /// The comfort number.
        /// </value>
        int? ComfortOrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the Comfort sub number property.
        /// </summary>
        /// <value>
        /// The comfort sub number.
        /// </value>
        int? ComfortSubOrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the Comfort order type short name property.
        /// </summary>
        /// <value>
        /// The comfort order type short name.
        /// </value>
        string ComfortOrderTypeShortName { get; set; }

        /// <summary>
        /// Gets or sets the Comfort order type name property.
        /// </summary>
        /// <value>
        /// The comfort order type name.
        /// </value>
        string ComfortOrderTypeName { get; set; }

        /// <summary>
        /// Gets or sets the Comfort order name property.
        /// </summary>
        /// <value>
        /// The comfort order name.
        /// </value>
        string ComfortOrderName { get; set; }

        /// <summary>
        /// Gets or sets the Comfort sub order name property.
        /// </summary>
        /// <value>
        /// The comfort sub order name.
        /// </value>
        string ComfortSubOrderName { get; set; }
    }
}
