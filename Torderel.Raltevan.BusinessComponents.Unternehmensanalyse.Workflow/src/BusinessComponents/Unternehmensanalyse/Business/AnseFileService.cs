using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The analysis' file store: the documents of the assistants (presentations, simulations, reports, the
    /// strength/weakness archives, case descriptions, import logs) kept as records of a data set ("Dateien.xml")
    /// with their contents beside it, in the folder "Dateien" of the analysis' data folder
    /// (<see cref="AnseCaseStore.DataPath"/>). Reading a document copies it into the assistant's working folder
    /// under the output folder (GetRaltevanPath(5)); writing takes it from there (or from another folder given).
    /// </summary>
    [Service(typeof(IAnseFileService))]
    public class AnseFileService : IAnseFileService
    {
        /// <summary>The browse list of an assistant's stored documents (see <see cref="PrepareAssistentenBrowsing"/>).</summary>
        public string BrowseListFile(Assistent assistent)
        {
            return Path.Combine(GetRaltevanPath((int)RaltevanPath.ArchiveTemp), "Dateiliste" + ((int)assistent).ToString(CultureInfo.InvariantCulture) + ".txt");
        }

        private const string StoreFileName = "Dateien.xml";
        internal static readonly object Sync = new object();

        public string GetRaltevanPath(int pathId)
        {
            switch (pathId)
            {
                case (int)RaltevanPath.ArchiveRoot:
                    return Folder(AnseCaseStore.DataPath, "Ausgabe");
                case (int)RaltevanPath.ArchiveTemp:
                    return Folder(Path.GetTempPath(), "Raltevan");
                case 12:
                    // The office's own report templates (Kanzlei), beside the analysis' templates.
                    return Folder(Path.Combine(AnseCaseStore.DataPath, "Vorlagen"), "Kanzlei");
                default:
                    throw new ArgumentOutOfRangeException(nameof(pathId), pathId, "Unknown path id.");
            }
        }

        public void InitDirectories(Assistent assistent, int fallnummer = 0)
        {
            Directory.CreateDirectory(WorkingFolder(assistent, OfficeFileKennung.None, fallnummer));
        }

        /// <summary>
        /// Removes the working copies of the assistant's folder: its own folder is emptied with its sub folders; in the
        /// shared output and temp folders only the assistant's stored documents (of the case, where one is given) and
        /// the files packed in them go.
        /// </summary>
        public void DeleteAllEntries(Assistent assistent, int fallnummer = 0)
        {
            string folder = WorkingFolder(assistent, OfficeFileKennung.None, fallnummer);
            if (!Directory.Exists(folder))
            {
                return;
            }
            if (!IsSharedFolder(folder))
            {
                DeleteFiles(folder, name => true);
                foreach (string sub in Directory.GetDirectories(folder))
                {
                    Directory.Delete(sub, true);
                }
                return;
            }
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            lock (Sync)
            {
                foreach (DataRow row in ReadStore().Tables[0].Rows)
                {
                    if ((int)row["Assistent"] != (int)StoreAssistent(assistent) || (fallnummer > 0 && (int)row["Fallnummer"] != fallnummer))
                    {
                        continue;
                    }
                    string name = (string)row["Dateiname"];
                    names.Add(name);
                    string content = ContentFile((int)row["Id"]);
                    if (name.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) && File.Exists(content))
                    {
                        using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(content))
                        {
                            foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry entry in zip)
                            {
                                if (entry.IsFile)
                                {
                                    names.Add(Path.GetFileName(entry.Name));
                                }
                            }
                        }
                    }
                }
            }
            DeleteFiles(folder, names.Contains);
        }

        /// <summary>The output and the temp folder hold the folders of the other assistants.</summary>
        private bool IsSharedFolder(string folder)
        {
            string full = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
            return string.Equals(full, Path.GetFullPath(GetRaltevanPath((int)RaltevanPath.ArchiveRoot)).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase)
                || string.Equals(full, Path.GetFullPath(GetRaltevanPath((int)RaltevanPath.ArchiveTemp)).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Removes the working copies of the assistant's folder named so, with or without extension.</summary>
        public void DeleteAllEntries(Assistent assistent, string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return;
            }
            string baseName = Path.GetFileNameWithoutExtension(filename);
            DeleteFiles(WorkingFolder(assistent, OfficeFileKennung.None, 0),
                name => string.Equals(name, filename, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(Path.GetFileNameWithoutExtension(name), baseName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The assistant's stored documents (of the case, where one is given), also written as file descriptions
        /// ("?"-separated) to the browse list "Dateiliste&lt;assistant number&gt;.txt" in the temp folder for the Office side
        /// to choose from (not in the working folder, whose content is packed as a whole by some assistants).
        /// </summary>
        public IList<IAnseFileData> PrepareAssistentenBrowsing(Assistent assistent, bool returnList = true, int fallnummer = 0)
        {
            List<DataRow> rows;
            lock (Sync)
            {
                DataTable table = ReadStore().Tables[0];
                rows = table.Rows.Cast<DataRow>()
                    .Where(r => (int)r["Assistent"] == (int)StoreAssistent(assistent) && (fallnummer <= 0 || (int)r["Fallnummer"] == fallnummer))
                    .OrderBy(r => (int)r["Id"]).ToList();
            }
            var list = new StringBuilder();
            foreach (DataRow row in rows)
            {
                list.Append(FileInfosOf(row)).Append('?');
            }
            File.WriteAllText(BrowseListFile(assistent), list.ToString(), Encoding.UTF8);
            return returnList ? rows.Select(ToData).ToList() : null;
        }

        /// <summary>
        /// Copies the stored documents named by the file description (or plain file name) into the working folder
        /// of the assistant and kind and returns them; an empty list when none is stored.
        /// </summary>
        public IList<IAnseFileData> ReadFromDb(Assistent assistent, string path, OfficeFileKennung kennung, int fallnummer = 0)
        {
            var result = new List<IAnseFileData>();
            string[] fields = Fields(path);
            string name = FileName(path, fields);
            if (string.IsNullOrEmpty(name))
            {
                return result;
            }
            if (fallnummer <= 0 && fields != null && fields.Length > 1)
            {
                fallnummer = ToInt(fields[1]);
            }
            string folder = WorkingFolder(assistent, kennung, fallnummer);
            lock (Sync)
            {
                DataTable table = ReadStore().Tables[0];
                foreach (DataRow row in table.Rows)
                {
                    if (!string.Equals((string)row["Dateiname"], name, StringComparison.OrdinalIgnoreCase)
                        || Group((OfficeFileKennung)(int)row["Kennung"]) != Group(kennung)
                        || (fallnummer > 0 && (int)row["Fallnummer"] != fallnummer))
                    {
                        continue;
                    }
                    Directory.CreateDirectory(folder);
                    File.Copy(ContentFile((int)row["Id"]), Path.Combine(folder, (string)row["Dateiname"]), true);
                    result.Add(ToData(row));
                }
            }
            return result;
        }

        /// <summary>The stored description of the case with the file's base name, copied into the output folder; null when none.</summary>
        public IAnseFileData ReadBechreibungsDatei(int fallnummer, string filename)
        {
            string baseName = Path.GetFileNameWithoutExtension(filename ?? "");
            lock (Sync)
            {
                DataRow row = ReadStore().Tables[0].Rows.Cast<DataRow>().FirstOrDefault(r =>
                    (int)r["Kennung"] == (int)OfficeFileKennung.Beschreibung && (int)r["Fallnummer"] == fallnummer
                    && string.Equals(Path.GetFileNameWithoutExtension((string)r["Dateiname"]), baseName, StringComparison.OrdinalIgnoreCase));
                if (row == null)
                {
                    return null;
                }
                string folder = WorkingFolder(Assistent.DocsVerwalt, OfficeFileKennung.Beschreibung, fallnummer);
                Directory.CreateDirectory(folder);
                File.Copy(ContentFile((int)row["Id"]), Path.Combine(folder, (string)row["Dateiname"]), true);
                return ToData(row);
            }
        }

        /// <summary>Removes the stored descriptions of the case with this base name (any format).</summary>
        public void DeleteOldBechreibungsDateiIfExists(int fallnummer, string filenameWithoutExtension)
        {
            string baseName = Path.GetFileNameWithoutExtension(filenameWithoutExtension ?? "");
            ChangeStore(table =>
            {
                foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
                {
                    if ((int)row["Kennung"] == (int)OfficeFileKennung.Beschreibung && (int)row["Fallnummer"] == fallnummer
                        && string.Equals(Path.GetFileNameWithoutExtension((string)row["Dateiname"]), baseName, StringComparison.OrdinalIgnoreCase))
                    {
                        Remove(row);
                    }
                }
                return true;
            });
        }

        public bool WriteSingleFileToDb(Assistent assistentenart, string fileInfos, OfficeFileKennung kennung, string otherPath, int fallnummer, bool overwrite)
        {
            return WriteSingleFileToDb(assistentenart, fileInfos, kennung, otherPath, fallnummer, out int _, overwrite);
        }

        /// <summary>
        /// Stores the file named by the description, taken from the other path when given, else from the working
        /// folder of the assistant and kind. A stored document of the same kind, case and name is replaced only with
        /// overwrite. A description with no reference (&lt;= 0) gets the next free one of its kind, handed back in
        /// retvalue (0 otherwise).
        /// </summary>
        public bool WriteSingleFileToDb(Assistent assistentenart, string fileInfos, OfficeFileKennung kennung, string otherPath, int fallnummer, out int retvalue, bool overwrite)
        {
            retvalue = 0;
            string[] fields = Fields(fileInfos);
            string name = FileName(fileInfos, fields);
            if (fields == null || fields.Length < 9 || string.IsNullOrEmpty(name))
            {
                return false;
            }
            if (fallnummer <= 0)
            {
                fallnummer = Math.Max(0, ToInt(fields[1]));
            }
            string folder = string.IsNullOrEmpty(otherPath) ? WorkingFolder(assistentenart, kennung, fallnummer) : otherPath;
            string source = Path.Combine(folder, name);
            if (!File.Exists(source))
            {
                return false;
            }
            int reference = ToInt(fields[3]);
            int newReference = 0;
            bool written = ChangeStore(table =>
            {
                DataRow row = table.Rows.Cast<DataRow>().FirstOrDefault(r =>
                    (int)r["Kennung"] == (int)kennung && (int)r["Fallnummer"] == fallnummer
                    && string.Equals((string)r["Dateiname"], name, StringComparison.OrdinalIgnoreCase));
                if (row != null && !overwrite)
                {
                    return false;
                }
                if (reference <= 0)
                {
                    // A replaced document keeps its reference (the simulations stored with a presentation point to it).
                    newReference = row != null && (int)row["Referenzposition"] > 0
                        ? (int)row["Referenzposition"]
                        : table.Rows.Cast<DataRow>().Where(r => (int)r["Kennung"] == (int)kennung)
                            .Select(r => (int)r["Referenzposition"]).DefaultIfEmpty(0).Max() + 1;
                    reference = newReference;
                }
                if (row == null)
                {
                    row = table.NewRow();
                    row["Id"] = table.Rows.Count == 0 ? 1 : table.Rows.Cast<DataRow>().Max(r => (int)r["Id"]) + 1;
                    table.Rows.Add(row);
                }
                row["Assistent"] = (int)StoreAssistent(assistentenart);
                row["Kennung"] = (int)kennung;
                row["Fallnummer"] = fallnummer;
                row["Referenzposition"] = reference;
                row["OfficeVariante"] = ToInt(fields[4]);
                row["Datum"] = ToInt(fields[5]);
                row["Uhrzeit"] = ToInt(fields[6]);
                row["Endung"] = fields[7];
                row["Dateiname"] = name;
                File.Copy(source, ContentFile((int)row["Id"]), true);
                return true;
            });
            retvalue = written ? newReference : 0;
            return written;
        }

        /// <summary>
        /// Removes the stored document of the description's kind, case and name (and reference, where
        /// matchReference); true when one was removed.
        /// </summary>
        public bool DeleteSingleFile(string fileInfos, bool matchReference)
        {
            string[] fields = Fields(fileInfos);
            string name = FileName(fileInfos, fields);
            if (fields == null || fields.Length < 9 || string.IsNullOrEmpty(name))
            {
                return false;
            }
            int kennung = ToInt(fields[2]);
            int fallnummer = Math.Max(0, ToInt(fields[1]));
            int reference = ToInt(fields[3]);
            return ChangeStore(table =>
            {
                bool removed = false;
                foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
                {
                    if ((int)row["Kennung"] == kennung && (int)row["Fallnummer"] == fallnummer
                        && string.Equals((string)row["Dateiname"], name, StringComparison.OrdinalIgnoreCase)
                        && (!matchReference || (int)row["Referenzposition"] == reference))
                    {
                        Remove(row);
                        removed = true;
                    }
                }
                return removed;
            });
        }

        /// <summary>Removes the stored presentations of this name (a presentation saved under a new name replaces them).</summary>
        public void DeleteOverridePowerPointByNewName(string filename)
        {
            ChangeStore(table =>
            {
                foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
                {
                    if ((int)row["Kennung"] == (int)OfficeFileKennung.Praesentation
                        && string.Equals((string)row["Dateiname"], filename, StringComparison.OrdinalIgnoreCase))
                    {
                        Remove(row);
                    }
                }
                return true;
            });
        }

        /// <summary>Deletes a working copy on disk; a missing file is no error.</summary>
        public void DeleteSingleEntry(string fullFilename)
        {
            if (!string.IsNullOrEmpty(fullFilename) && File.Exists(fullFilename))
            {
                File.SetAttributes(fullFilename, FileAttributes.Normal);
                File.Delete(fullFilename);
            }
        }

        /// <summary>1 when the file exists and cannot be opened for exclusive use (another program has it open), else 0.</summary>
        public int IsFileLocked(FileInfo file)
        {
            if (file == null || !file.Exists)
            {
                return 0;
            }
            try
            {
                using (file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return 0;
            }
            catch (IOException)
            {
                return 1;
            }
            catch (UnauthorizedAccessException)
            {
                return 1;
            }
        }

        /// <summary>
        /// Follows a stored legacy simulation workbook's conversion in its working folder (name.xls to name.xlsm): the
        /// stored simulation documents of that base name kept in this folder (the legacy archive name.zip) are replaced
        /// by the converted workbook as Open XML variant, keeping kind, case and reference (presentations point to it).
        /// </summary>
        public void AktualisiereCrefo(string directory, string filename)
        {
            string file = Path.Combine(directory ?? "", filename ?? "").Replace('\\', Path.DirectorySeparatorChar);
            if (string.IsNullOrEmpty(filename) || !File.Exists(file))
            {
                return;
            }
            string folder = Path.GetFullPath(Path.GetDirectoryName(file)).TrimEnd(Path.DirectorySeparatorChar);
            string baseName = Path.GetFileNameWithoutExtension(file);
            DateTime written = File.GetLastWriteTime(file);
            ChangeStore(table =>
            {
                bool changed = false;
                foreach (DataRow row in table.Rows)
                {
                    var kennung = (OfficeFileKennung)(int)row["Kennung"];
                    if (Group(kennung) != OfficeFileKennung.Simulation
                        || !string.Equals(Path.GetFileNameWithoutExtension((string)row["Dateiname"]), baseName, StringComparison.OrdinalIgnoreCase)
                        || !string.Equals(Path.GetFullPath(WorkingFolder(Assistent.Simulationstool, kennung, (int)row["Fallnummer"])).TrimEnd(Path.DirectorySeparatorChar), folder, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    row["OfficeVariante"] = (int)OfficeSystemVariante.OfficeSystemVariante_OpenXML;
                    row["Datum"] = ToInt(written.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    row["Uhrzeit"] = ToInt(written.ToString("HHmmss", CultureInfo.InvariantCulture));
                    row["Endung"] = Path.GetExtension(file).TrimStart('.');
                    row["Dateiname"] = Path.GetFileName(file);
                    File.Copy(file, ContentFile((int)row["Id"]), true);
                    changed = true;
                }
                return changed;
            });
        }

        /// <summary>
        /// The working folder of an assistant (and, for the simulations, of the kind) under the output folder: the
        /// case's rating folder "F007\Rating" for the strength/weakness assistants, the temp folder for import logs.
        /// </summary>
        internal string WorkingFolder(Assistent assistent, OfficeFileKennung kennung, int fallnummer)
        {
            string root = GetRaltevanPath((int)RaltevanPath.ArchiveRoot);
            if (kennung == OfficeFileKennung.Simulation)
            {
                return Path.Combine(root, "Praesentationen");
            }
            if (kennung == OfficeFileKennung.Komplettdatei || kennung == OfficeFileKennung.SimTool)
            {
                return Path.Combine(root, "Simulation");
            }
            switch (assistent)
            {
                case Assistent.PowerPoint:
                case Assistent.Assistent_Branchenbericht:
                    return Path.Combine(root, "Praesentationen");
                case Assistent.Simulationstool:
                    return Path.Combine(root, "Simulation");
                case Assistent.BerichteWizard:
                case Assistent.BranchenabgleichAnwender:
                case Assistent.BranchenreportAnwender:
                    return Path.Combine(root, "Berichte");
                case Assistent.BerichtsvorlagenWizard:
                case Assistent.BranchenabgleichDWG:
                    return Path.Combine(root, "Berichte", "Vorlagen");
                case Assistent.BranchenabgleichSchulung:
                case Assistent.UREP_ANSE:
                    return Path.Combine(root, "UReport");
                case Assistent.WertenachweisBP:
                case Assistent.RatingReport:
                    return Path.Combine(root, "Report");
                case Assistent.StaerkenSchwaechen:
                case Assistent.DossierAnlauf:
                case Assistent.DRSLight:
                case Assistent.Transfer:
                    return Path.Combine(root, "F" + fallnummer.ToString("D03", CultureInfo.InvariantCulture), "Rating");
                case Assistent.DataImport:
                    return GetRaltevanPath((int)RaltevanPath.ArchiveTemp).TrimEnd(Path.DirectorySeparatorChar);
                default:
                    return root.TrimEnd(Path.DirectorySeparatorChar);
            }
        }

        /// <summary>The strength/weakness assistants share their stored archives (SSRating.zip of a case).</summary>
        private static Assistent StoreAssistent(Assistent assistent)
        {
            return assistent == Assistent.DRSLight || assistent == Assistent.Transfer ? Assistent.StaerkenSchwaechen : assistent;
        }

        /// <summary>Kinds asked for under another name than they are stored with.</summary>
        private static OfficeFileKennung Group(OfficeFileKennung kennung)
        {
            switch (kennung)
            {
                case OfficeFileKennung.Komplettdatei:
                case OfficeFileKennung.SimTool:
                    return OfficeFileKennung.Simulation;
                case OfficeFileKennung.StarkSchwachZip:
                case OfficeFileKennung.DRSLIGHTRATING_PARAMETER:
                    return OfficeFileKennung.Starkschwach;
                case OfficeFileKennung.Assistent_OfficeFileKennung_OfficeEingabevariante:
                    return OfficeFileKennung.Praesentation;
                default:
                    return kennung;
            }
        }

        private static void DeleteFiles(string folder, Func<string, bool> match)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                if (match(Path.GetFileName(file)))
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
            }
        }

        /// <summary>The fields of a file description, null for a plain file name.</summary>
        private static string[] Fields(string fileInfos)
        {
            if (string.IsNullOrEmpty(fileInfos) || fileInfos.IndexOf(';') < 0)
            {
                return null;
            }
            return fileInfos.Trim().TrimEnd('?').Split(';');
        }

        private static string FileName(string path, string[] fields)
        {
            if (fields == null)
            {
                return string.IsNullOrEmpty(path) ? "" : Path.GetFileName(path.Trim().TrimEnd('?').Replace('\\', Path.DirectorySeparatorChar));
            }
            return fields.Length > 8 ? fields[8].Trim() : "";
        }

        private static int ToInt(string text)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;
        }

        private static string FileInfosOf(DataRow row)
        {
            return string.Join(";", "0", ((int)row["Fallnummer"]).ToString("D03", CultureInfo.InvariantCulture), row["Kennung"], row["Referenzposition"],
                row["OfficeVariante"], row["Datum"], row["Uhrzeit"], row["Endung"], row["Dateiname"]);
        }

        private static IAnseFileData ToData(DataRow row)
        {
            return new AnseFileData
            {
                Dateiname = (string)row["Dateiname"],
                OfficeVariante = (int)row["OfficeVariante"],
                Referenzposition = (int)row["Referenzposition"]
            };
        }

        private static string StoreFolder
        {
            get
            {
                string folder = Path.Combine(AnseCaseStore.DataPath, "Dateien");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        private static string ContentFile(int id)
        {
            return Path.Combine(StoreFolder, id.ToString(CultureInfo.InvariantCulture) + ".dat");
        }

        internal static void Remove(DataRow row)
        {
            string content = ContentFile((int)row["Id"]);
            row.Delete();
            if (File.Exists(content))
            {
                File.Delete(content);
            }
        }

        private static DataSet CreateSchema()
        {
            var data = new DataSet("AnseDateien");
            DataTable table = data.Tables.Add("Dateien");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Assistent", typeof(int));
            table.Columns.Add("Kennung", typeof(int));
            table.Columns.Add("Fallnummer", typeof(int));
            table.Columns.Add("Referenzposition", typeof(int));
            table.Columns.Add("OfficeVariante", typeof(int));
            table.Columns.Add("Datum", typeof(int));
            table.Columns.Add("Uhrzeit", typeof(int));
            table.Columns.Add("Endung", typeof(string));
            table.Columns.Add("Dateiname", typeof(string));
            table.PrimaryKey = new[] { table.Columns["Id"] };
            return data;
        }

        internal static DataSet ReadStore()
        {
            DataSet data = CreateSchema();
            string file = Path.Combine(StoreFolder, StoreFileName);
            if (File.Exists(file))
            {
                data.ReadXml(file, XmlReadMode.ReadSchema);
            }
            return data;
        }

        internal static bool ChangeStore(Func<DataTable, bool> change)
        {
            lock (Sync)
            {
                DataSet data = ReadStore();
                bool result = change(data.Tables[0]);
                data.AcceptChanges();
                data.WriteXml(Path.Combine(StoreFolder, StoreFileName), XmlWriteMode.WriteSchema);
                return result;
            }
        }

        private static string Folder(string parent, string name)
        {
            string folder = Path.Combine(parent, name);
            Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        private sealed class AnseFileData : IAnseFileData
        {
            public int OfficeVariante { get; set; }
            public int Referenzposition { get; set; }
            public string Dateiname { get; set; }
        }
    }
}
