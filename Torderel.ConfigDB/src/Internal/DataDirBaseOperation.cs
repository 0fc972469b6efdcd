using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Internal
{
    /// <summary>
    /// The class is the base of all activities dealing with folders of DataCategories. There are several varieties of the activity like delete and copy
    /// </summary>
    internal abstract class DataDirBaseOperation
    {
        /// <summary>
        /// Gets the available directory.
        /// </summary>
        protected ConfigAvailableDirectory AvailDir { get; private set; }

        /// <summary>
        /// List of mdf files of detached databases (in the process DetachAndDeleteDBs).
        /// These files are processed after all folders of the operation have been handled.
        /// </summary>
        protected List<string> MdfFilesList { get; set; }

        /// <summary>
        /// Gets or sets names of files, to be ignored, while deleting or copying the total structure
        /// </summary>
        protected string[] FilesToIgnore { get; private set; }

        /// <summary>
        /// While processing the diverse operations an error may occur. This error is kept by this property.
        /// </summary>
        public IConfigDBError Error { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance has no error.
        /// </summary>
        protected bool HasNoError
        {
            get { return Error == null; }
        }

        /// <summary>
        /// Gets the detach and delete DBs.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected IDetachAndDeleteDbs DetachAndDeleteDbs
        {
            // Resolving the catalog entry never throws to the caller: on failure it stores Error
            // and returns null, so callers must check Error before using the result.
            get
            {
                IDetachAndDeleteDbs compatibility = null;
                try
                {
                    compatibility = BusinessLogicTypeCatalog.Instance.GetDefinition<IDetachAndDeleteDbs>();
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    // The COM error code is turned into a managed exception only so that it can be
                    // logged with the error.
                    var exception = System.Runtime.InteropServices.Marshal.GetExceptionForHR(e.ErrorCode);
                    Error = new CdbErrorAvail.CdbErrorDBFailureReasonUnknown(this);
                    Error.LogException(exception);
                }
                catch
                {
                    Error = new CdbErrorAvail.CdbErrorDBFailureReasonUnknown(this);
                }

                return compatibility;
            }
        }

        /// <summary>
        /// Gets the file access used by the operations.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        protected IBusinessLogicFileIO BusinessLogicFileIo
        {
            get
            {
                return BusinessLogicTypeCatalog.Instance.GetDefinition<IBusinessLogicFileIO>();
            }
        }
        #region Operation-member and control methods

        /// <summary>
        /// Processes the folders of the current activity.
        /// </summary>
        /// <param name="currentDirPath">current folder of the activity.</param>
        /// <param name="relativeDirPath">seen relatively to the start folder.</param>
        protected abstract void Process(DatatypeDirPath currentDirPath, string relativeDirPath);

        /// <summary>Standard constructor.</summary>
        /// <param name="availDir">DataCategory, of which all folders should be subject of operation.</param>
        /// <param name="filesToIgnore">File to be ignored in the monitored structure.</param>
        protected DataDirBaseOperation(ConfigAvailableDirectory availDir, string[] filesToIgnore)
        {
            AvailDir = availDir;
            // Starts empty per operation; a detach operation replaces it with the list owned by
            // its caller so found mdf files flow back.
            MdfFilesList = new List<string>();
            // Must run after AvailDir is set, because the ignore entries are resolved against
            // AvailDir.PathDnc.
            FillFileToIgnoreList(filesToIgnore);
        }

        /// <summary>
        /// Method defines the operation being carried out before the folders are processed in ExecuteOperation.
        /// </summary>
        /// <returns>true, if the activity may continue, di the situation allows it.</returns>
        protected virtual bool PreProcess()
        {
            return true;
        }

        /// <summary>
        /// Method defines the operation being carried out after ExecuteOperation is called and all folders have been processed.
        /// </summary>
        protected virtual void PostProcess()
        {
        }

        /// <summary>
        /// Clients have to call the method to carry out the specific activity.
        /// </summary>
        public void ExecuteOperation()
        {
            // An error from construction or from resolving services is rethrown here instead of
            // running the walk.
            if (HasNoError)
            {
                if (PreProcess())
                {
                    DatatypeDirPath startDirPath = new DatatypeDirPath(AvailDir.PathDnc);
                    // The start folder is walked with firstCall true so that its own CDBINFO.INI
                    // does not stop the walk.
                    RecursiveFolderWalker(startDirPath, string.Empty, true);
                    PostProcess();
                }

                // Returning with no exception does not mean success; callers read Error
                // afterwards.
                return;
            }

            throw new ConfigException(Error);
        }

        /// <summary>
        /// Walks recursively through the folder structure to find folder and file objects to be copied.
        /// </summary>
        /// <param name="source">actual target of the operation.</param>
        /// <param name="relativePath">Subpath, from which the actual target of the operation is under start directory.</param>
        /// <param name="firstCall">specifies whether the method was it called for the first time.</param>
        private void RecursiveFolderWalker(DatatypeDirPath source, string relativePath, bool firstCall)
        {
            // patterns for tracing
            using (ConfigLog.StartMethodTracing(this, source, relativePath, firstCall))
            {
                if (Error != null)
                {
                    return;
                }
                // A nested folder holding its own CDBINFO.INI is a separate data dir and is left
                // out, together with its subtree.
                if (!firstCall && source.ContainsCDBInfo)
                {
                    return;
                }

                // first all sub-folders will be collected
                List<Torderel.ConfigDB.Datatypes.DatatypeDirPath> actSubFolderList = FindAllSubDirectories(source.Value);
                foreach (Torderel.ConfigDB.Datatypes.DatatypeDirPath actSubDir in actSubFolderList)
                {
                    if (Error != null)
                    {
                        return;
                    }

                    // Children are handled before the parent (post-order), so a folder is empty of
                    // subfolders by the time Process may remove it.
                    RecursiveFolderWalker(actSubDir, relativePath + @"\" + actSubDir.LastDirectory, false);
                }

                // processing the folder itself
                Process(source, relativePath);
            }
        }

        /// <summary>
        /// Fills the file to ignore list.
        /// </summary>
        /// <param name="list">The list of files not to be deleted ore copied</param>
        private void FillFileToIgnoreList(string[] list)
        {
            // Fills the list only once and leaves it null when no names are given, which means
            // nothing is ignored.
            if (FilesToIgnore == null && list != null)
            {
                FilesToIgnore = new string[list.Length];
                for (int i = 0; i < list.Length; i++)
                {
                    // Stored as full upper-case paths so ContainsInFileToIgnore can compare
                    // case-insensitively; for example "x.ini" under D:\Data becomes
                    // "D:\DATA\X.INI".
                    FilesToIgnore[i] = Path.Combine(AvailDir.PathDnc, list[i]).ToUpperInvariant();
                }
            }
        }
        #endregion

        #region Operation support methods

        /// <summary>
        /// Bevor ein Datenpfad-Verzeichnisbaum mit Inhalt gelöscht oder kopiert wird, muss es so gestaltet werden, dass ein oder mehrere
        /// Verzeichnis(se) mit ineinandergeschachtelten Torderel-Datenbasen nicht vergessen oder kopiert werden können. Also muss in
        /// einem alle Teilverzeichnisse überstreichenden Durchlauf nachgesehen werden, ob jedes dieser Verzeichnisse in der Datenbasis
        /// existiert, und falls nicht, muss es dort eingetragen worden.
        /// </summary>
        /// <returns>true, if preprocessing was successful.</returns>
        protected bool PrepareSubDirForDeleteOrCopy()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                StringBuilder logString = new StringBuilder();
                logString.AppendLine("Vorbereitung für Pruefung auf ineinander geschachtelte Datenpfade.");
                logString.AppendLine("Zu untersuchender Datenpfad: " + AvailDir.PathDnc);

                try
                {
                    // Scans every data category of the component, not only the one of AvailDir, so
                    // nested data dirs of other categories also get marked.
                    IConfigDataCategory[] dataCats = AvailDir.ContextConfigDBAccess.GetComponent(AvailDir.ComponentId).GetDataCategories();
                    foreach (IConfigDataCategory actDataCat in dataCats)
                    {
                        logString.AppendLine("Pruefe Datenkategorie=" + actDataCat.Name);

                        IConfigAvailableDirectory[] availDirs = actDataCat.GetAvailableDirectories();
                        foreach (IConfigAvailableDirectory actAvailDir in availDirs)
                        {
                            logString.AppendLine("Pruefe : " + actAvailDir.PathDnc);
                            if (actAvailDir.IsVisible())
                            {
                                // Only the top level is searched, so a CDBINFO.INI deeper down
                                // does not count as the marker for this folder.
                                ReadOnlyCollection<string> cdbInfoFiles = BusinessLogicFileIo.GetTopLevelFilesInDirectory(actAvailDir.Path, "CDBINFO.INI");
                                if (cdbInfoFiles.Count > 0)
                                {
                                    logString.AppendLine("CDBINFO.INI gefunden");
                                }
                                else
                                {
                                    logString.AppendLine("CDBINFO.INI nachtragen");
                                    IConfigDBError error;
                                    ConfigAvailableDirectory availDir = (ConfigAvailableDirectory)actAvailDir;
                                    // The error from creating the ini file is not checked; a
                                    // folder that could not be marked is walked into like any
                                    // other.
                                    availDir.CreateIniFile(out error);
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any failure while marking stops the operation through Error; the log text
                    // collected above is not written out.
                    var errorFromExc = new CdbErrorFromException(this, exception);
                    Error = errorFromExc;
                    return false;
                }

                return true;
            }
        }

        /// <summary>Reads recursively all folder of a data dir back.</summary>
        /// <param name="pathToDir">specifies the root folder, in which all sub-folder will be listed.</param>
        /// <returns>List of data type DataDirPath.</returns>
        protected List<DatatypeDirPath> FindAllSubDirectories(string pathToDir)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                List<DatatypeDirPath> availDirContent = new List<DatatypeDirPath>();
                try
                {
                    // Any failure while listing yields an empty list and is recorded in Error.
                    ReadOnlyCollection<string> subdirectories = BusinessLogicFileIo.GetSubdirectories(pathToDir);
                    foreach (string subdir in subdirectories)
                    {
                        availDirContent.Add(new DatatypeDirPath(subdir));
                    }
                }
                catch (Exception exception)
                {
                    // in the event of an error (erroneous exit) remain the server content empty. DataCategory defined as empty.
                    Error = new CdbErrorFromException(this, exception);
                }

                return availDirContent;
            }
        }

        /// <summary>Returns a list of all files in a folder of type ReadOnlyCollection of String.</summary>
        /// <param name="completePath">complete path of the target folder.</param>
        /// <returns>List of files in folder type ReadOnlyCollection of string.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected ReadOnlyCollection<string> FindAllFilesInFolder(string completePath)
        {
            // no wild-carding supported, only the * is valid after the dot!
            try
            {
                return BusinessLogicFileIo.GetFilesInDirectory(completePath, "*.*");
            }
            catch (Exception exception)
            {
                // A listing failure yields no files and is recorded in Error.
                Error = new CdbErrorFromException(this, exception);
                return new ReadOnlyCollection<string>(new List<string>());
            }
        }

        /// <summary>Returns true if the path is contained in the set of files to be ignored </summary>
        /// <param name="path">The path.</param>
        /// <returns>True if the path is contained in the filesToIgnore</returns>
        protected bool ContainsInFileToIgnore(string path)
        {
            if (FilesToIgnore != null)
            {
                foreach (string fileToIgnore in FilesToIgnore)
                {
                    // path is upper-cased per compare; entries were upper-cased when stored, so
                    // the match ignores case.
                    if (fileToIgnore.Equals(path.ToUpperInvariant()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion
    }
}
