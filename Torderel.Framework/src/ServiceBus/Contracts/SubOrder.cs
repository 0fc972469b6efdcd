using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Represents a unique sub order of an order
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    public sealed class SubOrder
    {
        /// <summary>
        /// Gets or sets the global unique id.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the order number/id.
        /// </summary>
        [DataMember]
        public int Number { get; set; }

        /// <summary>
        /// Gets or sets the order name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }
    }
}
