/*
 * Shows a machine as recorded in the central inventory. It gives the machine's roles and name,
 * whether it is the own machine, when it was modified and published, its read-only custom
 * parameters, and a settable install data environment id. It can also remove itself from the
 * configuration database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB.CentralConfiguration
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigInventoryMachineConfigurationCentral
    {
        bool IsInRole(ConfigInventoryMachineRole role2Check);
        string MachineName { get; }
        ConfigInventoryMachineRole Roles { get; }
        void RemoveFromConfigDB();
        bool IsOwnMachine { get; }
        DateTime LastModified { get; }
        DateTime LastPublished { get; }
        /// <summary>
        /// Returns IConfigKeyReadOnly, whereas the local machine view returns a writable IConfigKey
        /// for the same call.
        /// </summary>
        IConfigKeyReadOnly GetCustomParameters(ConfigInventoryMachineRole targetRole);
        IConfigKeyReadOnly GetMachineCustomParameters();
        string InstallDataEnvId { get; set; }
    }
}
