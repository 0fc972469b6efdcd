using System;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.Helpers.OwnMachineHelper;


namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
internal class ConfigInventoryMachineConfigurationCentral : IConfigInventoryMachineConfigurationCentral

    {
    /// <summary>
    /// Wraps a machine entry found in the central store. The name is taken from the key, not from
    /// the local machine.
    /// </summary>
    private readonly ConfigInventoryMachineConfigurationGeneral m_myShaddowCentralMachineConfig;




    public ConfigInventoryMachineConfigurationCentral(IConfigKey baseKey)
        {
    var centralBaseName = baseKey.Name;
    m_myShaddowCentralMachineConfig = new ConfigInventoryMachineConfigurationGeneral(centralBaseName, baseKey);
        }





    public bool IsInRole(ConfigInventoryMachineRole role2Check)
        {
    var isInThisRole = m_myShaddowCentralMachineConfig.IsInRole(role2Check);

    return isInThisRole;
        }




    public string MachineName => m_myShaddowCentralMachineConfig.MachineName;
    public ConfigInventoryMachineRole Roles => m_myShaddowCentralMachineConfig.Roles;

    public void RemoveFromConfigDB()
        {
    m_myShaddowCentralMachineConfig.RemoveFromConfigDB();
        }




    public bool IsOwnMachine
            {
            get
                {
    // Alias names are not counted as the own machine.
    var isOwnMachine = OwnMachineCheckerFactory.Instance.IsOwnMachineWithoutAlias(MachineName);

    return isOwnMachine;
                }
            }




    public DateTime LastModified => m_myShaddowCentralMachineConfig.LastModifiedGetRaw();
    public DateTime LastPublished => m_myShaddowCentralMachineConfig.LastPublishedGetRaw();

    /// <summary>
    /// Wrapped read-only, so central parameters can be changed only by publishing from the local
    /// machine.
    /// </summary>
    public IConfigKeyReadOnly GetCustomParameters(ConfigInventoryMachineRole targetRole)
        {
    var paramKey = m_myShaddowCentralMachineConfig.GetCustomParametersRaw(targetRole);
    var paramKeyR = new ConfigKeyReadOnly(paramKey);

    return paramKeyR;
        }




    public IConfigKeyReadOnly GetMachineCustomParameters()
        {
    var paramKey = m_myShaddowCentralMachineConfig.GetCustomParametersRaw();
    var paramKeyR = new ConfigKeyReadOnly(paramKey);

    return paramKeyR;
        }




    public string InstallDataEnvId
            {
            get
                {
    return m_myShaddowCentralMachineConfig.InstallDataEnvId;
                }

            set
                {
    m_myShaddowCentralMachineConfig.InstallDataEnvId = value;
                }
            }
        }
}
