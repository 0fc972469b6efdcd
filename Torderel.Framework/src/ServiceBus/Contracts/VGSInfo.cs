using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Stores information about a productivity of a program specific parameters.
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class VGSInfo : BusinessObject
    {
        /// <summary>
        /// Gets or sets the productivity.
        /// </summary>
        /// <value>The productivity.</value>
        [DataMember]
        public InitialProductivity Productivity { get; set; }

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>The parameters.</value>
        [DataMember]
        public IDictionary<string, string> Parameters { get; set; }
    }
}
