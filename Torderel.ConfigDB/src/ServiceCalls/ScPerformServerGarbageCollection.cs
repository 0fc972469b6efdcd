using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.Logging;
using Torderel.ConfigDB.ServiceCallSystem;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Torderel.ConfigDB.ServiceCalls
{
    /// <summary>
    /// Löscht die nicht mehr verwendeencn Dateien im angegebenen Verzeichnis.
    /// </summary>
    [ServiceCall("Löscht den Cache der angegebenen Streamdatenhaltung")]
    internal class ScPerformServerGarbageCollection : ServiceCallBase, IServiceCall
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ScPerformServerGarbageCollection()
        {
        }

        /// <summary>
        /// Löscht die nicht mehr verwendeencn Dateien im angegebenen Verzeichnis.
        /// </summary>
        /// <param name="directoryToPerformGarbageCollectionOn">Das Verzeichnis, das bereinigt werden soll</param>
        /// <param name="databaseInfoCurrent">Alle Streams, welche benutzenbar sind</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public void PerformGarbageCollectionOnThis(DatabaseInfo databaseInfoCurrent,
                                                   string directoryToPerformGarbageCollectionOn)
        {
            // The first trace records both arguments as passed in; the second supplies the handle
            // that the return values below are attached to. Both are disposed in reverse order
            // when the method leaves.
            using (ConfigLog.StartMethodTracing(this, databaseInfoCurrent, directoryToPerformGarbageCollectionOn))
            using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(this))
            {
                // CheckDir trims trailing backslashes in place, so every later path join sees the
                // directory without them. Null, empty or missing directories stop here before any
                // file is touched.
                if (!CheckDir(ref directoryToPerformGarbageCollectionOn))
                {
                    ConfigLog.SetMethodReturnValue(ct, "Das Verzeichnis, das bereinigt werden soll, existiert entweder nicht oder man hat keinen Zugriff darauf.");
                    return;
                }
                if (databaseInfoCurrent == null)
                {
                    ConfigLog.SetMethodReturnValue(ct, "Keine DatabaseInfo vorhanden.");
                    return;
                }

                // A null list means the directory listing threw; in that case nothing is deleted
                // and no return value is recorded.
                List<string> listOfFileNames = GetListOfFileNamesWithNumExtension(directoryToPerformGarbageCollectionOn);
                if (listOfFileNames != null)
                {
                    // The order matters: in-use streams leave the list first, so only the
                    // remaining files lose their write protection and get deleted.
                    RemoveFilesFromList(ref listOfFileNames, databaseInfoCurrent);
                    RemoveWriteProtection(ref listOfFileNames, directoryToPerformGarbageCollectionOn);
                    DeleteFiles(listOfFileNames, directoryToPerformGarbageCollectionOn);
                    // DeletedFilesCount is an instance property and is never reset, so a second
                    // run on the same instance adds to the earlier total.
                    ConfigLog.SetMethodReturnValue(ct, DeletedFilesCount);
                }
                return;
            }
        }

        /// <summary>
        /// Ermittelt die Liste mit allen relevanten Dateien im angegebenen Verzeichnis
        /// </summary>
        /// <param name="dir2PerformGcOn">Das Verzeichnis, das bereinigt werden soll</param>
        /// <returns>Die ermittelte Liste oder <code>null</code></returns>
        private List<string> GetListOfFileNamesWithNumExtension(string dir2PerformGcOn)
        {
            using (IConfigMethodTrace ct = ConfigLog.StartMethodTracing(dir2PerformGcOn))
            {
                // Names are kept without their path and in upper case, so the comparison with the
                // stream file names in RemoveFilesFromList ignores case.
                List<string> liste = new List<string>();
                try
                {
                    String[] dateien = Directory.GetFiles(dir2PerformGcOn);
                    foreach (string file in dateien)
                    {
                        string fileWoPath = TakeAwayPath(file);
                        if (CheckFile(fileWoPath))
                        {
                            liste.Add(fileWoPath.ToUpperInvariant());
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure while listing, such as missing rights, discards the partial
                    // list, so a half-read directory never leads to deletions.
                    liste = null;
                }
                ConfigLog.SetMethodReturnValue(ct, liste);
                return liste;
            }
        }

        /// <summary>
        /// Für Test-Zwecke
        /// </summary>
        /// <param name="dir2PerformGcOn">Das Verzeichnis, das bereinigt werden soll</param>
        /// <returns>Die ermittelte Liste der verwendeten Streamdateien oder <code>null</code></returns>
        internal List<string> GetListOfFileNamesWithNumExtensionForTest(string dir2PerformGcOn)
        {
            return GetListOfFileNamesWithNumExtension(dir2PerformGcOn);
        }

        /// <summary>
        /// Schneidet die relativen Pfade ab.
        /// </summary>
        /// <param name="completePath">Der komplette Pfad</param>
        /// <returns>Der gesuchte Teilstring oder <code>null</code></returns>
        private string TakeAwayPath(string completePath)
        {
            if (completePath == null)
            {
                return null;
            }
            // Only backslash counts as a separator. A name such as "a/b.1" comes back whole, and a
            // path ending in a backslash yields an empty string.
            string[] split = completePath.Split('\\');
            return split[split.Length - 1];
        }

        /// <summary>
        /// Schneidet die relativen Pfade ab.
        /// </summary>
        /// <param name="completePath">Der komplette Pfad</param>
        /// <returns>Der gesuchte Teilstring oder <code>null</code></returns>
        internal string TakeAwayPathForTest(string completePath)
        {
            return TakeAwayPath(completePath);
        }

        /// <summary>
        /// Prüft, ob es sich um den erwuenschten Dateinamen handelt
        /// </summary>
        /// <param name="file">Der Name der zu prüfenden Datei</param>
        /// <returns><code>True</code>wenn es sich um einen gültigen Dateinamen (s.u.) handelt; <code>false</code> sonst</returns>
        private bool CheckFile(string file)
        {
            // Exactly one dot is required: "data.001" passes, while "data.001.bak" and "data" do
            // not.
            string[] split = file.Split('.');
            if (split.Length != 2)
            {
                return false;
            }
            string extension = split[1];
            // An empty extension, as in "data.", has no characters to test and therefore passes.
            // char.IsDigit also accepts Unicode digits beyond 0-9.
            for (int i = 0; i < extension.Length; i++)
            {
                char letter = extension[i];
                if (!char.IsDigit(letter))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Prüft, ob es sich um den erwuenschten Dateinamen handelt
        /// </summary>
        /// <param name="file">Der Name der zu prüfenden Datei</param>
        /// <returns><code>True</code>wenn es sich um einen gültigen Dateinamen (s.u.) handelt; <code>false</code> sonst</returns>
        internal bool CheckFileForTest(string file)
        {
            return CheckFile(file);
        }

        /// <summary>
        /// Prüft das Verzeichnis, das gecleaned werden soll, auf Existenz.
        /// </summary>
        /// <param name="directoryToCheck">Das Verzeichnis, das geprüft werden soll</param>
        /// <returns>True, wenn das Verzeichnis valide ist; False sonst</returns>
        private bool CheckDir(ref string directoryToCheck)
        {
            if (string.IsNullOrEmpty(directoryToCheck))
            {
                return false;
            }
            // Example: "C:\store\\" becomes "C:\store", so appending "\" + name later produces
            // exactly one separator.
            directoryToCheck = directoryToCheck.TrimEnd('\\');
            if (!Directory.Exists(directoryToCheck))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prüft das Verzeichnis, das gecleaned werden soll, auf Existenz.
        /// </summary>
        /// <param name="directoryToCheck">Das Verzeichnis, das geprüft werden soll</param>
        /// <returns>True, wenn das Verzeichnis valide ist; False sonst</returns>
        internal bool CheckDirForTest(ref string directoryToCheck)
        {
            return CheckDir(ref directoryToCheck);
        }

        /// <summary>
        /// Entfernt alle Dateien aus der Löschliste, die noch verwendet werden
        /// </summary>
        /// <param name="listOfFileNames"></param>
        /// <param name="databaseInfoCurrent"></param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void RemoveFilesFromList(ref List<string> listOfFileNames, DatabaseInfo databaseInfoCurrent)
        {
            using (ConfigLog.StartMethodTracing(listOfFileNames, databaseInfoCurrent))
            {
                List<StreamInfo> streamInfos = databaseInfoCurrent.StreamInfos;
                foreach (StreamInfo streamInfo in streamInfos)
                {
                    // The stream file name is upper-cased the same way as the listed names. Remove
                    // drops only one occurrence, which is enough because file names within a
                    // single directory are unique.
                    if (listOfFileNames.Contains(streamInfo.FileName.ToUpperInvariant()))
                    {
                        listOfFileNames.Remove(streamInfo.FileName.ToUpperInvariant());
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Entfernt bei allen <see cref="FileInfo"/>s in der Löschliste, die schreibgeschützt sind, das Read-Only-Flag.
        /// </summary>
        /// <param name="listOfFiles">Die Liste der zu löschenden Streamdateien</param>
        /// <param name="directoryToPerformGarbageCollectionOn">Das Verzeichnis, im dem das Garbage Collecting ausgeführt werden soll</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void RemoveWriteProtection(ref List<string> listOfFiles, string directoryToPerformGarbageCollectionOn)
        {
            using (ConfigLog.StartMethodTracing(listOfFiles, directoryToPerformGarbageCollectionOn))
            {
                foreach (string file in listOfFiles)
                {
                    // The list holds bare names, so the full path is rebuilt from the trimmed
                    // directory.
                    string path = directoryToPerformGarbageCollectionOn + @"\" + file;
                    FileInfo actFile = new FileInfo(path);
                    if (actFile.IsReadOnly)
                    {
                        // Only the ReadOnly bit is cleared; every other attribute is kept, so
                        // FileInfo.Delete below can remove the file.
                        FileAttributes attr = actFile.Attributes & ~System.IO.FileAttributes.ReadOnly;
                        File.SetAttributes(actFile.FullName, attr);
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Löscht alle Dateien, die an diesen Method übergeben werden
        /// </summary>
        /// <param name="listOfFilesToDelete">Die Liste der zu löschenden Streamdateien</param>
        /// <param name="directoryToPerformGarbageCollectionOn">Das Verzeichnis, im dem das Garbage Collecting ausgeführt werden soll</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void DeleteFiles(List<string> listOfFilesToDelete, string directoryToPerformGarbageCollectionOn)
        {
            using (ConfigLog.StartMethodTracing(listOfFilesToDelete, directoryToPerformGarbageCollectionOn))
            {
                foreach (string file in listOfFilesToDelete)
                {
                    string path = directoryToPerformGarbageCollectionOn + @"\" + file;
                    FileInfo actFile = new FileInfo(path);
                    try
                    {
                        // A file that vanished since the listing is skipped and not counted. An
                        // IOException, for example from a file in use, skips just that file, and
                        // the count covers successful deletions only.
                        if (actFile.Exists)
                        {
                            actFile.Delete();
                            DeletedFilesCount++;
                        }
                    }
                    catch (IOException)
                    {
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Die Anzahl der gelöschten Dateien
        /// </summary>
        private int DeletedFilesCount { get; set; }

        /// <summary>
        /// Für Testzwecke
        /// </summary>
        internal int DeletedFilesCountForTest
        {
            get
            {
                return DeletedFilesCount;
            }
        }
    }
}
