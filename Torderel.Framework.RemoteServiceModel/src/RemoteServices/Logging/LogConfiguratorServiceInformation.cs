using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Torderel.Framework.RemoteServices.Logging
{
    /// <summary>
    /// Information about a log configurator service.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Logging/CentralLogging/v01")]
    public class LogConfiguratorServiceInformation
    {
        /// <summary>
        /// Unique pair of application processes.
        /// </summary>
        [DataMember]
        public string ApplicationKey { get; set; }

        /// <summary>
        /// Name of application processes.
        /// </summary>
        /// <remarks>
        /// Only to have a more readable application key.
        /// </remarks>
        [DataMember]
        public string ApplicationName { get; set; }

        /// <summary>
        /// Description the service.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Unique identifier for the service code.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Information about the trace configuration
        /// </summary>
        [DataMember]
        public TraceConfigurationInformation TraceConfigurationInformation { get; set; }
    }
}
