/*
 * Shows the local machine's own inventory entry, where roles can be added, removed, cleared or
 * set. Custom parameters come back as writable keys. UpdateCentralConfiguration pushes the entry
 * to the central configuration, and the last error and an up-to-date flag report how that went.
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
    public interface IConfigInventoryMachineConfigurationLocal
    {
        void AddRole(ConfigInventoryMachineRole role2Add);
        void ClearRoles();
        void RemoveRole(ConfigInventoryMachineRole role2Remove);
        ConfigInventoryMachineRole Roles { get; set; }
        void UpdateCentralConfiguration();
        bool IsInRole(ConfigInventoryMachineRole role2Check);
        string MachineName { get; }
        DateTime LastModified { get; }
        /// <summary>
        /// Holds an Exception object rather than throwing it, so a failed update can be read after
        /// the call.
        /// </summary>
        Exception LastUpdateCentralError { get; }
        bool CentralConfigurationIsUpToDate { get; }
        IConfigKey GetCustomParameters(ConfigInventoryMachineRole targetRole);
        IConfigKey GetMachineCustomParameters();
    }
}
