/*
 * Lists the stored documents that the delete dialog shows per tab, and removes the marked ones
 * from the file store. GetDocuments reads the store under AnseFileService.Sync and turns each
 * matching entry into a grid row. The dialog hands the same table back to DeleteDocuments, which
 * finds the marked rows by the id in Col_3. DeleteDocuments removes the entries inside one store
 * change and deletes working copies only after that change has returned. The temp folder helpers
 * create the dialog's own subfolder when needed and empty it, leaving its subfolders in place.
 */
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
    /// The "delete documents" dialog's documents: the file store's documents (<see cref="AnseFileService"/>) by tab
    /// (0 presentations, 1 reports, 2 report templates, 3 rating reports and value proofs, 4 user reports, 5
    /// simulations, 6 Excel, 7 strengths/weaknesses, 8 case descriptions). The tabs 9 (Baetge rating) and 11 (others)
    /// show the files of an archive unpacked into the dialog's temp folder; the store keeps no archive of theirs, so
    /// they and tab 10 list nothing.
    /// </summary>
    [Service(typeof(IDocsDeleteDlgService))]
    public class DocsDeleteDlgService : IDocsDeleteDlgService
    {
        /// <summary>
        /// Every kind appears under one tab only, so a stored document is listed on at most one
        /// tab; a kind missing here is shown on none.
        /// </summary>
        private static readonly Dictionary<int, OfficeFileKennung[]> TabKinds = new Dictionary<int, OfficeFileKennung[]>
        {
            { 0, new[] { OfficeFileKennung.Praesentation } },
            { 1, new[] { OfficeFileKennung.AnseVorlagenberichte, OfficeFileKennung.BranchenabgleichAnwender } },
            { 2, new[] { OfficeFileKennung.AnseMitwirkungsberichte, OfficeFileKennung.BranchenabgleichDWG } },
            { 3, new[] { OfficeFileKennung.Export, OfficeFileKennung.WertenachweisBP } },
            { 4, new[] { OfficeFileKennung.UREPVORLAGE, OfficeFileKennung.BranchenabgleichSchulung } },
            { 5, new[] { OfficeFileKennung.Simulation, OfficeFileKennung.Komplettdatei, OfficeFileKennung.SimTool } },
            { 6, new[] { OfficeFileKennung.KundenkontakteExcel } },
            { 7, new[] { OfficeFileKennung.Starkschwach, OfficeFileKennung.StarkschwachProzessanalyse, OfficeFileKennung.StarkschwachDossier } },
            { 8, new[] { OfficeFileKennung.Beschreibung } },
        };

        /// <summary>
        /// Path lookups, lock checks and working folders go through this instance; reading and
        /// changing the store go through the static members of AnseFileService.
        /// </summary>
        private readonly AnseFileService files = new AnseFileService();

        public string GetRaltevanAusgabePath()
        {
            return files.GetRaltevanPath((int)RaltevanPath.ArchiveRoot);
        }

        public string GetRaltevanTempDocDeletePath()
        {
            // CreateDirectory leaves an existing folder as it is, so each call returns a folder
            // that exists.
            string folder = Path.Combine(files.GetRaltevanPath((int)RaltevanPath.ArchiveTemp), "DocsDelete");
            Directory.CreateDirectory(folder);
            // The trailing separator lets callers append a file name directly.
            return folder + Path.DirectorySeparatorChar;
        }

        public int IsFileLocked(FileInfo file)
        {
            return files.IsFileLocked(file);
        }

        /// <summary>Empties the dialog's temp folder (the unpacked archives).</summary>
        public void DeleteFilesInFolder()
        {
            string folder = GetRaltevanTempDocDeletePath();
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                // A read-only file would make File.Delete throw, so the attribute is reset first;
                // only files are deleted, and the subfolders stay.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
        }

        public DataTable GetDocuments(int tab)
        {
            var table = new DataTable("DocsTable" + tab);
            table.Columns.Add("Col_1", typeof(string));
            table.Columns.Add("Col_2", typeof(DateTime));
            table.Columns.Add("Col_3", typeof(int));
            table.Columns.Add("Col_4", typeof(int));
            table.Columns.Add("Col_Selected", typeof(int));
            table.Columns.Add("Col_6", typeof(string));
            table.Columns.Add("Col_7", typeof(string));
            table.Columns.Add("Col_8", typeof(short));
            // An unknown tab still gets the full set of columns, so the dialog binds an empty
            // grid.
            if (!TabKinds.TryGetValue(tab, out OfficeFileKennung[] kinds))
            {
                return table;
            }
            // The rows are read under AnseFileService.Sync, and entries come out ordered by file
            // name regardless of case.
            lock (AnseFileService.Sync)
            {
                foreach (DataRow stored in AnseFileService.ReadStore().Tables[0].Rows.Cast<DataRow>().OrderBy(r => (string)r["Dateiname"], StringComparer.OrdinalIgnoreCase))
                {
                    var kind = (OfficeFileKennung)(int)stored["Kennung"];
                    if (!kinds.Contains(kind))
                    {
                        continue;
                    }
                    // Datum is yyyymmdd and Uhrzeit is hhmmss, each split by division and
                    // remainder, so Uhrzeit 143005 gives 14:30:05. A Datum up to 10000101 counts
                    // as unset and yields DateTime.MinValue.
                    int datum = (int)stored["Datum"];
                    int uhrzeit = (int)stored["Uhrzeit"];
                    DateTime written = datum > 10000101
                        ? new DateTime(datum / 10000, datum / 100 % 100, datum % 100, uhrzeit / 10000 % 24, uhrzeit / 100 % 100, uhrzeit % 100)
                        : DateTime.MinValue;
                    // Col_1 and Col_7 both carry the file name, Col_3 holds the store id that
                    // DeleteDocuments looks up, and Col_Selected starts unmarked at 0.
                    table.Rows.Add(stored["Dateiname"], written, stored["Id"], stored["Fallnummer"], 0, kind.ToString(), stored["Dateiname"], (short)(int)stored["OfficeVariante"]);
                }
            }
            return table;
        }

        /// <summary>
        /// Removes the marked stored documents (Col_Selected 1, Col_3 their id) and, where asked, their working copies;
        /// 0 done, 1 a marked document was no longer stored, 2 the store could not be written.
        /// </summary>
        public int DeleteDocuments(DataTable documents, int tab, bool deleteFromFileSystem)
        {
            // A missing table is treated as nothing to delete.
            if (documents == null)
            {
                return 0;
            }
            // Rows the dialog has deleted are skipped because their fields can no longer be read;
            // only marked rows with a positive id count.
            var ids = documents.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted && Convert.ToInt32(r["Col_Selected"]) == 1 && Convert.ToInt32(r["Col_3"]) > 0)
                .Select(r => Convert.ToInt32(r["Col_3"])).ToList();
            var workingCopies = new List<string>();
            try
            {
                // The working-copy paths are collected while each entry is still readable, before
                // AnseFileService.Remove drops it. An id no longer in the store sets the result to
                // 1, but the other entries are still removed.
                bool allFound = AnseFileService.ChangeStore(table =>
                {
                    bool found = true;
                    foreach (int id in ids)
                    {
                        DataRow stored = table.Rows.Find(id);
                        if (stored == null)
                        {
                            found = false;
                            continue;
                        }
                        var kind = (OfficeFileKennung)(int)stored["Kennung"];
                        string folder = files.WorkingFolder((Assistent)(int)stored["Assistent"], kind, (int)stored["Fallnummer"]);
                        workingCopies.Add(Path.Combine(folder, (string)stored["Dateiname"]));
                        AnseFileService.Remove(stored);
                    }
                    return found;
                });
                // The working copies are deleted only after ChangeStore has returned, so a store
                // write that throws leaves them in place. An IOException from deleting them
                // returns 2 although the store has already changed.
                if (deleteFromFileSystem)
                {
                    workingCopies.ForEach(files.DeleteSingleEntry);
                }
                return allFound ? 0 : 1;
            }
            catch (IOException)
            {
                return 2;
            }
            catch (UnauthorizedAccessException)
            {
                return 2;
            }
        }
    }
}
