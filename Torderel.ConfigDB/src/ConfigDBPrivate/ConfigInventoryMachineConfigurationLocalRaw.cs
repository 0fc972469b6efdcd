using Torderel.ConfigDB.BusinessLogic.CentralConfiguration;
using Torderel.ConfigDB.CentralConfiguration;

namespace Torderel.ConfigDB.ConfigDBPrivate
{
    internal class ConfigInventoryMachineConfigurationLocalRaw : ConfigInventoryMachineConfigurationLocal
    {
        /// <summary>
        /// Rejects a role with a standard query part before storing it; in that case the stored
        /// role stays unchanged.
        /// </summary>
        public void SetRoleRaw(ConfigInventoryMachineRole newRole)
        {
            // This check throws, so the assignment below is only reached for an accepted role.
            ConfigInventoryMachineConfigurationGeneral.EnsureRoleHasNoStdQueryPartAndThrow(newRole, "Role_Set");
            m_myLocalMachineConfig.Roles = newRole;
        }
    }
}
