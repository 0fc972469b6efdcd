/*
 * Extends IConfigDBBase with the database-wide view of one machine. This covers central
 * configuration, data environments, machine inventory, servers, third-party product paths,
 * plug-ins per micro kernel version, and language and text-localization settings. Available
 * directories can be created, or found by data path id, by any path plus component and category,
 * or by search range and visibility across one or several servers. Transactions and secure
 * directories are created here, and view maintenance is started here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.CentralConfiguration;
using Torderel.ConfigDB.DataEnvironment;
using Torderel.ConfigDB.Error;

namespace Torderel.ConfigDB
{
    /// <summary>Public interface of the configuration database (members as the implementation serves them).</summary>
    public interface IConfigDB : IConfigDBBase
    {
        IDataPathMappings DataPathMappings { get; }
        string CentralConfigurationServer { get; set; }
        bool IsCentralConfigurationServerConfigured { get; }
        string SystemPath { get; set; }
        int LanguageIdTorderel { get; set; }
        int LanguageIdWindows { get; }
        TextLocalizationMode TextLocalizationMode { get; }
        int TextLocalizationLanguage { get; }
        IConfigCentralConfiguration GetCentralConfiguration();
        IConfigDataEnvironments GetDataEnvironments();
        IConfigInventoryMachineConfigurationLocal GetCurrentMachineConfiguration();
        IConfigKey GetAppSectionCurrentUser(ConfigKeySection section);
        IConfigKey GetAppSectionMachine(ConfigKeySection section);
        IConfigServerDB GetServerDB(string serverName);
        string[] GetServers(ConfigServerListFilter filter);
        string GetThirdPartyProductPath(string productName);
        void SetThirdPartyProductPath(string productName, string productPath);
        IConfigPlugIn GetPlugIn(string plugInName, string microKernelVersion);
        string[] GetMicrokernelVersionsForPluginLoading();
        /// <summary>
        /// Separate from the plug-in loading list above: this one lists versions for plug-in
        /// categories.
        /// </summary>
        string[] GetMicrokernelVersionsForPluginCategories();
        bool IsPluginCategory(string nameOfPluginCategory, string microkernelVersion);
        IConfigPlugIn[] GetPlugInsForCategory(string pluginCategoryname, string microkernelVersion);
        bool IsPlugin(string pluginName, string microkernelVersion);
        string GetNewestMicrokernelVersionForPlugin(string pluginName);
        string GetNewestMicrokernelVersionForPluginCategory(string pluginCategoryName);
        IConfigPlugIn[] GetPlugIns(string microkernelVersion);
        string GetInstallFingerPrint();
        int GetLanguageIdGeneral(int defaultLanguageId);
        /// <summary>
        /// Mode and language are set in one call, matching the two read-only properties
        /// TextLocalizationMode and TextLocalizationLanguage.
        /// </summary>
        void SetTextLocalizationMode(TextLocalizationMode textLocMode, int textLocLanguage);
        IConfigAvailableDirectory CreateAvailableDirectory( string componentId, string dataCategoryName, string path, string description);
        /// <summary>
        /// Looks up an available directory by its data path id alone; the overload below searches
        /// by any path within a component and data category.
        /// </summary>
        IConfigAvailableDirectory GetAvailableDirectory(string dataPathId);
        string GetDataPathIdHost(string dataPathId);
        IConfigAvailableDirectory GetAvailableDirectory(string anyPath, string componentId, string dataCategory);
        /// <summary>
        /// Searches the current context; the overload below takes an explicit list of server names.
        /// </summary>
        IConfigAvailableDirectory[] GetAvailableDirectories(string componentId, string dataCategory, AvailableDirectorySearchRange searchRange, AvailableDirectoryVisibility visibility);
        IConfigAvailableDirectory[] GetAvailableDirectories( string[] servernames, string componentId, string dataCategory, AvailableDirectorySearchRange searchRange, AvailableDirectoryVisibility visibility);
        /// <summary>
        /// Returns an IConfigTransaction object, which the caller has to hold and finish.
        /// </summary>
        IConfigTransaction BeginTransaction();
        void CreateTorderelSecureDirectory(string pathToCreate);
        /// <summary>
        /// Same operation as the string overload, taking a DirectoryInfo instead of a path.
        /// </summary>
        void CreateTorderelSecureDirectory(DirectoryInfo directoryInfo);
        void CheckIfPlugInIsInView(string componentId, string plugInName, string microKernelVersion);
        void CheckAndMigrateViews();
        void RebuildMachineSpecificViews();
    }
}
