using System;
using Torderel.Framework.Diagnostics;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Torderel.Framework.RemoteServices.Logging
{
    /// <summary>
    /// Information about a single log entry.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Logging/CentralLogging/v01")]
    [DebuggerDisplay("{Message}")]
    public class LogEntry
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        [DataMember]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the trace category.
        /// </summary>
        /// <value>The trace category.</value>
        [DataMember]
        public string TraceCategory { get; set; }

        /// <summary>
        /// Gets or sets the trace level.
        /// </summary>
        /// <value>The trace level.</value>
        [DataMember]
        public Level TraceLevel { get; set; }

        /// <summary>
        /// Gets or sets the application key.
        /// </summary>
        /// <value>The application key.</value>
        [DataMember]
        public string ApplicationKey { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        /// <value>The user.</value>
        [DataMember]
        public string User { get; set; }


        /// <summary>
        /// Gets or sets the request id.
        /// </summary>
        /// <value>The request id.</value>
        [DataMember]
        public string RequestId { get; set; }

        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        /// <value>The timestamp.</value>
        [DataMember]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the process id.
        /// </summary>
        /// <value>The process id.</value>
        [DataMember]
        public string ProcessId { get; set; }

        /// <summary>
        /// Gets or sets the thread id.
        /// </summary>
        /// <value>The thread id.</value>
        [DataMember]
        public string ThreadId { get; set; }

        /// <summary>
        /// Gets or sets the exception.
        /// </summary>
        /// <value>The exception.</value>
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "This is by design of the interface.")]
        [DataMember]
        [Browsable(false)]
        public LogEntryExceptionInformation[] ExceptionsInformation { get; set; }

        /// <summary>
        /// Gets or sets the additional information.
        /// </summary>
        /// <value>The additional information.</value>
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "This is by design of the interface.")]
        [DataMember]
        [Browsable(false)]
        public LogEntryAdditionalInformation[] AdditionalInformation { get; set; }
    }
}
