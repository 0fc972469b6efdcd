using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Torderel.Framework.ServiceBus.Contracts.TaskLinkItem
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class TaskLinkItem : BusinessObject
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [DataMember]
        public object Value { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is parameter.
        /// </summary>
        /// <value><c>true</c> if this instance is parameter; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsParameter { get; set; }
    }
}
