using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Torderel.Framework.ServiceBus.Contracts.UntypedDataHolder
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class UntypedDataHolder : BusinessObject
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        [DataMember]
        public string Content { get; set; }
    }
}
