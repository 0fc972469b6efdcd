/*
 * Extends IConfigProduct with what one installed component carries. This includes its config, log
 * and program paths in several variants (local, central, per user or workstation), its data
 * categories and plug-ins, and its language ids and language pool. It also exposes start info
 * values and available directories. Several values come both as a plain property and as a TryGet
 * method that returns a bool and hands the value back through an out parameter.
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
    public interface IConfigComponent : IConfigProduct
    {
        bool ConfigPathExists();
        bool LogPathExists();
        bool ProgPathExists();
        string ConfigPath { get; set; }
        string ConfigPathCurrentUser { get; }
        string ConfigPathLocal { get; set; }
        string DataDir { get; set; }
        string DataName { get; set; }
        string ExportPath { get; }
        /// <summary>
        /// Follows the TryGet shape: the bool result says whether outValue holds a usable log path.
        /// </summary>
        bool GetLogPathTryGet(out string outValue);
        string LogPathInstalled { get; }
        string LogPath { get; set; }
        string LogPathLocal { get; set; }
        string LogPathCentral { get; }
        string LogPathCentralWorkstation { get; }
        string LogPathCentralUser { get; }
        string LogPathCentralWorkstationUser { get; }
        IConfigProduct Product { get; }
        string ProgPath { get; set; }
        string ProgPathLocal { get; set; }
        string FixedProgDir { get; set; }
        string ProgDir { get; set; }
        string ProgDirExtension { get; set; }
        /// <summary>
        /// Returns a bool and hands the id back through outValue, beside the plain
        /// LanguageCoreComponentId property.
        /// </summary>
        bool LanguageCoreComponentIdTryGet(out string outValue);
        string LanguageCoreComponentId { get; set; }
        bool LanguageResourceVersionTryGet(out string outValue);
        string LanguageResourceVersion { get; set; }
        IConfigDataCategory AddDataCategory(string dataCategoryName, string description);
        IConfigKey GetAppSectionCurrentUser(ConfigKeySection section);
        IConfigKey GetAppSectionInstDataMachine(string dataCategoryName, ConfigKeySection section);
        IConfigDataCategory[] GetDataCategories();
        IConfigDataCategory GetDataCategory(string dataCategoryName);
        string GetStartInfo(string name);
        void RemoveDataCategory(string dataCategoryName);
        void SetStartInfo(string name, string newValue);
        IConfigPlugIn[] GetPlugIns();
        /// <summary>
        /// The parameterless overload takes no micro kernel version; this one limits the result to
        /// the given version.
        /// </summary>
        IConfigPlugIn[] GetPlugIns(string microKernelVersion);
        /// <summary>
        /// Plug-ins are identified by the pair of name and micro kernel version, so the same name
        /// can exist once per version.
        /// </summary>
        IConfigPlugIn GetPlugIn(string plugInName, string microKernelVersion);
        IConfigPlugIn AddPlugIn(string plugInName, string microKernelVersion);
        void RemovePlugIn(string plugInName, string microKernelVersion);
        void RemoveAllPlugIns();
        IConfigComponentLanguagePool GetLanguagePool();
        bool IsLanguageCacheRelevantComponent();
        Int32[] GetLanguageIds();
        /// <summary>
        /// Takes a numeric language id; the overload below takes a three- or five-letter code
        /// instead.
        /// </summary>
        void AddLanguageId(int languageId);
        void AddLanguageId(string threeOrFiveLetterCode);
        void RemoveLanguageId(int languageId);
        void RemoveAllLanguageIds();
        IConfigAvailableDirectory GetAvailableDirectory(string dncPath, string dataCategoryName);
        /// <summary>
        /// Tells whether DataDir is set at all, so a caller can test before reading the property.
        /// </summary>
        bool ExistDataDir { get; }
        bool ExistDataName { get; }
        /// <summary>
        /// TryGet form of ConfigPathLocal: the bool result says whether outValue was filled.
        /// </summary>
        bool ConfigPathLocalTryGet(out string outValue);
    }
}
