using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Torderel.Framework.RemoteServices.Logging
{
    /// <summary>
    /// Filter used to query log entries
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Logging/CentralLogging/v01")]
    public class LogEntryFilter
    {
        /// <summary>
        /// A <see cref="System.String"/> with leading and trailing wildcards of the request ID
        /// </summary>
        /// <value>The request id.</value>
        [DataMember]
        public string RequestId { get; set; }

        /// <summary>
        /// Gets or sets the application keys.
        /// </summary>
        /// <value>The application keys.</value>
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "This is by design of the interface.")]
        [DataMember]
        public string[] ApplicationKeys { get; set; }

        /// <summary>
        /// The inclusive start point for Timestamp
        /// </summary>
        /// <value>The timestamp from.</value>
        [DataMember]
        public DateTime? TimestampFrom { get; set; }

        /// <summary>
        /// The exclusive end point for Timestamp
        /// </summary>
        /// <value>The timestamp to.</value>
        [DataMember]
        public DateTime? TimestampTo { get; set; }
    }
}
