using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Framework.AppLauncher.Model
{
    /// <summary>
    /// A running application known to the app launcher: its id and what it is working on.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/AppLauncher/Contracts/V01")]
    public class ApplicationInfo
    {
        /// <summary>The id the application is registered under.</summary>
        [DataMember]
        public Guid Guid { get; set; }

        /// <summary>What the application works on (consultant, client, year ...).</summary>
        [DataMember]
        public Productivity Productivity { get; set; }
    }
}
