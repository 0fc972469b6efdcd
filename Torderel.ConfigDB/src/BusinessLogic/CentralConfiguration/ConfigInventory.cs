using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.CentralConfiguration;

namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
    /// <summary>
    /// This implementation gets the current configuration from the central configuration.
    /// </summary>
    /// @brief
    /// Implementation of the central machine inventory.
    /// @details
    /// The ConfigDB central machine inventory is implemented here.
    /// 
    /// It stores the components, that (this version is supposed) are installed or somehow managed on
    /// all machines in the domain. There are different kinds of these components. The task of the
    /// installation server is to describe, which applications and with wich configuration options shall
    /// be installed like special printer settings. With that configuration information the automatic
    /// installation is able to work and do the installation with minimal user intervention.
    /// 
    /// Also some actions may refer to single components stored in the inventory, like publishing option
    /// settings and so on.
    /// 
    /// Each machine name of the domain is a key in the inventory, it points to all the information, that
    /// amy have to be collected later to understand the construction plan of the machine the client
    /// component is running on.
    /// 
    /// NOTE: the role names reflect production sites 'roles', not the machine, since a machine might not
    /// have different roles at the same time. That is the reason why they are stored independatly outside
    /// the mahcine folder. These roles may change.
    /// 
    /// @see @ref chap_cdb_usage_cod_roles
    /// @see Torderel.ConfigDB.CentralConfiguration.ConfigInventoryMachineRole
    internal class ConfigInventory : IConfigInventory
    {
        /// <summary>
        /// Languages and such things
        /// </summary>
        private static class CoInConsts
        {
            /// <summary>
            /// Subkey for setting storage
            /// </summary>
            public const string subKeyPathInventory = "Components\\CentralInventory";
        } // CoInConsts

        /// <summary>
        /// cache of all the machines, that are part of the domain inventory.
        /// </summary>
        private readonly List<ConfigInventoryMachineConfigurationCentral> m_allTheMachines = new List<ConfigInventoryMachineConfigurationCentral>();

        #region constructor
        /// <summary>
        /// Order matters here. The base key must be set before the rebuild, because the rebuild
        /// enumerates its subkeys.
        /// </summary>
        public ConfigInventory()
        {
            InventoryBaseKey = GetCentralInventoryBaseKey();
            RebuildInventoryContent();
        }
        #endregion

        #region interface methods

        /// <summary>
        /// Reactive the root key for the machine inventory.
        /// </summary>
        public IConfigKey InventoryBaseKey { get; private set; }

        private void RebuildInventoryContent()
        {
            // Clearing first keeps repeated rebuilds from leaving duplicate machine entries in the
            // cache.
            m_allTheMachines.Clear();
            // Each direct subkey of the inventory key is one machine. An empty inventory gives an
            // empty cache.
            IConfigKey[] allTheMachineKeys = InventoryBaseKey.GetKeys();
            foreach (IConfigKey theKey in allTheMachineKeys)
            {
                ConfigInventoryMachineConfigurationCentral theMachineObject = new ConfigInventoryMachineConfigurationCentral(theKey);
                m_allTheMachines.Add(theMachineObject);
            }
        }

        /// <summary>
        /// Returns the root key of the machine inventory for all machines.
        /// 
        /// [doc]
        /// Retrieve the root key for the "CentralInventory".
        /// [end_doc]
        /// 
        /// </summary>
        private static IConfigKey GetCentralInventoryBaseKey()
        {
            IConfigKey rootKey = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCentralConfiguration();
            return rootKey.GetKey(CoInConsts.subKeyPathInventory);
        }

        /// <summary>
        /// Get the root key for the given machine name.
        /// </summary>
        public static IConfigKey GetCentralMaschineRootKey(string machineName)
        {
            // This is static and does not use the cache, so it also works for machines that are
            // not loaded.
            IConfigKey rootKey = GetCentralInventoryBaseKey();
            return rootKey.GetKey(machineName);
        }

        /// <summary>
        /// Gets all of the information, the machine wide pool (staging) has available for a given machine name.
        /// </summary>
        public IConfigInventoryMachineConfigurationCentral GetMachine(string machineName)
        {
            // The search runs over the cache from construction or the last removal. Machines added
            // to the store after that are not found. Matching ignores case, the first match wins,
            // and null means no match.
            foreach (ConfigInventoryMachineConfigurationCentral theMachine in m_allTheMachines)
            {
                if (theMachine.MachineName.Equals(machineName, StringComparison.OrdinalIgnoreCase))
                {
                    return theMachine;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets all machine information, the machine wide pool (staging) knows and are in a given role, used to filter with.
        /// </summary>
        public IConfigInventoryMachineConfigurationCentral[] GetMachines(ConfigInventoryMachineRole filter)
        {
            // A new array is returned on every call. It is empty when no machine matches.
            List<ConfigInventoryMachineConfigurationCentral> hList = new List<ConfigInventoryMachineConfigurationCentral>();
            foreach (ConfigInventoryMachineConfigurationCentral theMachine in m_allTheMachines)
            {
                if (theMachine.IsInRole(filter))
                {
                    hList.Add(theMachine);
                }
            }

            IConfigInventoryMachineConfigurationCentral[] allMachines = hList.ToArray();

            return allMachines;
        }

        /// <summary>
        /// Removes all the information collected for a machine name.
        /// </summary>
        public void RemoveMachine(string machineName)
        {
            ConfigInventoryMachineConfigurationCentral victim = null;
            foreach (ConfigInventoryMachineConfigurationCentral theMachine in m_allTheMachines)
            {
                if (theMachine.MachineName.Equals(machineName, StringComparison.OrdinalIgnoreCase))
                {
                    victim = theMachine;
                    break;
                }
            }

            // An unknown machine name is ignored without error.
            if (victim != null)
            {
                victim.RemoveFromConfigDB();
                // The cache is rebuilt after the removal so that it matches the store again.
                RebuildInventoryContent();
            }
        }
        #endregion interface methods
    }
}
