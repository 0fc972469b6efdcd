using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.BusinessLogic.CentralConfiguration;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivate
{
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class ConfigDBPrivate : ConfigDBPrivateInterfaces.IConfigDBPrivate
    {
        /// <summary>
        /// A new ConfigServerConfiguration is built on every read, so callers never share one
        /// instance through this property.
        /// </summary>
        public IConfigServerConfiguration ConfigServerConfiguration
        {
            get { return new ServerConfiguration.ConfigServerConfiguration(); }
        }

        /// <summary>
        /// Sets the local machine role directly and returns the error from the last central update
        /// instead of throwing it; null means no error was recorded.
        /// </summary>
        public Exception SetLocalRoleRaw(ConfigInventoryMachineRole newRole)
        {
            ConfigInventoryMachineConfigurationLocalRaw configInventoryMachineConfigurationLocalRaw =
                new ConfigInventoryMachineConfigurationLocalRaw();
            configInventoryMachineConfigurationLocalRaw.SetRoleRaw(newRole); 

            return configInventoryMachineConfigurationLocalRaw.LastUpdateCentralError;
        }
    }
}
