using System;
using System.Collections.ObjectModel;
using System.IO;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.Internal
{
    /// <summary>
    /// Manages the activity of the copying a complete data dir structure
    /// </summary>
    internal sealed class DataDirCopyOperation : DataDirBaseOperation
    {
        /// <summary>
        /// Gets or sets a value indicating what should happen after the copy activity.
        /// </summary>
        /// <value>
        /// The copy physical action.
        /// </value>
        private ConfigAvailDirCopyPhysAction CopyPhysAction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the configuration (datenbasis) should be changed.
        /// </summary>
        /// <value>
        /// <c>true</c> if [change config action]; otherwise, <c>false</c>.
        /// </value>
        private bool ChangeConfigAction { get; set; }

        /// <summary>
        /// Gets or sets the target dir path (to be copied to)
        /// </summary>
        /// <value>
        /// The DNC datatype target path to be copied to
        /// </value>
        private DatatypeDirPath TargetDirPath { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataDirCopyOperation"/> class.
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="targetPath">The target path.</param>
        /// <param name="filesToIgnore">The files to ignore.</param>
        /// <param name="physAction">What should happen after the copy activity.</param>
        /// <param name="changeConfigDB">if set to <c>true</c> [change config DB].</param>
        internal DataDirCopyOperation(IConfigAvailableDirectory sourcePath, DatatypeDirPath targetPath, string[] filesToIgnore, ConfigAvailDirCopyPhysAction physAction, bool changeConfigDB)
            : base(sourcePath as ConfigAvailableDirectory, filesToIgnore)
        {
            TargetDirPath = targetPath;
            CopyPhysAction = physAction;
            ChangeConfigAction = changeConfigDB;
        }

        /// <summary>Called, befor copying all folders.</summary>
        /// <returns>true, if copying might go on.</returns>
        protected override bool PreProcess()
        {
            // With NothingPhysical no copy is done and PostProcess is skipped too, so the
            // configuration path is not changed either.
            if (CopyPhysAction == ConfigAvailDirCopyPhysAction.NothingPhysical)
            {
                return false;
            }

            // the subordinate tree is prepared for deleting and copying
            PrepareSubDirForDeleteOrCopy();

            // are there any *.mdf ? these files to be detached from the sql-server
            if (Error == null)
            {
                // Databases must be detached before their files can be copied, since the SQL
                // server keeps them locked.
                DataDirDetachOperation detach = new DataDirDetachOperation(AvailDir, MdfFilesList);
                detach.ExecuteOperation();
                Error = detach.Error;
            }

            if (Error == null)
            {
                // May return null and set Error when all nine alternative names are taken; later
                // steps check Error before using it.
                TargetDirPath = GetAlternativeTargetDirIfAllreadyExists();
            }

            // The target folder will be newly created
            if (Error == null)
            {
                IConfigDBError error;
                TargetDirPath.Create(out error);
                Error = error;
            }

            #region Copy the CDBINFO.INI
            if (Error == null)
            {
                string sourceCdbInfoPath = Path.Combine(AvailDir.PathDnc, "cdbinfo.ini");
                string destCdbInfoPath = Path.Combine(TargetDirPath.Value, "cdbinfo.ini");
                try
                {
                    // CDBINFO.INI is copied once here for the start folder; Process skips every
                    // CDBINFO.INI so nested copies are not created.
                    File.Copy(sourceCdbInfoPath, destCdbInfoPath);
                }
                catch
                {
                    Error = new CdbErrorAvail.CdbErrorFileCopyFailure(this, sourceCdbInfoPath, destCdbInfoPath);
                }
            }
            #endregion

            return Error == null;
        }

        /// <summary>
        /// Copies all files of the current source folder into the corresponding target folder.
        /// </summary>
        /// <param name="currentDirPath">Full path of the source folder.</param>
        /// <param name="relativeDirPath">Relative path of the source folder against the start folder</param>
        protected override void Process(DatatypeDirPath currentDirPath, string relativeDirPath)
        {
            // copy all corresponding files of the target folder
            ReadOnlyCollection<string> pathes2Files = FindAllFilesInFolder(currentDirPath.Value);
            foreach (string path2File in pathes2Files)
            {
                try
                {
                    if (!ContainsInFileToIgnore(path2File))
                    {
                        // here follows a special processing for each existing CDBINFO.INI
                        string actFileName = path2File.Substring(path2File.LastIndexOf(@"\", StringComparison.Ordinal) + 1).ToLowerInvariant();
                        if (actFileName != "cdbinfo.ini")
                        {
                            // full path of the target directory to be copied.
                            DatatypeDirPath target2CopyHere = new DatatypeDirPathCompose(TargetDirPath, relativeDirPath);
                            target2CopyHere.InsertFilePhysically(path2File);
                        }
                    }
                }
                catch
                {
                    // The first failed file stops copying this folder; the set Error makes the
                    // walker skip all further folders.
                    Error = new CdbErrorAvail.CdbErrorFileCopyFailure(this, path2File, Path.Combine(TargetDirPath.Value, relativeDirPath));
                    return;
                }
            }
        }

        /// <summary>
        /// specific actions after copy operation.
        /// </summary>
        protected override void PostProcess()
        {
            if (CopyPhysAction == ConfigAvailDirCopyPhysAction.NothingPhysical)
            {
                return;
            }

            switch (CopyPhysAction)
            {
                case ConfigAvailDirCopyPhysAction.PhysicalCopyOnly       //// nothing else in to do.
                    : break;
                case ConfigAvailDirCopyPhysAction.PhysicalCopyDeleteOld: // like above and delete the old folder and its contents to.
                case ConfigAvailDirCopyPhysAction.PhysicalCopyRenameOld:
                    // After a failed copy the partial target is removed and the source is left
                    // untouched.
                    if (Error != null)
                    {
                        UndoCopy();
                    }
                    else
                    {
                        // The source tree is deleted only after a complete copy; detaching is off
                        // because it was done in PreProcess, and the configuration entry is kept.
                        DataDirDeleteOperation deleteOp = new DataDirDeleteOperation(AvailDir, true, ConfigAvailDirRemovePhysAction.DeletePhysFolderAndFiles, false, FilesToIgnore, false);
                        deleteOp.ExecuteOperation();
                        Error = deleteOp.Error;
                    }

                    break;
            }

            // now I have to take care of the configDB operation
            if (ChangeConfigAction && Error == null)
            {
                // the new path has to be set
                AvailDir.PathDnc = TargetDirPath.Value;
                ((IConfigCacheControl)AvailDir).ClearCache();
            }
        }

        /// <summary>
        /// This method removes the copied folders if any error occurred while recursively copying.
        /// </summary>
        private void UndoCopy()
        {
            try
            {
                // Second delete removes the parent of the target only if it is empty; failures of
                // either call are ignored.
                Directory.Delete(TargetDirPath.Value, true);
                Directory.Delete(TargetDirPath.ValueNoLastDir.Value);
            }
            catch
            {
            }
        }

        /// <summary>Reads the folder alternatives, when the to be copied folder will occur an error because of an existing folder.
        /// The alternatives will built due to the character of the folder</summary>
        /// <returns>Target directory</returns>
        private DatatypeDirPath GetAlternativeTargetDirIfAllreadyExists()
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                if (!TargetDirPath.Exists)
                {
                    return TargetDirPath;
                }

                bool typeOfDirIsTorderel = false;
                // The name part is cut to at most 8 characters; for example "Mandanten" becomes
                // "Mandante".
                int lastDirectoryLengthSaved = TargetDirPath.LastDirectory.Length;
                int maximumLengthForTargetDirName = lastDirectoryLengthSaved;

                // Maximum greater 8 reduce to 8 (MS-DOS lenth), else reduce by one.
                if (8 < lastDirectoryLengthSaved)
                {
                    lastDirectoryLengthSaved = 8;
                }

                string lastDirNamePart1 = TargetDirPath.LastDirectory.Substring(0, lastDirectoryLengthSaved);

                try
                {
                    long attrs = (int)AvailDir.DataCategoryContext.Attributes;
                    typeOfDirIsTorderel = (attrs & (long)ConfigDataCategoryAttributes.DirIsTorderel) != 0;
                    if (typeOfDirIsTorderel)
                    {
                        // For Torderel folders the name keeps at most 7 characters plus one digit:
                        // "Kanzlei01" becomes "Kanzlei1", and "Abc" becomes "Abc1".
                        if (8 >= maximumLengthForTargetDirName)
                        {
                            // for 8 and less characters provide an extra place for the greater amount of numbers
                            if (8 == maximumLengthForTargetDirName)
                            {
                                maximumLengthForTargetDirName = 7;
                            }
                            else
                            {
                                maximumLengthForTargetDirName--;
                            }
                        }
                        else
                        {
                            maximumLengthForTargetDirName = 7;
                        }
                    }
                }

                // no action
                catch
                {
                }

                // Only digits 1 to 9 are tried, so a name stays within 8 characters for Torderel
                // folders.
                for (int actRangeNo = 1; actRangeNo < 10; actRangeNo++)
                {
                    string actFolderPart; if (!typeOfDirIsTorderel)
                    {
                        // Other folders keep their full name and get the digit appended, for
                        // example "Archiv" becomes "Archiv1".
                        actFolderPart = TargetDirPath.LastDirectory + actRangeNo;
                    }
                    else
                    {
                        if (maximumLengthForTargetDirName != 7)
                        {
                            actFolderPart = lastDirNamePart1 + actRangeNo;
                        }
                        else
                        {
                            actFolderPart = lastDirNamePart1.Substring(0, maximumLengthForTargetDirName) + actRangeNo;
                        }
                    }

                    DatatypeDirPath actDNCWithNameOfTargetFolder = new DatatypeDirPathCompose(TargetDirPath.ValueNoLastDir, actFolderPart);
                    if (!actDNCWithNameOfTargetFolder.Exists)
                    {
                        return actDNCWithNameOfTargetFolder;
                    }
                }

                Error = new CdbErrorDirpath.CdbErrorDirPathCreateFailed(this, TargetDirPath.Value + " ...");
                return null;
            }
        }
    }
}
