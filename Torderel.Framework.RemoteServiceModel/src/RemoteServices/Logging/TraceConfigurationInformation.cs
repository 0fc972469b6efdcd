using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServices.Logging
{
    /// <summary>
    /// Information about the current state of tracing of the’'TraceConfiguration” element from the  configuration database
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Logging/CentralLogging/v01")]
    public class TraceConfigurationInformation
    {
        /// <summary>
        /// Gets or sets the trace categories.
        /// </summary>
        /// <value>The trace categories.</value>
        [DataMember]
        public Collection<TraceCategoryInformation> TraceCategories { get; set; }

        /// <summary>
        /// Gets or sets the level of the trace.
        /// </summary>
        /// <value>The level of the trace.</value>
        [DataMember]
        public Level TraceLevel { get; set; }

        /// <summary>
        /// Gets or sets the tracing state.
        /// </summary>
        /// <value>The tracing state.</value>
        [DataMember]
        public bool TracingState { get; set; }

        /// <summary>
        /// Gets or sets the trace listener.
        /// </summary>
        /// <value>The trace listener.</value>
        [DataMember]
        public Collection<TraceListenerInformation> TraceListener { get; set; }
    }
}
