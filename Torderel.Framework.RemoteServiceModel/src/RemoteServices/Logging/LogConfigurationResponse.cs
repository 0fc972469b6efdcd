using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Torderel.Framework.RemoteServices.Logging
{
    /// <summary>
    /// Response from a <see cref="ICentralLoggingRemoteService"/> method with a return value.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Logging/CentralLogging/v01")]
    public class LogConfigurationResponse<T>
    {
        /// <summary>
        /// Gets or sets the value of the response.
        /// </summary>
        [DataMember]
        public T Value { get; set; }


        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        [DataMember]
        public LogConfigurationCallResult Result { get; set; }
    }
}
