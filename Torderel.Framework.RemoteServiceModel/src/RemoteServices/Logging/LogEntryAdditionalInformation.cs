using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Torderel.Framework.RemoteServices.Logging
{
    /// <summary>
    /// Additional information for a particular log entry.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Logging/CentralLogging/v01")]
    public class LogEntryAdditionalInformation
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [DataMember]
        public string Value { get; set; }
    }
}
