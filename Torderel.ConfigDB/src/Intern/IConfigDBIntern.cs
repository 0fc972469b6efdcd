/*
 * Internal interface of the configuration database. It covers the roots and views of the tree as
 * IConfigKey, transactions, import and export, central configuration server identification,
 * control of the data path id cache, and the internal settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.RuntimeMigration;

namespace Torderel.ConfigDB.Intern
{
    /// <summary>Internal entry of the configuration database: roots, views, import/export, diagnostics.</summary>
    internal interface IConfigDBIntern
    {
        IConfigDB ConfigDB { get; }
        IDataPathMappings DataPathMappings { get; }
        string CentralConfigurationServer { get; set; }
        IConfigDataStorageConfiguration GetDataStorageConfiguration();
        /// <summary>
        /// The three parameters are passed by reference, so the implementation can hand values back
        /// through them.
        /// </summary>
        void ExecCommand(string serverName, ExecCommandId commandId, ref string parameter1, ref string parameter2, ref string parameter3);
        string ExecuteServiceCall(string serviceCallDeclaration);
        void Export(IConfigKey configKey, TextWriter outData);
        void Import(string serverName, TextReader inData);
        /// <summary>
        /// Roots are reached for the local machine, the current user, a server by name, a user by
        /// SID or well-known user, and the central configuration.
        /// </summary>
        IConfigKey GetRootLocal();
        IConfigKey GetView(string viewName);
        IConfigKey GetRootCurrentUser();
        IConfigKey GetRootServer(string serverName);
        IConfigKey GetRootUser(string sid);
        IConfigKey GetRootUser(WellKnownUser account);
        IConfigKey GetRootCentralConfiguration();
        IConfigTransaction BeginTransaction();
        void DeleteCentralConfigurationServerIdentification(string serverName);
        bool ExistsCentralConfigurationServerIdentification(string serverName);
        void ClearDataPathIdCache();
        void DataPathIdCacheReload(bool reload);
        IConfigAvailableDirectory CreateAvailableDirectory(ConfigDBBase configDbContext, string componentId, string dataCategoryName, Torderel.ConfigDB.Datatypes.DatatypeDirPath path, string description);
        /// <summary>
        /// Both CDB import and export return their errorList as an out parameter.
        /// </summary>
        void ImportCdb(TextReader inCDBImportData, string targetUri, bool stripRegistryKeyPathPrefixes, out List<string> errorList);
        string ExportCDB(string sourceUri, out List<string> errorList);
        IConfigKey ConvertUriToConfigKey(string uri);
        Dictionary<string, string> GetInternalSettings();
        void RebuildViews(MigrationSource viewLocation, string serverName);
        void ResetInternalSettings();
    }
}
