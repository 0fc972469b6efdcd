using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Torderel.Framework.RemoteServices.Logging
{
    /// <summary>
    /// Reponse from <see cref="ICentralLoggingRemoteService.GetLogEntries"/>.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Logging/CentralLogging/v01")]
    public class LogEntryResponse
    {
        private IList<LogEntry> logEntries;
        /// <summary>
        /// Gets or sets the log entries.
        /// </summary>
        /// <value>The return value.</value>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [DataMember]
        public IList<LogEntry> LogEntries
        {
            get
            {
                // A null field yields a new empty list on every read, so items added to that list
                // are lost unless it is assigned back through the setter.
                return this.logEntries ?? new List<LogEntry>();
            }
            set
            {
                this.logEntries = value;
            }
        }

        /// <summary>
        /// Gets or sets the result
        /// </summary>
        [DataMember]
        public LogEntryCallResult Result { get; set; }
    }
}
