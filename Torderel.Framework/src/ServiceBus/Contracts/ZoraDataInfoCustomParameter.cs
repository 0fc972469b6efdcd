using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    ///   Represents a data info custom parameter which is available vie the GetTaxNoticeDataInfo and GetTaxDataInfo operation
    ///   of the CrosscutService regardless of the used protocol (JSON or XML).
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    public sealed class ZoraDataInfoCustomParameter : BusinessObject
    {
        /// <summary>
        /// Gets or sets the key of the data info custom parameter.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the value of the data info custom parameter.
        /// </summary>
        [DataMember]
        public string Value { get; set; }
    }
}
