using Torderel.Framework.Diagnostics;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Torderel.Framework.RemoteServices.Logging
{
    /// <summary>
    /// Information about an exception that occurred in a given context.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Logging/CentralLogging/v01")]
    [DebuggerDisplay("{Message} [{ExceptionType,nq}]")]
    public class LogEntryExceptionInformation
    {
        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        [DataMember]
        public ExceptionMessagePriority Priority { get; set; }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        [DataMember]
        public string ExceptionType { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the stack trace.
        /// </summary>
        /// <value>The stack trace.</value>
        [DataMember]
        public string StackTrace { get; set; }

        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        /// <value>The source.</value>
        [DataMember]
        public string Source { get; set; }


        /// <summary>
        /// Gets or sets the ordinal number.
        /// </summary>
        /// <value>The ordinal number.</value>
        [DataMember]
        public int OrdinalNumber { get; set; }

        /// <summary>
        /// Gets or sets the parent ordinal number.
        /// </summary>
        /// <value>The parent ordinal number.</value>
        [DataMember]
        public int ParentOrdinalNumber { get; set; }

        /// <summary>
        /// Gets or sets the previous sibling ordinal number.
        /// </summary>
        /// <value>The previous sibling ordinal number.</value>
        [DataMember]
        public int PreviousSiblingOrdinalNumber { get; set; }
    }
}
