using System;

namespace Torderel.ConfigDB
{
    /// <summary>Root a configuration key is opened from.</summary>
    public enum ConfigKeyLocation
    {
        NotAvailable = 0,
        LocalMachine,
        HKEY_LOCAL_MACHINE = LocalMachine,
        CurrentUser,
        Users,
        Local,
        Remote,
        Server,
        Central,
        CcsMachine,
        CoRoot,
        CompletePath,
        Current,
        DbmsDatapath,
        DeltaConfigServer,
        ELKMMachine,
        FromMachine,
        Machine,
        MachineLocation,
        MachineOnServer,
        MachineRemote,
        Production,
        ProductionKey,
        ProgramHklm,
        RemoteHklm,
        SpecificConfigServer,
        SystemWideSettings,
        TopLevelKey,
        User,
        UserMachine,
        ckl_UserExec,
    }

    /// <summary>Application section below a component or machine key.</summary>
    public enum ConfigKeySection
    {
        None = 0,
        NotDefined = None,
        NotAvailable,
        notValid,
        ConfigDB,
        Debug,
        DotNet,
        LanguageSettings,
        UserEnv,
        softwareSlash,
    }

    /// <summary>Installation type of a component or machine.</summary>
    public enum ConfigInstallType
    {
        None = 0,
        unknown = None,
        Standalone,
        Workstation,
        WorkStation = Workstation,
        local = Workstation,
        remote = Workstation,
        Server,
        server = Server,
    }

    /// <summary>How the data path id is found when it is missing or invalid.</summary>
    public enum CdbInfoFallback
    {
        None = 0,
        NoFallback = None,
        Default,
        CantFallbackRaiseException,
        DpidOverride,
        DpidRecover,
        FallbackGeneratingNewId,
        FixToPersistentAvailableLocal,
        ReadFromLockFile,
        ReplaceWithPersistIdLocal,
        StrictButRetryInvalidKeyFrameError,
    }

    /// <summary>Which language texts are shown in.</summary>
    public enum TextLocalizationMode
    {
        TorderelView = 0,
        Fixed = 1,
        SPECIFIC_LANGUAGE = Fixed,
    }

    public enum AvailableDirectoryVisibility
    {
        advAll = 0,
        advVisibleOnly = 1,
        advNotVisibleOnly = 2,
    }

    public enum AvailableDirectorySearchRange
    {
        adsrLocalAndNetwork = 0,
        adsrLocalOnly = 1,
        adsrNetworkOnly = 2,
    }

    /// <summary>Which servers a server list holds.</summary>
    public enum ConfigServerListFilter
    {
        ServerFilterDefault = 0,
        AllServers = ServerFilterDefault,
        ServerFilterWholeNetwork,
        csfAllNetwork = ServerFilterWholeNetwork,
        ServerFilterConfigDbServers,
        csfOnlyNewConfigdb = ServerFilterConfigDbServers,
        ServerFilterCCSDataServers,
        ServerFilterInstallDataServers,
        ServerFilterMappedServers,
        ServerFilterRuntimeServers,
        ServerFilterSelectedDataServers,
        ServerFilterSqlServers,
        DATACATALOGUE,
    }

    [Flags]
    public enum ConfigDataCategoryAttributes
    {
        None = 0,
        DirIsTorderel = 1,
        SubdirsIsTorderel = 2,
    }

    /// <summary>What happens on disk when an available directory is removed.</summary>
    public enum ConfigAvailDirRemovePhysAction
    {
        NothingPhysical = 0,
        DeletePhysFolderAndFiles,
        DeletePermanently,
        DeleteOrMoveToRecycleBin,
    }

    /// <summary>What happens on disk when an available directory is moved.</summary>
    public enum ConfigAvailDirCopyPhysAction
    {
        NothingPhysical = 0,
        PhysicalCopyOnly,
        PhysicalCopyDeleteOld,
        PhysicalCopyRenameOld,
    }

    public enum ConfigTraceLevel
    {
        Critical = 1,
        Error = 2,
        Warning = 3,
        Message = 4,
        Info2 = 5,
        Debug = 6,
        VerboseDebugStep = 7,
    }
}


namespace Torderel.ConfigDB
{
    /// <summary>Id of a resource text every component language block knows.</summary>
    public enum WellKnownResourceId
    {
        None = 0,
    }

    /// <summary>A localized text of an application section field.</summary>
    public interface IConfigAppSectionField
    {
        ConfigKeySection Section { get; }
        string MoreParameters { get; }
        string KeyPath { get; }
        string EntryName { get; }
        string LocalizedText { get; }
    }
}

namespace Torderel.ConfigDB.CentralConfiguration
{
    /// <summary>Machine roles of the inventory (flags).</summary>
    [Flags]
    public enum ConfigInventoryMachineRole
    {
        Undefined = 0,
        Std_AllMachines = 1,
        Std_AllOnlyservers = 2,
        Std_AllOnlySpecialServers = 4,
        rolCcsTrusted = 8,
        MachineRoleSqllocalDB = 16,
        Irgendeine = Std_AllMachines | Std_AllOnlyservers | Std_AllOnlySpecialServers | rolCcsTrusted | MachineRoleSqllocalDB,
    }

}

namespace Torderel.ConfigDB
{
    /// <summary>Where views are rebuilt from (runtime view migration); MachineSpecific is the local machine's tree.</summary>
    public enum MigrationSource
    {
        DefaultLocation = 0,
        MachineLocal,
        UserLocal,
        Server,
        TargetKdb,
        KdbStore,
        MachineSpecific = MachineLocal,
        MachineSpecificLocation,
        PrivateLocation,
        PublicLocation,
    }

    /// <summary>Built-in service accounts whose user root can be opened.</summary>
    public enum WellKnownUser
    {
        LocalSystem = 0,
        LocalService,
        NetworkService,
    }

    /// <summary>Diagnostic commands of IConfigDBIntern.ExecCommand.</summary>
    public enum ExecCommandId
    {
        QueryLocations = 0,
        QueryLocationsV2,
        QueryLogging,
        ClearData,
        ClearDataV2,
        ClearAllBusinessObjectCacheAtDsDemand,
        DataStorageLoggingLocations,
        GetLocationsOfBinFilesOnServer,
        GetTokenProvider,
        UseDsProxyForForeignServers,
        ValidateServerCcsSettingValue,
    }
}
