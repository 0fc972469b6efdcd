// Stand-in for the COM server PCDBCOMServer711 (its interop assembly Torderel.Interop.PCDBCOMServer711),
// through which the configuration database detaches and deletes the SQL Server databases of a data
// path before the path is moved or removed. SQL Server is not here, so no database is attached to
// a server: "detach" finds the database files (*.mdf) of the folder and has nothing to detach;
// "delete" removes the database and log files (*.mdf, *.ldf) of the folder. Only the members the
// configuration database calls are written.
using System;
using System.Collections.Generic;
using System.IO;

namespace Torderel.Interop.PCDBCOMServer711
{
    /// <summary>Database operations of the COM server on the databases of a data path.</summary>
    public interface IConAPI
    {
        /// <summary>Deletes the databases in the folder; notDeleted lists the files that stayed.</summary>
        bool DeleteDBsInDatapath(string dataPath, out int databaseCount, out Array notDeleted);

        /// <summary>Detaches the databases in the folder; notDetached lists those that stayed attached.</summary>
        bool DetachDBsInDatapath(string dataPath, bool onlyUnused, out int databaseCount, out Array notDetached, bool doBackup);
    }

    /// <summary>Creates the COM server's objects.</summary>
    public class PCDBObjectCreatorClass
    {
        public IConAPI CreateConAPIObject(string applicationKey)
        {
            return new ConAPI();
        }
    }

    internal sealed class ConAPI : IConAPI
    {
        public bool DeleteDBsInDatapath(string dataPath, out int databaseCount, out Array notDeleted)
        {
            var failed = new List<string>();
            string[] databases = Directory.Exists(dataPath) ? Directory.GetFiles(dataPath, "*.mdf") : new string[0];
            databaseCount = databases.Length;
            foreach (string database in databases)
            {
                string log = Path.Combine(Path.GetDirectoryName(database), Path.GetFileNameWithoutExtension(database) + "_log.ldf");
                foreach (string file in new[] { database, log, Path.ChangeExtension(database, ".ldf") })
                {
                    try
                    {
                        if (File.Exists(file))
                        {
                            File.Delete(file);
                        }
                    }
                    catch (IOException)
                    {
                        failed.Add(file);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        failed.Add(file);
                    }
                }
            }
            notDeleted = failed.ToArray();
            return failed.Count == 0;
        }

        public bool DetachDBsInDatapath(string dataPath, bool onlyUnused, out int databaseCount, out Array notDetached, bool doBackup)
        {
            databaseCount = Directory.Exists(dataPath) ? Directory.GetFiles(dataPath, "*.mdf").Length : 0;
            notDetached = new string[0];
            return true;
        }
    }
}
