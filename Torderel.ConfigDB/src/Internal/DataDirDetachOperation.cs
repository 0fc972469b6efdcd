using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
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
    /// This class provides the facility to detach (mdf) files for delete operations on a (close) dir content.
    /// </summary>
    internal class DataDirDetachOperation : DataDirBaseOperation
    {
        /// <summary>
        /// Filter for SQL-Server files
        /// </summary>
        public const string msSqlFileTemplate = "*.mdf";

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="availDir">Gesamt zu löschender Datenpfad.</param>
        /// <param name="detachedSpcFiles">List of files, specified to be deleted after success all operations.</param>
        internal DataDirDetachOperation(ConfigAvailableDirectory availDir, List<string> detachedSpcFiles)
            : base(availDir, null)
        {
            // Shares the caller's list, so the mdf files found here are visible to the calling
            // operation afterwards.
            MdfFilesList = detachedSpcFiles;
        }

        /// <summary>
        /// Processes the Specific Files found in the target folder.
        /// </summary>
        /// <param name="currentDirPath">Actual Target object.</param>
        /// <param name="relativeDirPath">Relative path to target.</param>
        protected override void Process(DatatypeDirPath currentDirPath, string relativeDirPath)
        {
            IConfigDBError error;
            CollectAndDetachSpecialFiles(currentDirPath.Value, out error);
            Error = error;
        }

        /// <summary>
        /// Collect special files like those to be moved to other locations, especially .MDF and .LDF files.
        /// </summary>
        /// <param name="directory2Analyze">Folder that will be investigated.</param>
        /// <param name="error">The error on a call of DbUtilities services.</param>
        /// <example>This sample shows how to call the <see cref="CollectAndDetachSpecialFiles"/> method.
        /// <code>
        /// internal void TestMethod()
        /// {
        ///     CollectAndDetachSpecialFiles(@"c:\temp",out error);
        /// }
        /// </code>
        /// </example>
        private void CollectAndDetachSpecialFiles(string directory2Analyze, out IConfigDBError error)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                error = null;

                // all *.mdf files found
                IReadOnlyCollection<string> mdfFilesFound = DetachAndDeleteDbs.FindAllDatabase(directory2Analyze);

                // Detaching is done only for folders that actually contain databases, and only the
                // folder itself is detached, not recursively.
                if (mdfFilesFound.Count > 0)
                {
                    DetachAllDBsInPath(directory2Analyze, false, out error);

                    // Files are recorded only after a successful detach, so later deletion covers
                    // only detached databases.
                    if (error == null)
                    {
                        // files will be deleted after success all operations
                        foreach (string foundMdf in mdfFilesFound)
                        {
                            MdfFilesList.Add(foundMdf);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All SQL databases in a datadir must be detached to get no file lock when deleting or moving files.
        /// </summary>
        /// <param name="directory2DetachDBsFrom">Folder that must be detached</param>
        /// <param name="recursive">if set to <c>true</c> [recursive].</param>
        /// <param name="error">Gets an error that occured while detaching.</param>
        private void DetachAllDBsInPath(string directory2DetachDBsFrom, bool recursive, out IConfigDBError error)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                raw_DetachAllDB(directory2DetachDBsFrom, recursive, out error);

                // some error will be ignored.
                if (error != null && error.GetType() != typeof(CdbErrorAvail.CdbErrorDBFailureDueToOpenConnections))
                {
                    error = null;
                }
            }
        }

        /// <summary>
        /// Until now a recursion is not carried out. The recursive parameter is not analysed.
        /// All SQL-Server databases will be detached, what is located directly in this subfolder.
        /// </summary>
        /// <param name="path2Detach">Should be purifyed through connections.</param>
        /// <param name="recursive">if set to <c>true</c> [recursive].</param>
        /// <param name="error">Is returned whith the result of the subroutine.</param>
        private void raw_DetachAllDB(string path2Detach, bool recursive, out IConfigDBError error)
        {
            using (ConfigLog.StartMethodTracing(this))
            {
                error = null;
                StringBuilder stackStringBuilder = new StringBuilder();
                stackStringBuilder.AppendLine("Torderel-Folder: " + AvailDir.PathDnc);
                stackStringBuilder.AppendLine("Raw_Detaching " + path2Detach + (recursive ? " (recursive)" : ""));

                try
                {
                    stackStringBuilder.AppendLine("Detach " + path2Detach + " ...");

                    IDetachDbsResult result = DetachAndDeleteDbs.Detach(path2Detach);

                    bool wasSuccessful = result.WasSuccessful;

                    if (!wasSuccessful)
                    {
                        // when detachErrorOccured this causes an error, that can or must be caught in above scopes
                        stackStringBuilder.AppendLine("Detach-Error occurred");
                        if (result.DatabaseNotDetached != null && result.DatabaseNotDetached.Count > 0)
                        {
                            stackStringBuilder.AppendLine("DatabasesNotDetached:");
                            foreach (string databaseNotDetached in result.DatabaseNotDetached)
                            {
                                stackStringBuilder.AppendLine(databaseNotDetached + "\n");
                            }
                        }

                        // The collected text lists the databases still in use, for the error
                        // report.
                        error = new CdbErrorAvail.CdbErrorDBFailureDueToOpenConnections(this, stackStringBuilder.ToString());
                    }

                    return;
                }
                catch (System.Runtime.InteropServices.COMException e)
                {
                    var exception = System.Runtime.InteropServices.Marshal.GetExceptionForHR(e.ErrorCode);
                    // The converted exception is not logged here; the result is a generic failure.
                    error = new CdbErrorAvail.CdbErrorDBFailureReasonUnknown(this);
                    return;
                }
                catch
                {
                    error = new CdbErrorAvail.CdbErrorDBFailureReasonUnknown(this);
                    return;
                }
            }
        }
    }
}
