using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Contains parameters to define which productivities for an object contract should be returned by an Api operation.
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class ProductivityParameter : Result
    {
        /// <summary>
        /// Gets or sets a value indicating whether to [show dialog].
        /// </summary>
        /// <value><c>true</c> if [show dialog] otherwise, <c>false</c>.</value>
        [DataMember]
        public bool ShowDialog { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to [read joined productivities].
        /// </summary>
        /// <value><c>true</c> if [read joined productivities] otherwise, <c>false</c>.</value>
        [DataMember]
        public bool ReadJoinedProductivities { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is product.
        /// </summary>
        /// <value><c>true</c> if this instance is product; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsProductivity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to [read minor superior productivities].
        /// </summary>
        /// <value>
        /// <c>true</c> if [read minor superior productivities]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool ReadMinorSuperiorProductivities { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to [read reserved productivities].
        /// </summary>
        /// <value><c>true</c> if [read reserved productivities]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool ReadReservedProductivities { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show productivities irrelevant of certain conditions.
        /// </summary>
        /// <value>
        /// <c>true</c> to show productivities irrelevant of certain conditions; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool ShowAllProductivities { get; set; }

        /// <summary>
        /// Gets or sets the external workspace key.
        /// </summary>
        /// <value>
        /// The external workspace key.
        /// </value>
        [DataMember]
        public string ExternalWorkspaceKey { get; set; }
    }
}
