namespace Torderel.ConfigDB.Registry
{
    /// <summary>
    /// Registry hive (or configuration area on one) a key is opened in. The descriptor names used
    /// by the storage factory are other names of the hive they open.
    /// </summary>
    public enum RegistrySection
    {
        NONE = 0,
        LocalMachine = 1,
        CurrentUser = 2,
        ClassesRoot = 3,
        Users = 4,
        RedirectHkLm = 5,
        PerformanceData = 6,
        MyComputer = 7,
        DomainLocals = 8,
        CustomerConfigHKLM = 9,
        CustomerConfigHKLM64 = 10,
        UserConfigHKCU = 11,
        UserConfigHKU = 12,
        UserSwitchedConfigHKU = 13,
        dSPCGlobalDataHKCR = 14,

        RegistryForLocalMachine = LocalMachine,
        RegistryForCurrentUser = CurrentUser,
        UseRegLOCAL_MACHINEDescriptor = LocalMachine,
        UseRegCURRENT_USERDescriptor = CurrentUser,
        UseRegCLASSES_ROOTDescriptor = ClassesRoot,
        UseRegUsersDescriptor = Users,
        UseRegLocalMachine64BitDescriptor = RedirectHkLm,
    }
}
