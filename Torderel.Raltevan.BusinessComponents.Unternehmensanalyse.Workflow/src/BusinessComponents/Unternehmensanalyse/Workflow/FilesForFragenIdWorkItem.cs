using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Work item that shows the files attached to a question; the file list and settings must be
    /// passed by SetAllFiles and Setinits before run.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FilesForFragenIdWorkItem")]
    [ActionContext("WorkItem")]
    public class FilesForFragenIdWorkItem : AnseBaseWorkItem
    {
        private IWorkspace workspace;
        private ISmartPart filesForFragenIdSmartPart;
        private DataSet allFiles;
        private readonly IList<string> listAllFiles = new List<string>();

        private string actFragenId;
        private string dbAusgabePath;
        private string tempOpenDocsPath;
        private int refIdFiles;
        private bool firstFileOpenCall;

        [InjectionConstructor]
        public FilesForFragenIdWorkItem()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!IsDisposed)
                {
                    listAllFiles.Clear();
                    allFiles?.Clear();
                    allFiles = null;

                    filesForFragenIdSmartPart = null;
                    workspace = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();

            RunFilesForFragenId();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "FilesForFragenIdWorkItem: OnTerminated");

            base.OnTerminated();
        }

        /// <summary>
        /// A null list keeps the current entries; otherwise the entries are replaced by a copy.
        /// </summary>
        public void SetAllFiles(IList<string> listAllFilenames)
        {
            if (listAllFilenames == null)
            {
                return;
            }

            listAllFiles.Clear();

            foreach (var listAllFilename in listAllFilenames)
            {
                listAllFiles.Add(listAllFilename);
            }
        }

        public void Setinits(string fragenid, string ausgabeFolder, string tempFolder, int refId, bool fileOpenCall)
        {
            actFragenId = fragenid;
            dbAusgabePath = ausgabeFolder;
            tempOpenDocsPath = tempFolder;
            refIdFiles = refId;
            firstFileOpenCall = fileOpenCall;
        }

        #region ab AnseWinDev

        private void RunFilesForFragenId()
        {
            Tracer.Information(TraceCategories.Default, "FilesForFragenIdWorkItem: RunFallNeuDlg");

            workspace = CreateSdiWorkspace();
            if (workspace == null)
            {
                return;
            }

            // The DataSet is disposed at the end of this block while allFiles and State keep
            // referring to it; the tables stay readable after Dispose.
            using (DataSet dataSetmain = new DataSet())
            {
                allFiles = dataSetmain;
                allFiles.Locale = Thread.CurrentThread.CurrentCulture;
                var tablefiles = allFiles.Tables.Add("Files");

                tablefiles.Columns.Add("filename", typeof(string));
                tablefiles.Columns.Add("nurlink", typeof(short));
                tablefiles.Columns.Add("refid", typeof(int));
                tablefiles.Columns.Add("status", typeof(int));
                tablefiles.Columns.Add("index", typeof(int));
                tablefiles.Columns.Add("selection", typeof(int));

                var index = 0;
                foreach (var file in listAllFiles)
                {
                    // Each entry has the form "linkflag|filename", for example "1|report.docx";
                    // entries without exactly one separator or with a non-numeric flag are
                    // skipped, and index counts only accepted rows.
                    var filenamedata = file.Split('|');
                    short linkonly;

                    if (filenamedata.Length == 2 && short.TryParse(filenamedata[0], out linkonly))
                    {
                        var rowfiles = tablefiles.NewRow();
                        rowfiles["filename"] = filenamedata[1];
                        rowfiles["nurlink"] = linkonly;
                        rowfiles["refid"] = refIdFiles;
                        rowfiles["status"] = 0;
                        rowfiles["index"] = index;
                        rowfiles["selection"] = 0;

                        tablefiles.Rows.Add(rowfiles);
                        index++;
                    }
                }

                // The second table holds a single row with the folders, question id, first-call
                // flag and reference id for the smart part.
                tablefiles = allFiles.Tables.Add("Zusatz");
                tablefiles.Columns.Add("filefolderAusgabe", typeof(string));
                tablefiles.Columns.Add("filefolderTemp", typeof(string));
                tablefiles.Columns.Add("fragenid", typeof(string));
                tablefiles.Columns.Add("firstcall", typeof(bool));
                tablefiles.Columns.Add("refid", typeof(int));

                var rowzusatz = tablefiles.NewRow();
                rowzusatz["filefolderAusgabe"] = dbAusgabePath;
                rowzusatz["filefolderTemp"] = tempOpenDocsPath;
                rowzusatz["fragenid"] = actFragenId;
                rowzusatz["firstcall"] = firstFileOpenCall;
                rowzusatz["refid"] = refIdFiles;
                tablefiles.Rows.Add(rowzusatz);

            }

            State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightFilesVerwaltInits"] = allFiles;

            filesForFragenIdSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FilesForFragenIdSmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FilesForFragenIdSmartPart",
                this);
            
            workspace.Show(filesForFragenIdSmartPart);

            //auf jeden Fall firstFileOpenCall sichern
            if (allFiles.Tables.Count > 1 && allFiles.Tables[1] != null && allFiles.Tables[1].Rows.Count > 0)
            {
                var row = allFiles.Tables[1].Rows[0];
                if (row != null)
                {
                    if (Parent is FragenkatalogWorkItem lowerlevelworkitem)
                    {
                        lowerlevelworkitem.FirstFileOpenCall = (bool)row["firstcall"];
                    }
                }
            }

            Terminate();
        }

        [ActionTarget("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightUpdateFilesinDb")]
        public void UpdateDb()
        {
            // Writes the file table back through the parent only when it holds at least one row
            // and the parent is a FragenkatalogWorkItem.
            if (allFiles != null && allFiles.Tables.Count > 0 && allFiles.Tables[0].Rows.Count > 0)
            {
                if (Parent is FragenkatalogWorkItem lowerlevelworkitem)
                {
                    lowerlevelworkitem.UpdateDbFiles(allFiles.Tables[0], actFragenId, refIdFiles);
                }
            }
        }

        [ActionTarget("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightOpenDocUrteilshilfenDlg")]
        public void OpenDoc()
        {
            if (Parent is FragenkatalogWorkItem lowerlevelworkitem)
            {
                lowerlevelworkitem.UpdateOpenDoc();
            }
        }

        #endregion
    }
}
