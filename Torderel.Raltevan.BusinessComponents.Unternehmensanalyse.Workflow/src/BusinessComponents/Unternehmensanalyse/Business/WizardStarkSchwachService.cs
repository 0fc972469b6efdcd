using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The strengths/weaknesses analysis (DRS light) and its question catalogue, kept in the store "StarkSchwach.xml"
    /// beside the case store: the chosen view per case and company (zmsd id), the answers per catalogue node, the
    /// files attached to the questions (names; the files themselves as one zip per case, company and view).
    /// </summary>
    [Service(typeof(IWizardStarkSchwachService))]
    public partial class WizardStarkSchwachService : IWizardStarkSchwachService
    {
        private const string FileName = "StarkSchwach.xml";
        private static readonly object Sync = new object();

        /// <summary>Case and company of the catalogue last opened (GetDatas): the file lists are theirs.</summary>
        private int currentFall = -1;
        private int currentZmsd = -1;
        private Sichtweisen currentSicht;

        public void DeleteCompleteStarkSchwachDataForFall(int fallnummer)
        {
            Change(data =>
            {
                foreach (DataTable table in data.Tables)
                {
                    foreach (DataRow row in table.Select("Fallnummer = " + fallnummer))
                    {
                        row.Delete();
                    }
                }
                return 0;
            });
        }

        /// <summary>The view stored for the case and company; -1 when none is stored yet.</summary>
        public short GetSichtweiseFromDb(int fallnummer, int zmsdId)
        {
            DataRow row = Read().Tables["Sichtweisen"].Rows.Find(new object[] { fallnummer, zmsdId });
            return row == null ? (short)-1 : (short)row["Sichtweise"];
        }

        public bool WriteSichtweiseToDb(int fallnummer, int zmsdId, short sichtweise)
        {
            if (sichtweise < (short)Sichtweisen.Kompakt || sichtweise > (short)Sichtweisen.Erweitert)
            {
                return false;
            }

            return Change(data =>
            {
                DataTable table = data.Tables["Sichtweisen"];
                DataRow row = table.Rows.Find(new object[] { fallnummer, zmsdId }) ?? table.Rows.Add(fallnummer, zmsdId, sichtweise);
                row["Sichtweise"] = sichtweise;
                return true;
            });
        }

        /// <summary>
        /// Takes the documents of an old (file based) analysis of the case, unpacked into the folder, as the attached
        /// files (one zip) of the company's old view, and that view as the company's view.
        /// </summary>
        public bool TransformAccessToMsSql(int fallnummer, int zmsdId, short sichtweiseAlt, string quellVerzeichnis)
        {
            if (!Directory.Exists(quellVerzeichnis) || sichtweiseAlt < (short)Sichtweisen.Kompakt || sichtweiseAlt > (short)Sichtweisen.Erweitert)
            {
                return false;
            }

            string zip = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".zip");
            try
            {
                using (var archive = new System.IO.Compression.ZipArchive(File.Create(zip), System.IO.Compression.ZipArchiveMode.Create))
                {
                    foreach (string file in Directory.GetFiles(quellVerzeichnis))
                    {
                        using (Stream entry = archive.CreateEntry(Path.GetFileName(file)).Open())
                        using (Stream source = File.OpenRead(file))
                        {
                            source.CopyTo(entry);
                        }
                    }
                }
                return WriteAllFilesFromDiscToDb(fallnummer, zmsdId, zip, (Sichtweisen)sichtweiseAlt) && WriteSichtweiseToDb(fallnummer, zmsdId, sichtweiseAlt);
            }
            finally
            {
                File.Delete(zip);
            }
        }

        /// <summary>
        /// The DRS light wizard's data: table 0 one row: [0] choice (1 determine the value anew, 2 keep the stored one;
        /// 2 where a stored analysis exists among the browsed files), [1] the check code of page 1 (0 ok), [2] the view.
        /// </summary>
        public DataSet GetValuesForWizardPages(IList<IAnseFileData> browsedFiles, int sichtweise)
        {
            var data = new DataSet("DrsLight");
            DataTable values = data.Tables.Add("Werte");
            values.Columns.Add("Auswahl", typeof(int));
            values.Columns.Add("Pruefung", typeof(int));
            values.Columns.Add("Sichtweise", typeof(int));
            bool stored = browsedFiles != null && browsedFiles.Count > 0;
            values.Rows.Add(stored ? 2 : 1, 0, sichtweise < 0 ? (int)Sichtweisen.Mittel : sichtweise);
            return data;
        }

        /// <summary>The wizard's result: the choice must be 1 or 2 and the view one of the three.</summary>
        public bool SetValuesFromWizardPages(DataSet dataSet, out string validationMessage)
        {
            validationMessage = string.Empty;
            DataRow row = dataSet?.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0 ? dataSet.Tables[0].Rows[0] : null;
            if (row == null || ((int)row[0] != 1 && (int)row[0] != 2))
            {
                validationMessage = "Auswahl";
                return false;
            }
            if ((int)row[2] < (int)Sichtweisen.Kompakt || (int)row[2] > (int)Sichtweisen.Erweitert)
            {
                validationMessage = "Sichtweise";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The documents the user opened from the question catalogue (copies in the folder openDocsPath). Without a
        /// list: each copy the user has closed goes back into the output folder; the names of those still open are
        /// returned. With a list: those are copied back as they stand.
        /// </summary>
        public IList<string> CopyOpenedDocs(string openDocsPath, string ausgabePath, IList<string> filesToRestore)
        {
            var stillOpen = new List<string>();
            if (!Directory.Exists(openDocsPath) || string.IsNullOrEmpty(ausgabePath))
            {
                return stillOpen;
            }

            Directory.CreateDirectory(ausgabePath);
            IEnumerable<string> files = filesToRestore == null
                ? Directory.GetFiles(openDocsPath)
                : filesToRestore.Select(name => Path.Combine(openDocsPath, Path.GetFileName(name)));
            foreach (string file in files.Where(File.Exists))
            {
                try
                {
                    using (var source = new FileStream(file, FileMode.Open, FileAccess.Read, filesToRestore == null ? FileShare.None : FileShare.ReadWrite))
                    using (var target = new FileStream(Path.Combine(ausgabePath, Path.GetFileName(file)), FileMode.Create, FileAccess.Write))
                    {
                        source.CopyTo(target);
                    }
                }
                catch (IOException)
                {
                    stillOpen.Add(Path.GetFileName(file));
                }
            }
            return stillOpen;
        }

        /// <summary>Stores the zip of all attached files of the case, company and view.</summary>
        public bool WriteAllFilesFromDiscToDb(int fallnummer, int zmsdId, string zipFile, Sichtweisen sichtweise)
        {
            if (!File.Exists(zipFile))
            {
                return false;
            }

            byte[] content = File.ReadAllBytes(zipFile);
            return Change(data =>
            {
                DataTable table = data.Tables["Archive"];
                DataRow row = table.Rows.Find(new object[] { fallnummer, zmsdId, (short)sichtweise }) ?? table.Rows.Add(fallnummer, zmsdId, (short)sichtweise, null);
                row["Daten"] = content;
                return true;
            });
        }

        /// <summary>Writes the stored zip of the case, company and view as "drs.zip" into the folder; false when none is stored.</summary>
        public bool ReadAllFilesFromDbToDisc(int fallnummer, int zmsdId, Sichtweisen sichtweise, string ausgabePath)
        {
            DataRow row = Read().Tables["Archive"].Rows.Find(new object[] { fallnummer, zmsdId, (short)sichtweise });
            if (row == null || row.IsNull("Daten") || string.IsNullOrEmpty(ausgabePath))
            {
                return false;
            }

            Directory.CreateDirectory(ausgabePath);
            File.WriteAllBytes(Path.Combine(ausgabePath, "drs.zip"), (byte[])row["Daten"]);
            return true;
        }

        public void DeleteDrsFallDataSichtFile(int zmsdId, int fallnummer, Sichtweisen sichtweise)
        {
            Change(data =>
            {
                data.Tables["Archive"].Rows.Find(new object[] { fallnummer, zmsdId, (short)sichtweise })?.Delete();
                return 0;
            });
        }

        /// <summary>
        /// Takes the file list of a question as the file dialog left it (columns filename, nurlink, refid, status:
        /// 0 unchanged, 1 added, 2 removed). An added file is in the output folder (or, as a link, where it stands);
        /// a removed one is taken out of the folder. Result bits: 0x01 a file was added to the folder, 0x02 a link was
        /// added, 0x04 files were removed.
        /// </summary>
        public int WriteFileInfoDataToDb(int fallnummer, int zmsdId, string fragenId, Sichtweisen sichtweise, int refId, string ausgabePath, DataTable files)
        {
            if (files == null)
            {
                return 0;
            }

            return Change(data =>
            {
                int worked = 0;
                DataTable table = data.Tables["Dateien"];
                foreach (DataRow file in files.Rows)
                {
                    string name = file["filename"] as string;
                    short link = (short)file["nurlink"];
                    string filter = string.Format("Fallnummer = {0} AND ZmsdId = {1} AND KnotenId = {2} AND Dateiname = '{3}'", fallnummer, zmsdId, refId, name?.Replace("'", "''"));
                    switch ((int)file["status"])
                    {
                        case 1:
                            if (table.Select(filter).Length == 0)
                            {
                                table.Rows.Add(fallnummer, zmsdId, refId, fragenId, (short)sichtweise, name, link);
                                worked |= link == 0 ? 0x01 : 0x02;
                            }
                            break;
                        case 2:
                            foreach (DataRow row in table.Select(filter))
                            {
                                row.Delete();
                            }
                            if (link == 0 && !string.IsNullOrEmpty(ausgabePath) && File.Exists(Path.Combine(ausgabePath, Path.GetFileName(name))))
                            {
                                File.Delete(Path.Combine(ausgabePath, Path.GetFileName(name)));
                            }
                            worked |= 0x04;
                            break;
                    }
                }
                return worked;
            });
        }

        /// <summary>The files of a question (catalogue node) of the open catalogue's case and company, each "linkflag|filename"; null without an open catalogue.</summary>
        public IList<string> GetFileDataFromDb(int knotenId)
        {
            if (this.currentFall < 0)
            {
                return null;
            }

            return Read().Tables["Dateien"].Select(string.Format("Fallnummer = {0} AND ZmsdId = {1} AND KnotenId = {2}", this.currentFall, this.currentZmsd, knotenId))
                .Select(row => row["NurLink"] + "|" + row["Dateiname"]).ToList();
        }

        /// <summary>
        /// Stores the answer of a catalogue node: the calculation values (calc1 the grade, calc2 the texts) for the
        /// view of the node's start tab; an empty calc1 and calc2 removes the answer.
        /// </summary>
        public void WriteDataToDb(int fallnummer, int zmsdId, int knotenId, string calcValue, string calcValue2, short sichtweise, short actCalc)
        {
            Change(data =>
            {
                DataTable table = data.Tables["Antworten"];
                DataRow row = table.Rows.Find(new object[] { fallnummer, zmsdId, knotenId, actCalc });
                if (string.IsNullOrEmpty(calcValue) && string.IsNullOrEmpty(calcValue2))
                {
                    row?.Delete();
                    return 0;
                }
                row = row ?? table.Rows.Add(fallnummer, zmsdId, knotenId, actCalc, null, null, sichtweise);
                row["Wert"] = calcValue ?? string.Empty;
                row["Wert2"] = calcValue2 ?? string.Empty;
                row["Sichtweise"] = sichtweise;
                return 0;
            });
        }

        /// <summary>The header/footer values of the current case ("key=value" elements, read by the Word output).</summary>
        public string GetKopfFussValues()
        {
            return new CockPitDatenService().GetKopfFussValues();
        }

        /// <summary>The folders of the header/footer templates: standard, ANSE, office (Kanzlei).</summary>
        public IList<string> GetKopfDotPfade()
        {
            return new CockPitDatenService().GetKopfDotPfade();
        }

        /// <summary>The analysis' output folder.</summary>
        public string GetAusgabePath()
        {
            string path = Path.Combine(AnseCaseStore.DataPath, "Ausgabe");
            Directory.CreateDirectory(path);
            return path;
        }

        private static DataSet CreateSchema()
        {
            var data = new DataSet("StarkSchwach");
            DataTable sicht = data.Tables.Add("Sichtweisen");
            sicht.Columns.Add("Fallnummer", typeof(int));
            sicht.Columns.Add("ZmsdId", typeof(int));
            sicht.Columns.Add("Sichtweise", typeof(short));
            sicht.PrimaryKey = new[] { sicht.Columns[0], sicht.Columns[1] };
            DataTable antworten = data.Tables.Add("Antworten");
            antworten.Columns.Add("Fallnummer", typeof(int));
            antworten.Columns.Add("ZmsdId", typeof(int));
            antworten.Columns.Add("KnotenId", typeof(int));
            antworten.Columns.Add("Kalkulation", typeof(short));
            antworten.Columns.Add("Wert", typeof(string));
            antworten.Columns.Add("Wert2", typeof(string));
            antworten.Columns.Add("Sichtweise", typeof(short));
            antworten.PrimaryKey = new[] { antworten.Columns[0], antworten.Columns[1], antworten.Columns[2], antworten.Columns[3] };
            DataTable dateien = data.Tables.Add("Dateien");
            dateien.Columns.Add("Fallnummer", typeof(int));
            dateien.Columns.Add("ZmsdId", typeof(int));
            dateien.Columns.Add("KnotenId", typeof(int));
            dateien.Columns.Add("FragenId", typeof(string));
            dateien.Columns.Add("Sichtweise", typeof(short));
            dateien.Columns.Add("Dateiname", typeof(string));
            dateien.Columns.Add("NurLink", typeof(short));
            DataTable archive = data.Tables.Add("Archive");
            archive.Columns.Add("Fallnummer", typeof(int));
            archive.Columns.Add("ZmsdId", typeof(int));
            archive.Columns.Add("Sichtweise", typeof(short));
            archive.Columns.Add("Daten", typeof(byte[]));
            archive.PrimaryKey = new[] { archive.Columns[0], archive.Columns[1], archive.Columns[2] };
            return data;
        }

        private static DataSet Read()
        {
            lock (Sync)
            {
                DataSet data = CreateSchema();
                string file = Path.Combine(AnseCaseStore.DataPath, FileName);
                if (File.Exists(file))
                {
                    data.ReadXml(file, XmlReadMode.ReadSchema);
                }
                return data;
            }
        }

        private static T Change<T>(Func<DataSet, T> change)
        {
            lock (Sync)
            {
                DataSet data = Read();
                T result = change(data);
                data.AcceptChanges();
                data.WriteXml(Path.Combine(AnseCaseStore.DataPath, FileName), XmlWriteMode.WriteSchema);
                return result;
            }
        }
    }
}
