using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Torderel.Framework.RemoteServices.Logging
{
    /// <summary>
    /// Information about a listener for a given trace category.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Logging/CentralLogging/v01")]
    public class TraceListenerInformation
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        [DataMember]
        public string Key { get; set; }
    }
}
