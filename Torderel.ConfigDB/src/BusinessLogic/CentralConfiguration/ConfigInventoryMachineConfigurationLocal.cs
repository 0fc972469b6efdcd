using System;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc2;
using static Torderel.ConfigDB.Helpers.SystemHelpers;


namespace Torderel.ConfigDB.BusinessLogic.CentralConfiguration
{
internal class ConfigInventoryMachineConfigurationLocal : IConfigInventoryMachineConfigurationLocal

    {
    /// <summary>
    /// Local machine view. Reads and writes go to this key; the central copy is touched only when
    /// publishing.
    /// </summary>
    protected readonly ConfigInventoryMachineConfigurationGeneral m_myLocalMachineConfig;




    public ConfigInventoryMachineConfigurationLocal ()
        {
        // The machine key is taken from the Debug section of the machine app data. Central keys
        // are kept elsewhere.
        var appRootKey = ConfigDBFactory.CreateConfigDBInstance().GetAppSectionMachine(ConfigKeySection.Debug);
        var baseKey = appRootKey.GetKey(CoInLoConsts.subKeyPathMachineRoleLocal);
        var machineName = MachineNameCached;
        // The machine name comes from a cached value, so a rename during the process lifetime is
        // not seen here.
        m_myLocalMachineConfig = new ConfigInventoryMachineConfigurationGeneral(machineName, baseKey);
        }





    public void AddRole (ConfigInventoryMachineRole role2Add)
        {
        // Validate before merging, so an invalid role never reaches the stored flags.
        ConfigInventoryMachineConfigurationGeneral.EnsureRoleHasNoStdQueryPartAndThrow(role2Add, "AddRole");

        var oldRoles = (uint)Roles;
        var newRole = (uint)role2Add;
        // Flags are ORed. Roles 0x1 plus new role 0x4 give 0x5. Adding a role that is already set
        // changes nothing.
        var allRolesAsFlags = newRole | oldRoles;

        // Goes through the Roles setter, which also tries to publish to the central copy.
        Roles = (ConfigInventoryMachineRole)allRolesAsFlags;
        }




    public void ClearRoles ()
        {
        // Also goes through the setter. So clearing stamps LastModified, if roles were set, and
        // tries to publish.
        Roles = 0;
        }




    public void RemoveRole (ConfigInventoryMachineRole role2Remove)
        {
        ConfigInventoryMachineConfigurationGeneral.EnsureRoleHasNoStdQueryPartAndThrow(role2Remove, "RemoveRole");

        var oldRoles = (uint)Roles;
        // Clears only the given bits. 0x5 with role 0x4 removed gives 0x1. Removing a role that is
        // not set leaves Roles unchanged.
        var andMask = ~(uint)role2Remove;
        var allRolesAsFlags = oldRoles & andMask;
        Roles = (ConfigInventoryMachineRole)allRolesAsFlags;
        }




    public ConfigInventoryMachineRole Roles
            {
            get { return m_myLocalMachineConfig.Roles; }

            set
                {
                // Checked even when the value is unchanged, so every set is validated.
                ConfigInventoryMachineConfigurationGeneral.EnsureRoleHasNoStdQueryPartAndThrow(value, "Role_Set");

                // LastModified moves only on a real change. Reassigning the same roles does not
                // mark the config as modified.
                if (Roles != value)
                    {
                    m_myLocalMachineConfig.Roles = value;
                    m_myLocalMachineConfig.LastModifiedSetRaw(DateTime.Now);
                    }

                // Runs on every set, not only on a change. It is not forced: once an update has
                // failed, LastUpdateCentralError blocks these attempts until it is cleared.
                InternalUpdateCentralConfiguration(false);
                }
            }




    private bool CheckCentralIsUpToDate (ConfigInventoryMachineConfigurationGeneral centralConfig)
        {
        return m_myLocalMachineConfig.AreEqual(centralConfig);
        }




    public void UpdateCentralConfiguration ()
        {
        // Clearing the last error first means the check below reports only this attempt's failure.
        LastUpdateCentralError = null;
        InternalUpdateCentralConfiguration(true);

        if (LastUpdateCentralError != null)
            {
            var errBase = new CdbErrorRolePublishError(this);
            // The internal update swallows exceptions, so this is the only path that surfaces a
            // publish failure to the caller.
            throw new ConfigException(errBase, LastUpdateCentralError);
            }
        }




    /// <summary>
    /// Opens the central copy for this machine. The key name serves as the config's name.
    /// </summary>
    private static ConfigInventoryMachineConfigurationGeneral GetCentralConfig()
        {
        var centralRootCk = ConfigInventory.GetCentralMaschineRootKey(MachineNameCached);

        var centralBaseName = centralRootCk.Name;
        var baseKey = centralRootCk;
        var centralConfig = new ConfigInventoryMachineConfigurationGeneral(centralBaseName, baseKey);

        return centralConfig;
        }





