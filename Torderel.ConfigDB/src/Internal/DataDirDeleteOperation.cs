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
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.Internal
{
    /// <summary>
    /// This class provide the facility for the delete operations 
    /// </summary>
    internal class DataDirDeleteOperation : DataDirBaseOperation
    {
        /// <summary>Standard-Konstruktor.</summary>
        /// <param name="availDir">Gesamt zu löschender Datenpfad.</param>
        /// <param name="bDirEmptyForce">specifies whether the files of the path are to be deleted or copied although any files are located in the actual folder.</param>
        /// <param name="removePhysAction">specifies what must be removed from the actual folder.</param>
        /// <param name="bRemoveConfigAction">Should the data dir be removed from the configuration, as well?</param>
        internal DataDirDeleteOperation(ConfigAvailableDirectory availDir, bool bDirEmptyForce, ConfigAvailDirRemovePhysAction removePhysAction, bool bRemoveConfigAction)
            : this(availDir, bDirEmptyForce, removePhysAction, bRemoveConfigAction, null, true)
        {
        }

        /// <summary>Standard-Konstruktor.</summary>
        /// <param name="availDir">Gesamt zu löschender Datenpfad.</param>
        /// <param name="bDirEmptyForce">specifies whether the files of the path are to be deleted or copied although any files are located in the actual folder.</param>
        /// <param name="removePhysAction">specifies what must be removed from the actual folder.</param>
        /// <param name="bRemoveConfigAction">Should the data dir be removed from the configuration, as well?</param>
        /// <param name="filesToIgnore">List of files, that should not be deleted.</param>
        /// <param name="haveToDetach">Should target directory be detached from SQL-Server (for use instead of detach operation)</param>
        internal DataDirDeleteOperation(ConfigAvailableDirectory availDir, bool bDirEmptyForce, ConfigAvailDirRemovePhysAction removePhysAction, bool bRemoveConfigAction, string[] filesToIgnore, bool haveToDetach)
            : base(availDir, filesToIgnore)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                DirEmptyForce = bDirEmptyForce;
                RemovePhysAction = removePhysAction;
                RemoveConfigAction = bRemoveConfigAction;
                FileTreeConsistent = true;
                SpecialFilesProcessed = false;
                HaveToDetachSpecialFiles = haveToDetach;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [dir empty force].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [dir empty force]; otherwise, <c>false</c>.
        /// </value>
        private bool DirEmptyForce { get; set; }

        /// <summary>
        /// Gets or sets the remove phys action.
        /// </summary>
        /// <value>
        /// The remove phys action.
        /// </value>
        private ConfigAvailDirRemovePhysAction RemovePhysAction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [remove config action].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [remove config action]; otherwise, <c>false</c>.
        /// </value>
        private bool RemoveConfigAction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [file tree consistent].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [file tree consistent]; otherwise, <c>false</c>.
        /// </value>
        private bool FileTreeConsistent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [special files processed].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [special files processed]; otherwise, <c>false</c>.
        /// </value>
        private bool SpecialFilesProcessed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the databases in the structure have to be detached before deleting.
        /// </summary>
        private bool HaveToDetachSpecialFiles { get; set; }

        /// <summary>
        /// Do necessary tasks before processing the structure
        /// </summary>
        /// <returns>true, if processing might go on.</returns>
        protected override bool PreProcess()
        {
            if (RemovePhysAction == ConfigAvailDirRemovePhysAction.NothingPhysical)
            {
                return false;
            }

            if (!AvailDir.PathDncDatatype.Exists)
            {
                // A missing folder ends the operation without error, and PostProcess is skipped,
                // so the configuration entry is not removed.
                return false;
            }

            if (!DirEmptyForce && !AvailDir.PathDncDatatype.IsEmpty)
            {
                Error = new CdbErrorAvail.CdbErrorDirPathNotEmpty(this, AvailDir.PathDnc);
                return false;
            }

            // Folders on removable drives are never deleted.
            if (DatatypeDirPath.Drive_Type.Drive_Removable == AvailDir.PathDncDatatype.TypeOfDrive)
            {
                Error = new CdbErrorAvail.CdbErrorRemovableDirNotDeleted(this, AvailDir.PathDnc, AvailDir.InternalIndex.ToStringInvariant());
                return false;
            }

            // are there subordinate directories?
            bool okDeletingSubDirs = CheckForDeletingSubDirectories();
            // Nested data dirs are marked only when this data dir may have its subfolders deleted;
            // otherwise the walk is not stopped at them.
            if (okDeletingSubDirs)
            {
                // the subordinate tree is prepared for deleting and copying.
                PrepareSubDirForDeleteOrCopy();
            }

            // are there any *.mdf? these files are to be detached from the sql-server
            if (HasNoError)
            {
                // Callers that have already detached, such as the copy cleanup, pass false so the
                // databases are not detached twice.
                if (HaveToDetachSpecialFiles)
                {
                    DataDirDetachOperation detach = new DataDirDetachOperation(AvailDir, MdfFilesList);
                    detach.ExecuteOperation();
                    Error = detach.Error;

                    // Now wipe out the databases first, before all this is being physically removed
                    if (HasNoError)
                    {
                        // Databases are dropped while the files are still in place, before Process
                        // removes any file.
                        DeleteCollectedMdfFiles();
                    }
                }
            }

            return HasNoError;
        }

        /// <summary>
        /// Processes the folders and files of the current folder
        /// </summary>
        /// <param name="currentDirPath">Save full file and folder path of the current target.</param>
        /// <param name="relativeDirPath">Save partial path, against the starting path of the activity.</param>
        protected override void Process(DatatypeDirPath currentDirPath, string relativeDirPath)
        {
            if (HasNoError)
            {
                // physically delete all files of the actual folder
                DeleteAllOtherFilesFromThisFolder(currentDirPath.Value);
            }

            if (HasNoError)
            {
                RemoveDirectoryIfPossible(currentDirPath.Value);
            }
        }

        /// <summary>
        /// Do necessary tasks after processing the structure
        /// </summary>
        protected override void PostProcess()
        {
            // The configuration is cleaned up even when physical deletion stopped with an error.
            if (RemoveConfigAction)
            {
                DoDeleteInConfigDB();
            }

            if (RemovePhysAction == ConfigAvailDirRemovePhysAction.NothingPhysical)
            {
                return;
            }

            // Recursively remove parent folders (upwards) after file deletion.
            DelRecurseUp();
        }

        /// <summary>
        /// Checks for deleting sub directories.
        /// </summary>
        /// <returns>True, if deleting csub directories might go on.</returns>
        private bool CheckForDeletingSubDirectories()
        {
            if (RemovePhysAction == ConfigAvailDirRemovePhysAction.DeletePhysFolderAndFiles)
            {
                bool okDeletingSubDirs = true;
                long attrs = 0;
                try
                {
                    attrs = (int)AvailDir.DataCategoryContext.Attributes;
                }
                catch
                {
                }

                const long typeOfDirIsSubOfTorderel = (long)ConfigDataCategoryAttributes.SubdirsIsTorderel;
                // True when the SubdirsIsTorderel bit is set in attrs; if reading the attributes
                // failed, attrs stays 0 and deleting is allowed.
                if (typeOfDirIsSubOfTorderel == (attrs & typeOfDirIsSubOfTorderel))
                {
                    okDeletingSubDirs = false;
                }

                return okDeletingSubDirs;
            }

            return true;
        }

        /// <summary>
        /// Deletes the sql-server databases located in the given directory, including their files.
        /// </summary>
        /// <param name="dirPath">Path of directory to be deleted.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void DoDeleteDataBasesWithConApi(string dirPath)
        {
            IReadOnlyCollection<string> databasesNotDeletable = null;
            StringBuilder stackStringBuilder = new StringBuilder();
            try
            {
                stackStringBuilder.AppendLine("DeleteDBsInDatapath: " + dirPath);
                IDeleteDbsResult result = DetachAndDeleteDbs.Delete(dirPath);
                bool wasSuccessful = result.WasSuccessful;
                databasesNotDeletable = result.DatabaseNotDeleted;

                if (!wasSuccessful)
                {
                    stackStringBuilder.AppendLine("Fehler DeleteDBsInDatapath");
                    // A failed drop is reported as an error only while nothing has been removed
                    // yet; after files are gone it is ignored so deleting can go on.
                    if (FileTreeConsistent)
                    {
                        if (databasesNotDeletable != null)
                        {
                            stackStringBuilder.AppendLine("Database not detached:");
                            foreach (string notDeletedDb in databasesNotDeletable)
                            {
                                stackStringBuilder.AppendLine(notDeletedDb + "\r\n");
                            }
                        }

                        Error = new CdbErrorAvail.CdbErrorDBFailureDueToOpenConnections(this, stackStringBuilder.ToString());
                    }
                }
                else
                {
                    // Once a database is dropped the tree no longer matches its earlier state, so
                    // later drop failures no longer stop the operation.
                    FileTreeConsistent = false;
                }
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                var exception = System.Runtime.InteropServices.Marshal.GetExceptionForHR(e.ErrorCode);
                Error = new CdbErrorAvail.CdbErrorDBFailureReasonUnknown(this);
                Error.LogException(exception);
            }
            catch
            {
                Error = new CdbErrorAvail.CdbErrorDBFailureReasonUnknown(this);
            }
        }

        /// <summary>
        /// In the configuration DB everthing will be deleted what refers to the actual folder and may be subject in the configuration.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void DoDeleteInConfigDB()
        {
            /* ValidMachine delete */
            bool removeValidMachine = false;
            if (!string.IsNullOrEmpty(AvailDir.MachineName))
            {
                IConfigAvailableDirectory[] availDirsOfDataCat = AvailDir.DataCategoryContext.GetAvailableDirectories();
                // The data category itself is removed only when this folder is the only available
                // directory left in it.
                if (availDirsOfDataCat != null && availDirsOfDataCat.Length == 1 && availDirsOfDataCat[0].InternalIndex == AvailDir.InternalIndex)
                {
                    removeValidMachine = true;
                }
            }

            /* delete all selected index information of the data category of this available folder */
            DeselectBeforeDelete(AvailDir.DataCategoryContext, AvailDir);

            /* delete the key of the available directory */
            var availableDirectoryKey = AvailDir.GetAvailableDirectoryKey();
            if (availableDirectoryKey.ExistsKey(string.Empty))
            {
                availableDirectoryKey.RemoveKey(string.Empty);
            }

            if (removeValidMachine)
            {
                try
                {
                    using (ConfigTaScopeWrite ts = new ConfigTaScopeWrite(AvailDir))
                    {
                        ConfigComponent component = AvailDir.DataCategoryContext.Context;
                        component.RemoveDataCategory(AvailDir.DataCategory);
                        ts.Complete();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Removes the selection of the directory that is going to be deleted.
        /// </summary>
        /// <param name="dataCat">the Datenkategorie</param>
        /// <param name="verfügbarerDatenpfad">Target, that should be modified if operation succeeds.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void DeselectBeforeDelete(IConfigDataCategory dataCat, IConfigAvailableDirectory verfügbarerDatenpfad)
        {
            try
            {
                foreach (var item in dataCat.GetSelectedDirectories())
                {
                    try
                    {
                        string actPath = item.AvailableDirectory.Path;
                        string deleteTargetPath = verfügbarerDatenpfad.Path;
                        // Paths are compared case-insensitively; errors for single selections are
                        // skipped so the others are still deselected.
                        if (actPath != null && deleteTargetPath != null && string.Compare(actPath, deleteTargetPath, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            dataCat.Deselect(item);
                        }
                    }
                    catch (ConfigException)
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the databases of all collected mdf files, unless an error occurred before while the file tree is still consistent.
        /// </summary>
        private void DeleteCollectedMdfFiles()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                // after this method has been executed once is the method no more competent.
                if (SpecialFilesProcessed)
                {
                    return;
                }

                SpecialFilesProcessed = true;

                foreach (string oneMdfFile in MdfFilesList)
                {
                    // Stops at the first error only while no files or databases have been removed.
                    if (Error != null && FileTreeConsistent)
                    {
                        return;
                    }

                    string mdfFilesDir = BusinessLogicFileIo.DirectoryOfFile(oneMdfFile);
                    DoDeleteDataBasesWithConApi(mdfFilesDir);
                }
            }
        }

        /// <summary>
        /// File will be deleted physical, if no conflicts exist.
        /// </summary>
        /// <param name="path2Delete">Should be deleted folder.</param>
        /// <example>
        /// Sample folder: dociexec, xmlconverter
        /// <code>
        /// DeleteAllOtherFilesFromThisFolder(@"Sample folder");
        /// </code>
        /// </example>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void DeleteAllOtherFilesFromThisFolder(string path2Delete)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                ReadOnlyCollection<string> pathes2Files = FindAllFilesInFolder(path2Delete);
                foreach (string actPath in pathes2Files)
                {
                    if (!ContainsInFileToIgnore(actPath))
                    {
                        try
                        {
                            // Clears read-only and other attributes first, since a read-only file
                            // cannot be deleted.
                            BusinessLogicFileIo.SetNormalFileAttribute(actPath);

                            BusinessLogicFileIo.FileDelete(actPath);
                            // Marks the tree as changed, so later database errors no longer abort
                            // the deletion.
                            FileTreeConsistent = false;
                        }
                        catch
                        {
                            // an error with one file, will not braek the processing, the e error will ignored
                        }
                    }
                }
            }
        }

        /// <summary>Function removes the empty parent folders of the starting folder upwards.</summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Console.WriteLine(System.String)")]
        private void DelRecurseUp()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                try
                {
                    // Resulting in the folder to be deleted, the DNC-path gets an extraction of a.
                    // DateTypeDirPath, which in contrast to a string maintains all necessary peculiarities.
                    for (DatatypeDirPath rePointInFile = AvailDir.PathDncDatatype.ValueNoLastDir;
                        BusinessLogicFileIo.IsDirectoryEmpty(rePointInFile.Value);
                        rePointInFile = rePointInFile.ValueNoLastDir)
                    {
                        // Stops at a drive root; a path of 3 characters or less such as "C:\" is
                        // never deleted.
                        if (3 >= rePointInFile.Value.Length)
                        {
                            break;
                        }

                        // Stops at the TORDEREL\Daten folder so the common data root is kept even
                        // when empty.
                        if (rePointInFile.IsLastDirectory("Daten") && rePointInFile.ValueNoLastDir.IsLastDirectory("TORDEREL"))
                        {
                            break;
                        }

                        BusinessLogicFileIo.DirectoryDelete(rePointInFile.ToString());
                    }
                }
                catch (Exception)
                {
                    // Unforeseen changes of the environment end the recursive deletion.
                    return;
                }
            }
        }

        /// <summary>
        /// The folder is removed if possible.
        /// </summary>
        /// <param name="path2Delete">folder path of the folder to be deleted..</param>
        /// <example>
        /// Sample datei name: doc.ini
        /// <code>
        /// RemoveDirectoryIfPossible(@"\path\sample");
        /// </code>
        /// </example>
        private void RemoveDirectoryIfPossible(string path2Delete)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                try
                {
                    if (!BusinessLogicFileIo.DirectoryExists(path2Delete))
                    {
                        return;
                    }

                    // to be settet, since Remove fails, if attribute ReadOnly is set.
                    BusinessLogicFileIo.SetNormalFileAttribute(path2Delete);

                    BusinessLogicFileIo.DirectoryDelete(path2Delete);
                }
                catch (Exception)
                {
                    // Unforeseen changes of the environment end the deletion.
                    return;
                }
            }
        }
    }
}
