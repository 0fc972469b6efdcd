namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;
    using Torderel.Interop.PCDBCOMServer711;

    /// <summary>
    /// Solution to have no real dependency on the constructor of the instance.
    /// </summary>
    internal class ConApiDetachAndDelete : IDetachAndDeleteDbs
    {
        /// <summary>
        /// A new COM creator and API object is made on every access, so each call below works on
        /// its own instance.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private IConAPI ConApi
        {
            get
            {
                var dataBaseCreateor = new PCDBObjectCreatorClass();

                return dataBaseCreateor.CreateConAPIObject("CONAPI_KEY_PLACEHOLDER");
            }
        }

        public IDeleteDbsResult Delete(string rootPath)
        {
            int lRetDBs = 0;
            Array vDBPathsRet = null;
            // The COM call reports the number of databases found and an array of paths that were
            // not deleted.
            bool execute = this.ConApi.DeleteDBsInDatapath(rootPath, out lRetDBs, out vDBPathsRet);

            return new DeleteDbsResult(lRetDBs, execute, vDBPathsRet);
        }

        public IDetachDbsResult Detach(string rootPath)
        {
            int lRetDBs;
            Array vDBPathsRet = null;
            // No backup is made before the databases are detached.
            bool doBackup = false;
            // The second argument is passed as false.
            bool executeDetach = this.ConApi.DetachDBsInDatapath(rootPath, false, out lRetDBs, out vDBPathsRet, doBackup);

            return new DetachDbsResult(lRetDBs, executeDetach, vDBPathsRet);
        }

        public IReadOnlyCollection<string> FindAllDatabase(string rootPath)
        {
            // Lists only SQL Server primary data files in the top directory, not in
            // subdirectories.
            return this.FindFiles(rootPath, "*.mdf");
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private IReadOnlyCollection<string> FindFiles(string completePath, string filename)
        {
            // Any failure, such as a missing directory or no access, gives an empty list rather
            // than an exception.
            try
            {
                var results = Directory.GetFiles(completePath, filename);
                return new List<string>(results);
            }
            catch
            {
                return new List<string>(0);
            }
        }
    }
}
