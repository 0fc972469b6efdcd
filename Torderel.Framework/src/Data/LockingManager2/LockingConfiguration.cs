using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// Serialized with DataContractSerializer, so only members marked DataMember travel to the
    /// service; a new setting that lacks the attribute arrives with its default value.
    /// </summary>
    [DataContract(Namespace = "http://xml.contracts.example/Framework/Data/Contracts/V01")]
    public class LockingConfiguration : ILockingConfiguration
    {
        [DataMember]
        public string LockingNamespace { get; set; }

        [DataMember]
        public string Prefix { get; set; }

        [DataMember]
        public string Schema { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string WorkstationName { get; set; }

        [DataMember]
        public Guid? ClientSessionGuid { get; set; }

        [DataMember]
        public Guid? ServerSessionGuid { get; set; }

        [DataMember]
        public string ConnectionKey { get; set; }

        [DataMember]
        public Guid? ConnectionGuid { get; set; }

        [DataMember]
        public int ConnectionId { get; set; }

        /// <summary>
        /// A plain bool data member defaults to false, so a caller that leaves it unset gets false
        /// for this and the two flags below.
        /// </summary>
        [DataMember]
        public bool AutoConflictOnEqualApplicationParts { get; set; }

        [DataMember]
        public bool AllowForceLock { get; set; }

        [DataMember]
        public bool RemoveConnections { get; set; }
    }
}
