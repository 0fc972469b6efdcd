/*
 * Declares what callers can do with one available directory, that is, one path registered for a
 * component's data category on a machine. Callers can read its identity (component, category,
 * machine, path, internal index), check whether it is available and visible, and activate or
 * rename it. Its data path id can be checked or generated, written to an ini file, reset, or reset
 * together with re-creating the ini file. The ini-file methods report write failures through an
 * out parameter, not through a return value.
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
    public interface IConfigAvailableDirectory
    {
        bool ChangeNecessary { get; }
        string ComponentId { get; }
        string DataCategory { get; }
        string Description { get; set; }
        bool IsInstallDirectory { get; set; }
        string MachineName { get; }
        string Path { get; }
        string PathDnc { get; set; }
        string DisplayText { get; }
        short InternalIndex { get; }
        string Id { get; }
        string GetId(CdbInfoFallback fallback);
        bool IsAvailable();
        bool IsVisible();
        IConfigSelectedDirectory CheckIfAvailDirInSelDirList();
        void Activate();
        void RenamePath( string dirName );
        /// <summary>
        /// Returns the id and also sets recovered, so the caller gets a second result from the same
        /// call.
        /// </summary>
        string CheckOrGenerateDataPathId(CdbInfoFallback fallback, out bool recovered);
        void WriteDataPathIdInIniFile(string dataPathIdToBeWritten);
        IConfigKey GetAvailableDirectoryKey();
        /// <summary>
        /// Failure shows up only in writeError, so the caller has to look at it after the call.
        /// </summary>
        void ErrorResetDpIdAndCreateIniFile(out IConfigDBError writeError);
        void CreateIniFile(out IConfigDBError writeError);
        void ResetDataPathId();
    }
}