    /// <summary>
    /// Never throws. Any failure is stored in LastUpdateCentralError. If an error is pending and
    /// forceUpdate is false, nothing is done.
    /// </summary>
    internal void InternalUpdateCentralConfiguration (bool forceUpdate)
        {
        try
            {
            if ((LastUpdateCentralError == null) || forceUpdate)
                {
                var centralConfig = GetCentralConfig();

                var isUpToDate = CheckCentralIsUpToDate(centralConfig);

                if (!isUpToDate || forceUpdate)
                    {
                // All central writes share one write transaction. If anything throws before
                // Commit, the scope is disposed uncommitted.
                using (var scope = new Transaction.ConfigTaScopeWrite())
                        {
                centralConfig.Roles = Roles;
                // The local modification time is copied, not the current time, so the central copy
                // records when the local data last changed.
                centralConfig.LastModifiedSetRaw(LastModified);
                centralConfig.LastPublishedSetRaw(DateTime.Now);

                var centralParamKey = centralConfig.GetCustomParametersRootKey();
                // Old central parameters are removed before copying, so entries deleted locally do
                // not survive centrally.
                if (centralParamKey.ExistsKey())
                    {
                centralParamKey.RemoveKey();
                    }

                var localParamKey = m_myLocalMachineConfig.GetCustomParametersRootKey();
                // With no local parameters, the central copy ends up with none, since it was
                // cleared above.
                if (localParamKey.ExistsKey())     // this is for a real machine, who has NO local parameters (No "local Config DB")
                    {
                CloneTreeToCentralConfig(localParamKey, centralParamKey);
                    }

                // Commit comes last, so a partial copy is never committed.
                scope.Commit();
                        }
                    }
                }
            }
        catch (Exception pError)
            {
            LastUpdateCentralError = pError;
            }
        }





    /// <summary>
    /// Recursive copy of the key value, all entries and all subkeys, without deleting anything in
    /// the target. Recursion depth equals the tree depth.
    /// </summary>
    private static void CloneTreeToCentralConfig(IConfigKey ckSource, IConfigKey ckTarget)
        {
        ckTarget.Value = ckSource.Value;

            // Find all entries below the actual key-path and add them to the cloned key-path
        foreach (IConfigEntry ce in ckSource.GetEntries())
            {
            ckTarget.GetEntry(ce.Name).Value = ce.Value;
            }

            // Find all sub-keys of the actual key-path and clone them
        foreach (IConfigKey ck in ckSource.GetKeys())
            {
            IConfigKey key2 = ckTarget.GetKey(ck.Name);

            CloneTreeToCentralConfig(ck, key2);
            }
        }




    public bool IsInRole(ConfigInventoryMachineRole role2Check)
        {
    var isInThisRole = m_myLocalMachineConfig.IsInRole(role2Check);
            
    return isInThisRole;
        }




    public string MachineName => m_myLocalMachineConfig.MachineName;
    public DateTime LastModified => m_myLocalMachineConfig.LastModifiedGetRaw();
    public Exception LastUpdateCentralError { get; private set; }

    public bool CentralConfigurationIsUpToDate
            {
            get
                {
                try
                    {
                // Each read resets the error, which also re-enables the non-forced updates from
                // the Roles setter.
                LastUpdateCentralError = null;
                var centralConfig = GetCentralConfig();

                bool isUpToDate = CheckCentralIsUpToDate(centralConfig);

                return isUpToDate;
                    }
                catch (Exception pError)
                    {
                LastUpdateCentralError = pError;

                     // If an error occured, we claim that the configuration is up to date.
                return true;
                    }
                }
            }



    /// <summary>
    /// Returns a mirror of the local and central keys. If the central copy cannot be opened, it
    /// returns only the local key and records the error.
    /// </summary>
    public IConfigKey GetCustomParameters(ConfigInventoryMachineRole targetRole)
        {
    var paramKeyOrg = m_myLocalMachineConfig.GetCustomParametersRaw(targetRole);

    var paramKeyRet = paramKeyOrg;
            try
                {
    var centralConfig = GetCentralConfig();
    var paramKeyCentil = centralConfig.GetCustomParametersRaw(targetRole);

    var miKey = new ConfigKeyMirror(paramKeyOrg, paramKeyCentil);
    paramKeyRet = miKey;
                }
    catch (Exception pError)
                {
    LastUpdateCentralError = pError;
                }

    return paramKeyRet;
        }




    /// <summary>
    /// Same fallback as GetCustomParameters, for the parameters that are not tied to a role.
    /// </summary>
    public IConfigKey GetMachineCustomParameters()
        {
    var paramKeyOrg = m_myLocalMachineConfig.GetCustomParametersRaw();

    var paramKeyRet = paramKeyOrg;
            try
                {
    var centralConfig = GetCentralConfig();
    var paramKeyCentil = centralConfig.GetCustomParametersRaw();

    var miKey = new ConfigKeyMirror(paramKeyOrg, paramKeyCentil);
    paramKeyRet = miKey;
                }
    catch (Exception pError)
                {
    LastUpdateCentralError = pError;
                }

    return paramKeyRet;
        }


        private static class CoInLoConsts
        {
        /// <summary>
        /// Relative to the Debug machine app section opened in the constructor.
        /// </summary>
        public const string subKeyPathMachineRoleLocal = "ConfigDB\\MachineConfiguration";
        }
    }
}
