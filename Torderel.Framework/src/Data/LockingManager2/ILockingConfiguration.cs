using System;

namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// Mirrors every member of LockingConfiguration, so a new setting has to be added both here and
    /// there with DataMember.
    /// </summary>
    public interface ILockingConfiguration
    {
        string LockingNamespace { get; set; }

        string Prefix { get; set; }

        string Schema { get; set; }

        string UserName { get; set; }

        string WorkstationName { get; set; }

        Guid? ClientSessionGuid { get; set; }

        Guid? ServerSessionGuid { get; set; }

        string ConnectionKey { get; set; }

        Guid? ConnectionGuid { get; set; }

        int ConnectionId { get; set; }

        bool AutoConflictOnEqualApplicationParts { get; set; }

        bool AllowForceLock { get; set; }

        bool RemoveConnections { get; set; }
    }
}
