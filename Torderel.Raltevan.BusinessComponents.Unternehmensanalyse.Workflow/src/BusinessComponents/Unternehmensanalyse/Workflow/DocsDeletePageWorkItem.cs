using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

using Torderel.CC.CSharp;
using Torderel.CC.Interfaces;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Compression;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.Resources;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PresentationModel.Workspaces;

using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Windows.Forms;


namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Work item behind the document-deletion dialog. Each of the 12 tabs (index 0 to 11) shows one
    /// document category. Tab 9 and tab 11 read their entries from an archive that is unpacked into
    /// a temp folder and packed again after a deletion.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeletePageWorkItem")]
    [ActionContext("WorkItem")]
    public class DocsDeletePageWorkItem : AnseBaseWorkItem
    {
        /// <summary>
        /// Resource set used for the dialog caption, the tree entries and the tab headlines.
        /// </summary>
        private const string ResourceDataName = "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData";

        // Attribute
        private IWorkspace workspace;

        private IViewSelectSmartPart docsDeleteSmartPart;
        private IDocsDeleteDlgService docsDeleteDlgService;

        // -1: GrunddatenPage; 0: JAP; 1: Bert; 2: BertVorlage; 3: RatRep; 4: Urep; 5: Sim; 6: Excel; 7: Stark; 8: Beschreibung; 9: Baetge; 10: Teilnahm; 11: Sonstiges
        private int tabenStart = -1;
        // Wenn der Weg über DocumentsInUse kommt, ist evt. von dort eine Info übergeben worden, auf welches Tabblatt man gehen soll; wenn 0, dann nicht
        private int jumpfromDocUse = -1;
        /// <summary>
        /// Holds the first archive item that failed, or an exception message. Each unpack or pack
        /// call resets it to empty. Any non-empty value means that run failed.
        /// </summary>
        private string zipExceptionOccured = string.Empty;

        /// <summary>
        /// One cached table per tab, indexed like the tree nodes. A null entry means the tab has
        /// not been loaded yet.
        /// </summary>
        readonly DataTable[] dataTablesDocs = new DataTable[12];

        // Methoden
        [InjectionConstructor]
        public DocsDeletePageWorkItem([ServiceDependency] IDocsDeleteDlgService deleteService)
        {
            this.docsDeleteDlgService = deleteService;
        }

        /// <summary>
        /// Drops the cached tables and the service, and detaches the closing handler so the
        /// workspace no longer holds a reference to this item.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!IsDisposed)
                {
                    this.docsDeleteDlgService = null;
                    for (int i = 0; i < dataTablesDocs.GetLength(0); i++)
                    {
                        dataTablesDocs[i] = null;
                    }
                    this.docsDeleteSmartPart = null;
                    if (workspace != null)
                    {
                        this.workspace.SmartPartClosing -= DocsDeleteWorkspaceSmartpartClosing;
                    }
                    this.workspace = null;
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The dialog is built as soon as the work item starts running.
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            this.RunDocsDelete();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "DocsDeletePageWorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Builds the dialog, selects the start tab if one was passed in, shows the dialog and then
        /// terminates the work item.
        /// </summary>
        private void RunDocsDelete()
        {
            Tracer.Information(TraceCategories.Default, "DocsDeletePageWorkItem: RunDocsDelete");

            // The tens digit is the start tab and the units digit is the jump flag. For example,
            // 91 gives tab 9 with flag 1, and 30 gives tab 3 with flag 0. A negative tab cannot be
            // encoded this way, so the field initialisers keep -1 only when this line is not
            // reached.
            int parameters = (int) State["Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteInputDlgSetting"];
            this.tabenStart = parameters / 10;
            this.jumpfromDocUse = parameters % 10;

            // SdiWorkspace holen
            this.workspace = this.CreateSdiWorkspace();
            // Without a workspace no dialog is shown, and the work item is not terminated here.
            if (this.workspace == null)
            {
                return;
            }

            // Dialog
            this.docsDeleteSmartPart = this.SmartPartManager.AddNewSmartPart<IViewSelectSmartPart>(null, this);
            this.docsDeleteSmartPart.ShowCancelButton = false;
            this.docsDeleteSmartPart.ShowOkButton = false;
            this.docsDeleteSmartPart.ShowCloseButton = true;
            docsDeleteSmartPart.WindowTitle = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteCaptionDlg", ResourceDataName);
            this.docsDeleteSmartPart.SetMinimumSize(750, 400);
            this.docsDeleteSmartPart.TreeWidth = 220;
            this.docsDeleteSmartPart.FixedSize = false;
            this.docsDeleteSmartPart.ShowInTaskbar = false;
            this.docsDeleteSmartPart.ShowViewBorder = true;
            // set the name and chapter for the help file
            this.docsDeleteSmartPart.ChangeMainHelpForModUiProgram("anse32{irw.helpfile.derivat}.chm", "anse5151.htm");

            // liste der Tabblätter erstellen
            string startViewKey = string.Empty;
            // All 12 views are added in index order. Only the key of the start tab is kept.
            for (int i = 0; i < dataTablesDocs.GetLength(0); i++)
            {
                string tempViewKey = AddOptionNodes(i);
                if (i == this.tabenStart) startViewKey = tempViewKey;
            }

            this.docsDeleteSmartPart.OwnerWorkItem = this;
            // A view is selected only for a start tab above 0, so tab 0 is never selected
            // explicitly here.
            if (!string.IsNullOrEmpty(startViewKey) && this.tabenStart > 0)
            {
                this.docsDeleteSmartPart.SelectView(startViewKey);
            }

            // register for Closing
            this.workspace.SmartPartClosing += DocsDeleteWorkspaceSmartpartClosing;

            // Ties the workspace and the smart part to the termination of this work item.
            RegisterTerminatingResponsibleItems(this.workspace, this.docsDeleteSmartPart);

            // show the Dialog
            this.workspace.Show(this.docsDeleteSmartPart);

            // terminate upon action
            this.Terminate();
        }

        /// <summary>
        /// On closing, the temp folder used for the unpacked files is emptied, so any unpacked
        /// archive content that has not been packed again is discarded.
        /// </summary>
        public void DocsDeleteWorkspaceSmartpartClosing(object sender, WorkspaceCancelEventArgs e)
        {
            // deletes the files contained in the dedicated folder in the temp path
            if (this.docsDeleteDlgService != null) this.docsDeleteDlgService.DeleteFilesInFolder();
        }

        // subscription methods
        [EventSubscription("topic://Torderel.Irw.Raltevan/Common.StandardUI.IViewSelectSmartPart.TreeSelectionChangedBeforeLoading")]
        public void OnDocDeleteTreeSelectionChanged(object sender, Torderel.Framework.EventModel.DataEventArgs<string> e)
        {
            // Ignores empty keys and keys that do not belong to this dialog. MapTreeKeyToInt
            // returns -1 for those.
            if (string.IsNullOrEmpty(e?.Data)) return;

            int smartPartIndex = MapTreeKeyToInt(e.Data);

            if (smartPartIndex < 0) return;

            // Each tab is loaded only once. Later selections reuse the cached table and leave
            // State untouched.
            if (dataTablesDocs[smartPartIndex] == null)
            {
                bool zipdonebefore = false;
                DataTable dt = this.docsDeleteDlgService?.GetDocuments(smartPartIndex);
                // For these two tabs the service table only supplies the archive name, in row 0,
                // column 0. The rows shown to the user are built from the unpacked files instead.
                if (smartPartIndex == 9 || smartPartIndex == 11) // BaetgeRating oder Sonstiges
                {
                    if (dt?.Rows != null && dt.Rows.Count > 0 && dt.Columns.Count > 0)
                    {
                        string zipfilename = dt.Rows[0][0] as string;
                        if (!string.IsNullOrEmpty(zipfilename))
                        {
                            // Once an archive name is present, the service table is never used for
                            // this tab, even if unpacking returns null.
                            zipdonebefore = true;
                            string fulldatapath = docsDeleteDlgService.GetRaltevanTempDocDeletePath();
                            if (smartPartIndex == 9)
                            {
                                // ".zip" is appended here, and the name is combined with the
                                // extract folder inside UnzipBaetgeFiles.
                                DataTable dtnew = this.UnzipBaetgeFiles(zipfilename + ".zip", Path.Combine(fulldatapath, "Baetge\\"));
                                dataTablesDocs[smartPartIndex] = dtnew;
                                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteDatasource"] = dtnew;
                            }
                            else
                            {
                                DataTable dtnew = this.UnzipRestFiles(zipfilename + ".zip", Path.Combine(fulldatapath, "RestFiles\\"));
                                dataTablesDocs[smartPartIndex] = dtnew;
                                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteDatasource"] = dtnew;
                            }
                        }
                    }
                }

                // Applies to every other tab, and to tab 9 or 11 when no archive name came back.
                if (!zipdonebefore)
                {
                    dataTablesDocs[smartPartIndex] = dt;
                    State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteDatasource"] = dt;
                }
            }

        }

        /// <summary>
        /// Deletes the selected entries of the tab whose index is passed as the action parameter.
        /// Only a Yes answer proceeds.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DeleteDocsInDb")]
        public void DeleteTheDocs()
        {
            // give the user the chance to cancel the deletion
            MessageResult mbResult = this.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00457", null);
            if (mbResult != MessageResult.Yes) return;

            // Nummer des Tabblattes, von dem die Daten zum Löschen geholt werden
            IList<int> dummy = this.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DeleteDocsInDb")?.Data as IList<int>;
            // Only tab indices 0 to 11 are accepted. Any other value, or a missing parameter, ends
            // the action silently.
            if (dummy == null || dummy.Count == 0 || dummy[0] < 0 || dummy[0] > 11) return;

            // Nothing happens for a tab that was never opened, because its table is still null.
            if (dataTablesDocs != null && dataTablesDocs.Length > dummy[0] && dataTablesDocs[dummy[0]] != null)
            {
                if (this.docsDeleteDlgService == null) return;

                // Result codes: 0 means success, -1 means an error that was already reported or is
                // silently ignored, 1 to 3 map to specific messages, and anything else gets the
                // general message.
                int returnint = 0;

                // BaetgeRating und Sonstiges-Dokumente sollen ganz gelöscht werden; d.h. Einträge aus der DB und die einzelnen Dateien aus dem dedicated temp path
                if (dummy[0] == 9 || dummy[0] == 11)
                {
                    // Removes the selected files from the unpacked folder first, so the repacked
                    // archive no longer contains them. Any failure here skips both repacking and
                    // the database call.
                    try
                    {
                        for (int i = 0; i < dataTablesDocs[dummy[0]].Rows.Count; i++)
                        {
                            // Column 4 is Col_Selected in the unpacked tables. The value 1 marks a
                            // row chosen for deletion.
                            if ((int)dataTablesDocs[dummy[0]].Rows[i][4] == 1)
                            {
                                string filename = dataTablesDocs[dummy[0]].Rows[i][0] as string;
                                // Tab 11 files live under "RestFiles" and tab 9 files under
                                // "Baetge", the same folders used when unpacking.
                                if (!string.IsNullOrEmpty(filename)) File.Delete(Path.Combine(this.docsDeleteDlgService.GetRaltevanTempDocDeletePath(), (dummy[0] == 11) ? "RestFiles\\" : "Baetge\\", filename));
                            }
                        }
                    }
                    catch (Exception)
                    {
                        returnint = -1;
                    }

                    if (returnint != -1)
                    {
                        if (dummy[0] == 11)
                        {
                            // Path für Rest
                            string fulldatapath = Path.Combine(this.docsDeleteDlgService.GetRaltevanTempDocDeletePath(), "RestFiles\\");

                            // zip
                            string zipfilename = Path.Combine(fulldatapath, "Rest.zip");
                            // For the Sonstiges tab, copies under the output folder are removed as
                            // well, but only when HasToDeleteFromFileSystem allows it for this
                            // tab.
                            returnint = this.ZipRestFiles(zipfilename, fulldatapath, this.HasToDeleteFromFileSystem((int)dummy[0]));
                        }
                        else
                        {
                            // Path für Baetge
                            string fulldatapath = Path.Combine(this.docsDeleteDlgService.GetRaltevanTempDocDeletePath(), "Baetge\\");

                            // zip
                            string zipfilename = Path.Combine(fulldatapath, "BaetgeRating.zip");
                            returnint = this.ZipBaetgeFiles(zipfilename, fulldatapath);
                        }

                        // The database call happens only after the archive was written again, and
                        // a null table is passed for these two tabs.
                        if (returnint == 0)
                        {
                            returnint = this.docsDeleteDlgService.DeleteDocuments(null, dummy[0], false);
                        }
                    }
                }
                else if (dummy[0] == 8)
                {
                    // überprüfen ob die Dateien offen sind
                    string opendocs = string.Empty;

                    // Files that are not locked are deleted here. Locked ones are collected in
                    // opendocs, and their row is unmarked in CheckFileExists.
                    try
                    {
                        for (int i = 0; i < dataTablesDocs[dummy[0]].Rows.Count; i++)
                        {
                            if ((int)dataTablesDocs[dummy[0]].Rows[i][4] == 1)
                            {
                                string docname = dataTablesDocs[dummy[0]].Rows[i][6] as string;
                                short doctype = (short) dataTablesDocs[dummy[0]].Rows[i][7];
                                if (string.IsNullOrEmpty(docname)) continue;

                                string docpath;
                                string docpathrtf = string.Empty;
                                // For doctype 1 the stored name is used as is. Any other type is
                                // looked up as .docx and, failing that, as .rtf with the same base
                                // name.
                                if (doctype == 1)
                                {
                                    docpath = Path.Combine(this.docsDeleteDlgService.GetRaltevanAusgabePath(), docname);
                                }
                                else
                                {
                                    docpath = Path.Combine(this.docsDeleteDlgService.GetRaltevanAusgabePath(), Path.GetFileNameWithoutExtension(docname) + ".docx");
                                    docpathrtf = Path.Combine(this.docsDeleteDlgService.GetRaltevanAusgabePath(), Path.GetFileNameWithoutExtension(docname) + ".rtf");
                                }

                                int docexists = this.CheckFileExists(docpath, dataTablesDocs[dummy[0]].Rows[i], ref opendocs);

                                // The .rtf variant is checked only when no .docx file was found,
                                // that is, when the result was 0.
                                if (!string.IsNullOrEmpty(docpathrtf) && docexists == 0)
                                {
                                    // rtf-Datei
                                    this.CheckFileExists(docpathrtf, dataTablesDocs[dummy[0]].Rows[i], ref opendocs);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        returnint = -1;
                    }

                    if (returnint != -1)
                    {
                        // Open documents are reported, but the database deletion still runs for
                        // the rows that remain marked.
                        if (!string.IsNullOrEmpty(opendocs))
                        {
                            object[] obj = new object[] { opendocs };
                            this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00471", obj, string.Empty);
                        }

                        // delete from DB
                        returnint = this.docsDeleteDlgService.DeleteDocuments(dataTablesDocs[dummy[0]], dummy[0], false);
                    }
                }
                else
                {
                    // Every other tab is handled entirely by the service. It removes files from
                    // disk only when HasToDeleteFromFileSystem says so.
                    returnint = this.docsDeleteDlgService.DeleteDocuments(dataTablesDocs[dummy[0]], dummy[0], this.HasToDeleteFromFileSystem((int)dummy[0]));
                }

                // fehler beim Löschen
                if (returnint == -1) return;

                // Erfolg beim löschen => alle zum Löschvorgang vorgemerkten Dokumente (mit DB-Check) aus dem entsprechenden DataTable entfernen
                if (returnint == 0)
                {
                    DataTable dt = dataTablesDocs[dummy[0]];
                    // Removes marked rows so the grid matches the database. The i-- keeps the
                    // index on the next row when Delete takes the row out of the collection, which
                    // happens for rows added with Rows.Add and still in the Added state.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i].RowState != DataRowState.Deleted && (int)dt.Rows[i]["Col_Selected"] == 1)
                        {
                            dt.Rows[i].Delete();
                            i--;
                        }
                    }
                    return;
                }

                // Fehler ist aufgetreten! Meldung geben
                dummy[0] = -1;

                string resourceid;
                // Codes 1 to 3 come from DeleteDocuments. Code 4, a missing compression service,
                // and any other value fall to the general message.
                switch (returnint)
                {
                    case 1:
                        resourceid = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00458";
                        break;
                    case 2:
                        resourceid = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00459";
                        break;
                    case 3:
                        resourceid = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00460";
                        break;
                    default:
                        resourceid = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00461";
                        break;
                }
                this.EasyMessageShow(resourceid, null, string.Empty);
            }
        }

        // private sub procedures
        private string AddOptionNodes(int index)
        {
            // create the viewselectdata-struct
            string viewKey = GetViewSelectDataKey(index);
            ViewSelectData viewSelData = new ViewSelectData
            {
                SmartPart = GetSmartPartKey(index),
                Key = viewKey,
                Index = index,
                TreeEntry = GetTreeItemText(index),
                TaskDescription = GetSmartpartHeadlineText(index)
            };

            this.docsDeleteSmartPart.AddView(viewSelData);
            return viewKey;
        }

        /// <summary>
        /// Creates the smart part for one tab. Any index outside 0 to 11 yields null.
        /// </summary>
        private ISmartPart GetSmartPartKey(int index)
        {
            ISmartPart smartPart = null;
            switch (index)
            {
                case 0: // JAP
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteJapSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteJapSmartPart", this);
                    break;
                case 1: // Bert
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBertSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBertSmartPart", this);
                    break;
                case 2: // BertVorl
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBertVorlSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBertVorlSmartPart", this);
                    break;
                case 3: // RatRep
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteRatRepSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteRatRepSmartPart", this);
                    break;
                case 4: // Urep
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteUrepSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteUrepSmartPart", this);
                    break;
                case 5: // Simtool
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteSimToolSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteSimToolSmartPart", this);
                    break;
                case 6: // Excel
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteExcelSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteExcelSmartPart", this);
                    break;
                case 7: // Stark Schwach
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteStarkSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteStarkSmartPart", this);
                    break;
                case 8: // Beschreibung
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBeschreibungSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBeschreibungSmartPart", this);
                    break;
                case 9: // BaetgeRating
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBaetgeSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteBaetgeSmartPart", this);
                    break;
                case 10: // Teilnahm
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteTeilnahmSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteTeilnahmSmartPart", this);
                    break;
                case 11: // Sonstiges
                    smartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteSonstigesSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DocsDeleteSonstigesSmartPart", this);
                    break;
            }
            return smartPart;
        }

        /// <summary>
        /// These keys must match the strings in MapTreeKeyToInt, or a selected tab would never load
        /// its table.
        /// </summary>
        private static string GetViewSelectDataKey(int index)
        {
            switch (index)
            {
                case 0: // JAP
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeJap";
                case 1: // BER
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeBert";
                case 2: // BerVorl
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeBertVorl";
                case 3: // RatRep
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeRatRep";
                case 4: // URep
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeUrep";
                case 5: // Simtool
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeSimTool";
                case 6: // Excel
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeExcel";
                case 7: // Star Schwach
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeStark";
                case 8: // Beschreibung
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeBeschreibung";
                case 9: // BaetgeRating
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeBaetge";
                case 10: // Teilnahm
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeTeilnahm";
                case 11: // Sonstiges
                    return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeSonstiges";
                default:
                    return string.Empty;
            }
        }

        private string GetTreeItemText(int index)
        {
            switch (index)
            {
                case 0: // JAP
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteJap", ResourceDataName);
                case 1: // Bert
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBert", ResourceDataName);
                case 2: // BertVorl
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBertVorlage", ResourceDataName);
                case 3: // RatRep
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteRatRep", ResourceDataName);
                case 4: // Urep
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteUrep", ResourceDataName);
                case 5: // Simtool
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteSim", ResourceDataName);
                case 6: // Excel
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteExcel", ResourceDataName);
                case 7: // Stark Schwach
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteStarkSchwach", ResourceDataName);
                case 8: // Beschreibung
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBeschreibung", ResourceDataName);
                case 9: // BaetgeRating
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBaetge", ResourceDataName);
                case 10: // Teilnahm
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteTeilnahm", ResourceDataName);
                case 11: // Sonstiges
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteSonstiges", ResourceDataName);
                default:
                    return string.Empty;
            }
        }

        private string GetSmartpartHeadlineText(int index)
        {
            switch (index)
            {
                case 0: // JAP
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineJap", ResourceDataName);
                case 1: // Bert
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineBert", ResourceDataName);
                case 2: // BertVorl
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineBertVorlage", ResourceDataName);
                case 3: // RatRep
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineRatRep", ResourceDataName);
                case 4: // Urep
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineUrep", ResourceDataName);
                case 5: // Simtool
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineSim", ResourceDataName);
                case 6: // Excel
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineExcel", ResourceDataName);
                case 7: // Stark Schwach
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineStarkSchwach", ResourceDataName);
                case 8: // Beschreibung
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineBeschreibung", ResourceDataName);
                case 9: // BaetgeRating
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineBaetge", ResourceDataName);
                case 10: // Teilnahm
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineTeilnahm", ResourceDataName);
                case 11: // Sonstiges
                    return GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineSonstiges", ResourceDataName);
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// This is the reverse of GetViewSelectDataKey and ignores case. It returns -1 for an
        /// unknown key.
        /// </summary>
        private static int MapTreeKeyToInt(string treekey)
        {
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeJap", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 0;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeBert", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 1;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeBertVorl", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 2;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeRatRep", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 3;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeUrep", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 4;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeSimTool", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 5;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeExcel", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 6;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeStark", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 7;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeBeschreibung", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 8;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeBaetge", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 9;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeTeilnahm", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 10;
            }
            if (string.Compare(treekey, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocsDeleteNodeSonstiges", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return 11;
            }
            return -1;
        }

        /// <summary>
        /// Tab 8 always removes its files. Any other tab removes them only when the dialog was
        /// opened with jump flag 1 and this tab is the start tab. For example, parameter 61 allows
        /// it for tab 6 only, and 60 allows it for none.
        /// </summary>
        private bool HasToDeleteFromFileSystem(int acttabenindex)
        {
            // Beschreibung immer löschen
            if (acttabenindex == 8) return true;

            return (this.jumpfromDocUse == 1 && this.tabenStart >= 0 && this.tabenStart == acttabenindex);
        }


        /// <summary>
        /// Unpacks the Erfassungsblatt files from the archive into extractPath and lists them as
        /// rows. It returns null when the archive is missing, nothing matches, or an exception
        /// occurs.
        /// </summary>
        private DataTable UnzipBaetgeFiles(string zipfilename, string extractPath)
        {
            DataTable dtDocs = null;

            // If zipfilename were already a rooted path, Path.Combine would return it unchanged,
            // ignoring extractPath.
            string sourcePath = Path.Combine(extractPath, zipfilename);
            if (File.Exists(sourcePath))
            {
                this.zipExceptionOccured = string.Empty;
                ICompressionService compression = this.Services.Get<ICompressionService>();
                if (compression != null)
                {
                    IArchive disk = compression.OpenDiskArchive(sourcePath);
                    if (disk.Exists)
                    {
                        // Add event handlers.
                        IArchiveEvents events = compression.CreateEventHandler();
                        events.ItemException += ZipExceptions;
                        try
                        {
                            IFilter filter = compression.CreateFilter();
                            // Only files matching this pattern are extracted and listed. The same
                            // pattern is used again when packing in ZipBaetgeFiles.
                            filter.AddNameConstraint("Erfassungsblatt_da*.xls");
                            disk.ExtractTo(extractPath, events, filter);

                            string[] filedocs = Directory.GetFiles(extractPath, "Erfassungsblatt_da*.xls", SearchOption.TopDirectoryOnly);
                            if (filedocs.Length > 0)
                            {
                                // The column layout matches what DeleteTheDocs reads. Column 4 is
                                // Col_Selected and starts at 0, so nothing is preselected.
                                dtDocs = new DataTable("DocsTable9") { Locale = CultureInfo.CurrentCulture };
                                dtDocs.Columns.Add("Col_1", typeof(string));
                                dtDocs.Columns.Add("Col_2", typeof(DateTime));
                                dtDocs.Columns.Add("Col_3", typeof(int));
                                dtDocs.Columns.Add("Col_4", typeof(int));
                                dtDocs.Columns.Add("Col_Selected", typeof(int));
                                dtDocs.Columns.Add("Col_6", typeof(string));
                                dtDocs.Columns.Add("Col_7", typeof(string));
                                dtDocs.Columns.Add("Col_8", typeof(short));

                                foreach (string doc in filedocs)
                                {
                                    FileInfo fi = new FileInfo(doc);
                                    DataRow dRow = dtDocs.NewRow();
                                    dRow["Col_1"] = Path.GetFileName(doc);
                                    dRow["Col_2"] = fi.LastWriteTime;
                                    // Rows from files have no database id, which is why -1 is
                                    // stored.
                                    dRow["Col_3"] = -1;
                                    dRow["Col_4"] = 0;
                                    dRow["Col_Selected"] = 0;
                                    dRow["Col_6"] = string.Empty;
                                    dRow["Col_7"] = string.Empty;
                                    dRow["Col_8"] = 0;

                                    dtDocs.Rows.Add(dRow);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            dtDocs = null;
                        }
                        finally
                        {
                            events.ItemException -= ZipExceptions;
                        }

                        // An item error is reported even when a table was built, so the list may
                        // be incomplete.
                        if (!string.IsNullOrEmpty(this.zipExceptionOccured))
                        {
                            object[] obj = { this.zipExceptionOccured };
                            this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00469", obj, string.Empty);
                        }
                    }
                }

                // The archive is removed after unpacking, whether or not unpacking succeeded. It
                // exists again only after a later repack.
                try
                {
                    File.Delete(sourcePath);
                }
                catch (Exception)
                {
                    // nothing to be done
                }
            }

            return dtDocs;
        }

        /// <summary>
        /// Writes the matching files from zipPath into a fresh archive. It returns 0 on success, -1
        /// after showing a message, or 4 when no compression service is available.
        /// </summary>
        private int ZipBaetgeFiles(string fullzipfilename, string zipPath)
        {
            ICompressionService compression = this.Services.Get<ICompressionService>();
            if (compression == null)
            {
                return 4;
            }

            IArchive disk = compression.OpenDiskArchive(fullzipfilename);
            // An existing archive is deleted first so the new one holds only the files left in the
            // folder. If that delete fails, packing is abandoned.
            if (disk.Exists)
            {
                string delerrormessage = string.Empty;
                try
                {
                    File.Delete(fullzipfilename);
                }
                catch (Exception delex)
                {
                    delerrormessage = delex.Message;
                }

                if (!string.IsNullOrEmpty(delerrormessage))
                {
                    object[] obj = { delerrormessage };
                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00470", obj, string.Empty);
                    return -1;
                }
            }

            this.zipExceptionOccured = string.Empty;
            // Add event handlers.
            IArchiveEvents events = compression.CreateEventHandler();
            events.ItemException += ZipExceptions;
            try
            {
                IFilter filter = compression.CreateFilter();
                filter.AddNameConstraint("Erfassungsblatt_da*.xls");
                disk.CompressContent(zipPath, events, filter);
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(zipExceptionOccured))
                {
                    // A single space stands in for an empty exception message, so the failure is
                    // still detected below.
                    this.zipExceptionOccured = string.IsNullOrEmpty(ex.Message) ? " " : ex.Message;
                }
            }
            finally
            {
                events.ItemException -= ZipExceptions;
            }

            if (!string.IsNullOrEmpty(this.zipExceptionOccured))
            {
                object[] obj = { this.zipExceptionOccured };
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00105", obj, string.Empty);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Shared by all four archive operations. Access errors skip the item and continue. Any
        /// other error records the first failing item and stops the operation.
        /// </summary>
        private void ZipExceptions(object sender, ItemExceptionEventArgs e)
        {
            if (e.Reason == ExceptionReason.FileAccess)
            {
                e.Action = ItemExceptionAction.Skip;
                return;
            }

            // Only the first failing item is kept, so the message names where the run stopped.
            if (string.IsNullOrEmpty(this.zipExceptionOccured)) this.zipExceptionOccured = e.Exception.CurrentItem.FullName;
            e.Action = ItemExceptionAction.Stop;
        }

        /// <summary>
        /// Like UnzipBaetgeFiles, but it extracts every item and lists every file in the folder
        /// except the archive itself.
        /// </summary>
        private DataTable UnzipRestFiles(string zipfilename, string extractPath)
        {
            DataTable dtDocs = null;

            string sourcePath = Path.Combine(extractPath, zipfilename);
            if (File.Exists(sourcePath))
            {
                this.zipExceptionOccured = string.Empty;
                ICompressionService compression = this.Services.Get<ICompressionService>();
                if (compression != null)
                {
                    IArchive disk = compression.OpenDiskArchive(sourcePath);
                    if (disk.Exists)
                    {
                        // Add event handlers.
                        IArchiveEvents events = compression.CreateEventHandler();
                        events.ItemException += ZipExceptions;
                        try
                        {
                            disk.ExtractTo(extractPath, events, null);

                            string[] filedocs = Directory.GetFiles(extractPath, "*.*", SearchOption.TopDirectoryOnly);
                            // Rest.zip lies in the same folder and is counted, so more than one
                            // file means at least one document. For example, 3 files give 2 rows.
                            if (filedocs.Length > 1) // the zip is counting as n+1 !!
                            {
                                dtDocs = new DataTable("DocsTable11") { Locale = CultureInfo.CurrentCulture };
                                dtDocs.Columns.Add("Col_1", typeof(string));
                                dtDocs.Columns.Add("Col_2", typeof(DateTime));
                                dtDocs.Columns.Add("Col_3", typeof(int));
                                dtDocs.Columns.Add("Col_4", typeof(int));
                                dtDocs.Columns.Add("Col_Selected", typeof(int));
                                dtDocs.Columns.Add("Col_6", typeof(string));
                                dtDocs.Columns.Add("Col_7", typeof(string));
                                dtDocs.Columns.Add("Col_8", typeof(short));

                                foreach (string doc in filedocs)
                                {
                                    // Rest.zip is skipped so that it never appears as a deletable
                                    // document.
                                    if (string.Compare(Path.GetFileName(doc), "Rest.zip", StringComparison.OrdinalIgnoreCase) != 0)
                                    {
                                        FileInfo fi = new FileInfo(doc);
                                        DataRow dRow = dtDocs.NewRow();
                                        dRow["Col_1"] = Path.GetFileName(doc);
                                        dRow["Col_2"] = fi.LastWriteTime;
                                        dRow["Col_3"] = -1;
                                        dRow["Col_4"] = 0;
                                        dRow["Col_Selected"] = 0;
                                        dRow["Col_6"] = string.Empty;
                                        dRow["Col_7"] = string.Empty;
                                        dRow["Col_8"] = 0;

                                        dtDocs.Rows.Add(dRow);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            dtDocs = null;
                        }
                        finally
                        {
                            events.ItemException -= ZipExceptions;
                        }

                        if (!string.IsNullOrEmpty(this.zipExceptionOccured))
                        {
                            object[] obj = { this.zipExceptionOccured };
                            this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00469", obj, string.Empty);
                        }
                    }
                }

                try
                {
                    File.Delete(sourcePath);
                }
                catch (Exception)
                {
                    // nothing to be done
                }
            }

            return dtDocs;
        }

        /// <summary>
        /// Packs everything in zipPath into a fresh archive. It returns the same codes as
        /// ZipBaetgeFiles. When deleteInAusgabepath is set, the packed file names are also deleted
        /// from the Praesentationen folder of the output path.
        /// </summary>
        private int ZipRestFiles(string fullzipfilename, string zipPath, bool deleteInAusgabepath)
        {
            ICompressionService compression = this.Services.Get<ICompressionService>();
            if (compression == null)
            {
                return 4;
            }

            IArchive disk = compression.OpenDiskArchive(fullzipfilename);
            if (disk.Exists)
            {
                string delerrormessage = string.Empty;
                try
                {
                    File.Delete(fullzipfilename);
                }
                catch (Exception delex)
                {
                    delerrormessage = delex.Message;
                }

                if (!string.IsNullOrEmpty(delerrormessage))
                {
                    object[] obj = { delerrormessage };
                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00470", obj, string.Empty);
                    return -1;
                }
            }

            // Dateien für den Zipvorgang holen
            string[] files = Directory.GetFiles(zipPath, "*.*", SearchOption.TopDirectoryOnly);

            this.zipExceptionOccured = string.Empty;
            // Add event handlers.
            IArchiveEvents events = compression.CreateEventHandler();
            events.ItemException += ZipExceptions;
            try
            {
                disk.CompressContent(zipPath, events, null);
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(zipExceptionOccured))
                {
                    this.zipExceptionOccured = string.IsNullOrEmpty(ex.Message) ? " " : ex.Message;
                }
            }
            finally
            {
                events.ItemException -= ZipExceptions;
            }

            if (!string.IsNullOrEmpty(this.zipExceptionOccured))
            {
                object[] obj = { this.zipExceptionOccured };
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00105", obj, string.Empty);
                return -1;
            }

            // The copies are deleted only after packing succeeded. A failed delete of a single
            // copy is ignored.
            if (deleteInAusgabepath)
            {
                // jetzt die gezippten files aus dem Ordner Praesentationen im Ausgabepfad löschen
                string deletepathMeritum = Path.Combine(this.docsDeleteDlgService.GetRaltevanAusgabePath(), "Praesentationen\\");
                foreach (string testfile in files)
                {
                    try
                    {
                        File.Delete(Path.Combine(deletepathMeritum, Path.GetFileName(testfile)));
                    }
                    catch (Exception)
                    {
                        // do nothing
                    }
                }
            }

            return 0;
        }


        /// <summary>
        /// Returns 0 when the file does not exist, 1 when it was deleted, and 2 when it is locked.
        /// A locked file is added to openDocs, one path per line, and its row is unmarked.
        /// </summary>
        private int CheckFileExists(string fullfilename, DataRow dataRow, ref string openDocs)
        {
            int returnint = 0;

            if (File.Exists(fullfilename))
            {
                // check, ob Dokument offen
                if (this.docsDeleteDlgService.IsFileLocked(new FileInfo(fullfilename)) == 0)
                {
                    returnint = 1;
                    File.Delete(fullfilename);
                }
                else
                {
                    returnint = 2;
                    if (string.IsNullOrEmpty(openDocs))
                    {
                        openDocs = fullfilename;
                    }
                    else
                    {
                        openDocs = openDocs + "\n" + fullfilename;
                    }

                    // Clearing the selection flag keeps this row when marked rows are removed
                    // after a successful delete.
                    dataRow[4] = 0;
                }
            }

            return returnint;
        }
    }
}
