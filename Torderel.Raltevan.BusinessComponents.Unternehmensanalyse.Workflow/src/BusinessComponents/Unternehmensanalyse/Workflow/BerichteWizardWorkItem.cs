using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.ComponentModel;

using Torderel.Framework.MicroKernel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ActionModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.MicroParts.Wizard;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Messages;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.BusinessComponents.Office.FilesConverter;


namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteWizardWorkItem")]
    [ActionContext("WorkItem")]
    public class BerichteWizardWorkItem : ZipHelperBaseWorkItem
    {
        IWizardWorkItem wizardWorkItem;
        BerichtePage1WorkItem page1WorkItem;
        BerichtePage2WorkItem page2WorkItem;
        BerichtePage3WorkItem page3WorkItem;
        BerichtePage5WorkItem page5WorkItem;
        BerichtePage6WorkItem page6WorkItem;
        BerichtePage7WorkItem page7WorkItem;
        WizardDummyWorkItem pageDummyWorkItem;
        WizardNode page2Node;
        WizardNode page3Node;
        WizardNode page5Node;
        IList<string> listProt = new List<string>();
        DataSet dataSetWizard;
        string ausgabepfad = "";
        string ansetemppfad = "";
        string kanzleiberichtepfad = "";

        IAnseFileService anseFileService;
        IWizardBerichteService wizardBerichteService;


        #region Konstruktoren


        [InjectionConstructor]
        public BerichteWizardWorkItem(
            [ServiceDependency] IWizardBerichteService berichteservice,
            [ServiceDependency] IAnseFileService fileService)
            : base()
        {
            anseFileService = fileService;
            wizardBerichteService = berichteservice;
        }
        #endregion

        #region Überschriebene Methoden und Eigenschaften

        protected override void Dispose(bool disposing)
        {
            // The handlers are detached here, so the wizard work item, which can outlive this one,
            // holds no further reference to it.
            if (disposing && !this.IsDisposed)
            {
                if (wizardWorkItem != null)
                {
                    wizardWorkItem.HelpRequested -= new System.EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceHelpRequested);
                    wizardWorkItem.StepSelected  -= new System.EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceStepSelected);
                    wizardWorkItem.WizardCanceled -= new System.EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardCanceled);
                    wizardWorkItem.WizardFinished -= new System.EventHandler(this.WizardServiceWizardFinished);
                    wizardWorkItem.WizardFinishing -= new System.EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardFinishing);
                }
                if (dataSetWizard != null)
                {
                    dataSetWizard.Clear();
                    dataSetWizard = null;
                }
                anseFileService = null;
                wizardBerichteService = null;

                // listProt is set to null, so UpdateProtocol must not run after disposal.
                listProt.Clear();
                listProt = null;

                page2Node = null;
                page3Node = null;
                page5Node = null;

                wizardWorkItem = null;
                page1WorkItem = null;
                page2WorkItem = null;
                page3WorkItem = null;
                page5WorkItem = null;
                page6WorkItem = null;
                page7WorkItem = null;
                pageDummyWorkItem = null;
            }

            base.Dispose(disposing);
        }

        private string AusgabePfad
        {
            get
            {
                // The resolved path is cached without its trailing backslash, which callers rely
                // on when combining paths and passing temp folders. An empty result is not cached
                // and is queried again on the next access.
                if (string.IsNullOrEmpty(ausgabepfad))
                {
                    string raltevanANSEpath = anseFileService.GetRaltevanPath(5);
                    ausgabepfad = raltevanANSEpath.TrimEnd(new char[] { '\\' });
                }
                return ausgabepfad;
            }
        }

        private string AnseTempPfad
        {
            get
            {
                if (string.IsNullOrEmpty(ansetemppfad))
                {
                    string raltevanANSEpath = anseFileService.GetRaltevanPath(3);
                    ansetemppfad = raltevanANSEpath.TrimEnd(new char[] { '\\' });
                }
                return ansetemppfad;
            }
        }

        private string KanzleiBerichtePfad
        {
            get
            {
                if (string.IsNullOrEmpty(kanzleiberichtepfad))
                {
                    string docdirPath = anseFileService.GetRaltevanPath(12);
                    kanzleiberichtepfad = docdirPath.TrimEnd(new char[] { '\\' });
                }

                return kanzleiberichtepfad;
            }
        }


        #endregion


        #region Methoden, Events und Eigenschaften
        //Templatemethode
        protected override void OnRunStarted()
        {
            base.OnRunStarted();

            RunWizard();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "BerichteWizardWorkItem: OnTerminated");

            // Call base Terminated.
            base.OnTerminated();
        }

        private void RunWizard()
        {
            Tracer.Information(TraceCategories.Default, "BerichteWizardWorkItem: RunWizard");
            bool bTerminate = false;
            this.wizardWorkItem = WorkItemManager.GetWorkItem<IWizardWorkItem>(this);
            if (this.wizardWorkItem != null)
            {
                bTerminate = this.InitWizard();
                // bTerminate holds success here, not a request to end. It is reset and only set
                // again when the data set arrives, and the work item terminates whenever it ends
                // up false.
                if (bTerminate && anseFileService != null && wizardBerichteService != null)
                {
                    bTerminate = false;

                    anseFileService.DeleteAllEntries(Assistent.BerichteWizard);
                    anseFileService.DeleteAllEntries(Assistent.BerichtsvorlagenWizard);
                    anseFileService.InitDirectories(Assistent.BerichteWizard, 0);
                    anseFileService.InitDirectories(Assistent.BerichtsvorlagenWizard, 0);

                    // The browse lists are built only after the old entries of both wizards are
                    // deleted and their folders set up again, so no stale files from an earlier
                    // run show up.
                    IList<IAnseFileData> listVorlagen = anseFileService.PrepareAssistentenBrowsing(Assistent.BerichteWizard, true, 0);
                    IList<IAnseFileData> listBerichtsvorlagen = anseFileService.PrepareAssistentenBrowsing(Assistent.BerichtsvorlagenWizard, true, 0);

                    wizardBerichteService.InitValues();
                    DataSet ds = wizardBerichteService.GetValuesForWizardPages(listVorlagen, listBerichtsvorlagen);
                    if (ds != null)
                    {
                        bTerminate = true;
                        this.dataSetWizard = ds;

                        this.page1WorkItem = WorkItemManager.GetWorkItem<BerichtePage1WorkItem>(this);
                        // Page 1 gets only table 2, which holds the main and sub selection read
                        // back by GetAuswahlMain and GetAuswahlSub. The other pages get the whole
                        // set.
                        this.page1WorkItem.DataTableVariables = this.dataSetWizard.Tables[2];
                        this.page1WorkItem.Run();
                        this.page2WorkItem = WorkItemManager.GetWorkItem<BerichtePage2WorkItem>(this);
                        this.page2WorkItem.DataSetVariables = this.dataSetWizard;
                        this.page2WorkItem.Run();
                        this.page3WorkItem = WorkItemManager.GetWorkItem<BerichtePage3WorkItem>(this);
                        this.page3WorkItem.DataSetVariables = this.dataSetWizard;
                        this.page3WorkItem.Run();
                        this.page5WorkItem = WorkItemManager.GetWorkItem<BerichtePage5WorkItem>(this);
                        this.page5WorkItem.DataSetVariables = dataSetWizard;
                        this.page5WorkItem.Run();
                        this.page6WorkItem = WorkItemManager.GetWorkItem<BerichtePage6WorkItem>(this);
                        this.page6WorkItem.DataSetVariables = this.dataSetWizard;
                        this.page6WorkItem.Run();
                        this.page7WorkItem = WorkItemManager.GetWorkItem<BerichtePage7WorkItem>(this);
                        // The summary list is filled before it is handed to page 7, and later
                        // refreshes change the same list instance in place.
                        this.UpdateProtocol();
                        this.page7WorkItem.ListProtocolVariables = listProt;
                        this.page7WorkItem.Run();

                        this.pageDummyWorkItem = WorkItemManager.GetWorkItem<WizardDummyWorkItem>(this);
                        this.pageDummyWorkItem.Run();

                        // The nodes need the SmartPartPage of every page, so they can be built
                        // only after all page work items have run.
                        this.InitNodes(true);

                        // Help-TOC umschalten
                        AnseBaseWorkItem.SwitchWizardHelp(Services.Get<IHelpManager>(), "anse7060.htm");

                        // The wizard is shown only after the handlers, pages, nodes and help topic
                        // are set up.
                        this.wizardWorkItem.RunWizard();
                    }   // if
                }   // if
            }   // if

            if (!bTerminate)
            {
                Terminate();
            }
        }

        // Sicherstellen, dass stets zumindest die ersten Komponenten mit den zulässigen Anfangswerten gefüllt sind. 
        private bool InitWizard()
        {
            // Any exception while setting up or registering handlers turns into false, and
            // RunWizard then terminates the work item. Handlers registered before the failure stay
            // attached until Dispose.
            bool bSuccess = true;
            try
            {
                this.wizardWorkItem.Mode = Torderel.Framework.MicroParts.Wizard.WizardMode.Standard;
                this.wizardWorkItem.ShowEndPage = false;
                this.wizardWorkItem.ShowHelpButton = true;
                this.wizardWorkItem.ShowInTaskbar = false;
                this.wizardWorkItem.ShowStartPage = true;

                this.wizardWorkItem.UserButtonVisible = false;
                this.wizardWorkItem.UserButtonText = "";
                this.wizardWorkItem.UserButtonEnabled = false;

                this.wizardWorkItem.Title = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteWizardCaption", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                this.wizardWorkItem.InfoTextHeight = 40;

                // Ereignishandler registrieren.
                this.wizardWorkItem.HelpRequested += new System.EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceHelpRequested);
                this.wizardWorkItem.StepSelected += new System.EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceStepSelected);
                this.wizardWorkItem.WizardCanceled += new System.EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardCanceled);
                this.wizardWorkItem.WizardFinished += new System.EventHandler(this.WizardServiceWizardFinished);
                this.wizardWorkItem.WizardFinishing += new System.EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardFinishing);
            }   // try
            catch (System.Exception)
            {
                bSuccess = false;
            }   // catch
            return bSuccess;
        }   // InitWizard

        // Knoten initialisieren.
        private void InitNodes(bool isInitialize)
        {
            // The tree is rebuilt from scratch on each call, so the node set follows the current
            // main and sub selection.
            this.wizardWorkItem.ClearNodes();

            this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode1",
            GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeAllgemein", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
            page1WorkItem.SmartPartPage,
            "egal",
            WizardNodeState.Cold);

            // p2 immer anzeigen, damit Darstellung mit Rücksprüngen

            this.page2Node = this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode2",
            GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeAuswahl", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
            page2WorkItem.SmartPartPage,
            GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoAuswahl", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
            WizardNodeState.Cold);

            int auswahlMain = GetAuswahlMain();
            int auswahlSub = GetAuswahlSub();

            // A new report (1) shows the template page only when a template was chosen, and shows
            // page 6 only for "new, without template". Exactly one of the two is enabled.
            if (auswahlMain == 1/*neu*/)
            {
                this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode3",
                GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeVorlagenbericht", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                page3WorkItem.SmartPartPage,
                GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoVorlagenbericht", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                auswahlSub == 1/*neu, ohne Vorlage*/ ?
                 WizardNodeState.Disabled : WizardNodeState.Cold);

                AddWizardNodeFive(true);

                this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode6",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeVorlageChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page6WorkItem.SmartPartPage,
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoVorlageChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                     auswahlSub == 1/*neu, ohne Vorlage*/ ?
                    WizardNodeState.Cold : WizardNodeState.Disabled);

                AddWizardNodeSeven();
                // page3Node stays null for new reports, which makes UpdateActualCheckBox do
                // nothing in that mode.
                this.page3Node = null;
            }   // if
            else
            {
                this.page3Node = this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode3",
                GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeExistingReport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                page3WorkItem.SmartPartPage,
                GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoExistingReport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                WizardNodeState.Cold);

                AddWizardNodeFive(false);
                AddWizardNodeSeven();
            }   // else

            // The hidden dummy node always comes last, after the protocol node.
            this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode2",
            "Dummy2",
            pageDummyWorkItem.SmartPartPage,
            "Dummy2",
            WizardNodeState.Hidden);

            // During the first build the tree is not refreshed, because the wizard has not been
            // shown yet.
            if (!isInitialize)
            {
                this.wizardWorkItem.UpdateTree(page2Node);
            }   // if
        }   // InitNodes

        private void AddWizardNodeFive(bool allwaysactive)
        {
            WizardNodeState nodestate;
            if (allwaysactive)
            {
                nodestate = WizardNodeState.Cold;
            }   // if
            else
            {
                // For an existing report, the year page is enabled only according to the update
                // check. For new reports it is always enabled.
                nodestate = this.GetActivActualizeCheck() ? WizardNodeState.Cold : WizardNodeState.Disabled;
            }   // else

            this.page5Node = wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode5",
            GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
            page5WorkItem.SmartPartPage,
            GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
            nodestate);
        }

        private void AddWizardNodeSeven()
        {
            wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode7",
            GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeProtocolChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
            page7WorkItem.SmartPartPage,
            GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoProtocolChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
            WizardNodeState.Cold);
        }

        private int GetAuswahlMain()
        {
            // Without data, or with an empty table 2, the selection defaults to 1 ("new"). Column
            // 0 must hold a boxed int, or the cast throws.
            if (this.dataSetWizard != null && this.dataSetWizard.Tables.Count > 2 &&
                this.dataSetWizard.Tables[2].Rows.Count > 0)
            {
                return (int)this.dataSetWizard.Tables[2].Rows[0][0];
            }   // if
            return 1;
        }   // GetAuswahlMain

        private int GetAuswahlSub()
        {
            if (this.dataSetWizard != null && this.dataSetWizard.Tables.Count > 2 &&
                this.dataSetWizard.Tables[2].Rows.Count > 0)
            {
                // Column 8 of the first row holds the sub-selection, and the default is again 1.
                return (int)this.dataSetWizard.Tables[2].Rows[0][8];
            }   // if
            return 1;
        }   // GetAuswahlSub

        // Für Protokoll
        private void UpdateProtocol()
        {
            // The summary is built only when at least seven tables exist. Otherwise the list keeps
            // whatever it held before.
            if (this.wizardBerichteService == null || this.dataSetWizard == null || this.dataSetWizard.Tables.Count < 7)
            {
                return;
            }   // if
            this.AddListProtocolItem(0, GetFirstProtocolItem());
            this.AddListProtocolItem(1, GetSecondProtocolItem());

            this.AddListProtocolItem(2, wizardBerichteService.GetProtocolPeriods(this.dataSetWizard));
        }   // UpdateProtocol

        private void AddListProtocolItem(int index, string item)
        {
            // Each entry keeps a fixed slot (0 = kind, 1 = template, 2 = periods), so repeated
            // refreshes overwrite it instead of appending.
            if (index < this.listProt.Count)
            {
                this.listProt[index] = item;
            }
            else
            {
                this.listProt.Add(item);
            }
        }   // AddListProtocolItem

        private string GetFirstProtocolItem()
        {
            string s = "";

            if (GetAuswahlMain() == 1)
            {
                switch (GetAuswahlSub())
                {
                    case 1:     // neu
                        {
                            s = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolNeuNeu", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                        }   // case
                        break;

                    case 2:     // Torderel-Vorlage
                        {
                            s = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolNeuTorderelVorl", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                        }   // case
                        break;
                    case 3:     // Kanzlei-Vorlage
                        {
                            s = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolNeuKanzleiVorl", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                        }
                        break;
                    case 4:     // Mandanten-Vorlage
                        {
                            s = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolNeuMdtVorl", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                        }
                        break;

                    default:
                        break;
                }   // switch
            }   // if
            else
            {
                s = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolVorhanden", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            }   // else

            return s;
        }   // GetFirstProtocolItem

        private string GetSecondProtocolItem()
        {
            string s = "";
            string name = "";

            int auswahlMain = GetAuswahlMain();
            int auswahlSub = GetAuswahlSub();

            // A reopened existing report (2) and a new report without a template (1/1) both show
            // the "no template" text.
            if (auswahlMain == 2 || (auswahlMain == 1 && auswahlSub == 1))
            {
                name = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolVorlageNo", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            }   // if
            else
            {
                DataTable singletable = null;
                if (auswahlSub >= 2 && auswahlSub <= 4    // 2,3,4
                    && this.dataSetWizard != null && this.dataSetWizard.Tables.Count >= 6)
                {
                    // Templates are in tables 3 to 5, indexed by the sub-selection plus one: 2
                    // gives table 3, 3 gives 4 and 4 gives 5. The Count >= 6 check guarantees that
                    // table 5 exists.
                    singletable = this.dataSetWizard.Tables[auswahlSub + 1];
                }
                if (singletable != null)
                {
                    foreach (DataRow row in singletable.Rows)
                    {
                        // The first row with Col_Selected == 1 wins. Its first column supplies the
                        // name shown in the summary, and if no row is selected the item stays
                        // empty.
                        if (row != null && (int)row["Col_Selected"] == 1)
                        {
                            name = row[0] as string;
                            break;
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(name))
            {
                s = name;
            }

            return s;
        }   // GetSecondProtocolItem

        private bool GetActivActualizeCheck()
        {
            bool bActiveCheck = false;      // std.: keine Flusspruefung, falls keine Daten vorhanden
            DataTable singletable = this.dataSetWizard?.Tables[2];
            // Column 9 is read only if table 2 has more than nine columns, so a short table counts
            // as inactive instead of throwing.
            if (singletable?.Rows != null && singletable.Rows.Count > 0 && singletable.Columns.Count > 9)
            {
                if (GetAuswahlMain() == 2)
                {
                    bActiveCheck = ((int)singletable.Rows[0][9] == 1 /*aktualisieren nach datenholen*/);
                }   // if
                else
                {
                    // For new reports the check is always active once data exists. Only existing
                    // reports depend on the update flag in column 9.
                    bActiveCheck = true;
                }   // else
            }   // if
            return bActiveCheck;
        }   // GetActivActualizeCheck

        private void UpdatePage5Vars()
        {
            // This needs at least two tables. Otherwise the periods are left unchanged.
            if (this.dataSetWizard == null || this.dataSetWizard.Tables.Count < 2)
            {
                return;
            }   // if

            this.wizardBerichteService.UpdatePeriods(this.dataSetWizard);
        }   // UpdatePage5Vars

        private bool IsAktualisierenChoosed()
        {
            if (this.dataSetWizard != null && this.dataSetWizard.Tables.Count > 2 &&
                this.dataSetWizard.Tables[2] != null && this.dataSetWizard.Tables[2].Rows.Count > 0)
            {
                DataRow rowdummy = this.dataSetWizard.Tables[2].Rows[0];
                if (rowdummy != null)
                {
                    return ((int)rowdummy[9] == 1);
                }
            }
            return false;
        }   // IsAktualisierenChoosed

        ///////////////////////
        /// berichtslisten:
        /// liste enth. entw. torderel o. kanzlei oder mdt o. kanzlei
        ///////////////////////
        private string ConvertVorlageIfNecessary(IList<IAnseFileData> listBerichteFile, int auswahlMain)
        {
            string retval = "";

            // Exactly one database entry is required. An empty list, several entries or a missing
            // file name give "", which the caller stores as the wizard's return code.
            if (listBerichteFile != null && listBerichteFile.Count == 1)
            {
                if (string.IsNullOrEmpty(listBerichteFile[0]?.Dateiname))
                {
                    return retval;
                }   // if
                // Only a .zip entry is unpacked and possibly converted. Any other extension counts
                // as success ("1") with nothing done.
                if (string.Compare(Path.GetExtension(listBerichteFile[0].Dateiname), ".zip", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    IList<string> singleLogEntry = new List<string>();
                    if (UnzipTheFiles(listBerichteFile[0].Dateiname, Path.Combine(AusgabePfad/*ansepfad*/,
                        (auswahlMain == 2 ? @"Berichte\" : @"Berichte\Vorlagen\")/*ablage_unter_ansepfad*/), singleLogEntry))
                    {
                        // When an existing report (auswahlMain 2) is opened without the update
                        // option, it is only unzipped and "1" is returned without conversion. A
                        // new report from a template is always checked for conversion.
                        if (auswahlMain == 2 && IsAktualisierenChoosed()
                            || auswahlMain == 1)
                        {
                            string ablagepfad = (auswahlMain == 2 ? @"Berichte\" : @"Berichte\Vorlagen\");
                            // For auswahlMain 2 the unzipped report is expected under Berichte\ as
                            // the zip's base name plus ".doc". For auswahlMain 1 the stored file
                            // name is used unchanged under Berichte\Vorlagen\. Both must match the
                            // folders used for unzipping above.
                            string pfadZumZiel = Path.Combine(AusgabePfad/*ansepfad*/, ablagepfad, (auswahlMain == 2 ? Path.GetFileNameWithoutExtension(listBerichteFile[0].Dateiname) + ".doc"
                                : (listBerichteFile[0].Dateiname)));
                            if (!string.IsNullOrEmpty(pfadZumZiel) && File.Exists(pfadZumZiel))
                            {
                                FileInfo fileinf = new FileInfo(pfadZumZiel);
                                // The date is packed as year*10000 + month*100 + day, so a file
                                // last written in month 3 on day 7 ends in 0307 after its
                                // four-digit year. It is read before conversion, so the database
                                // records carry the old file's write time.
                                int datum = fileinf.LastWriteTime.Year * 10000 + fileinf.LastWriteTime.Month * 100 + fileinf.LastWriteTime.Day;
                                // The time is packed as hour*100 + minute; 14:05 gives 1405.
                                // Seconds are dropped.
                                int uhrzeit = fileinf.LastWriteTime.Hour * 100 + fileinf.LastWriteTime.Minute;
                                string[] listToConvert = new string[] { pfadZumZiel };
                                string filesoutput = "";
                                // Both 0 and 52 take the success path. Only 52 also leaves a copy
                                // with an "x" appended to the file name next to the original.
                                int resultconv = AnseBaseWorkItem.DoOfficeConversion(listToConvert, AnseTempPfad/*Temppfad ohne \\ am Ende*/, false, ref filesoutput, false);
                                if (resultconv == 0 || resultconv == 52)
                                {
                                    if (resultconv == 52)
                                    {
                                        try
                                        {
                                            // A failed copy is ignored, so the database is still
                                            // updated with the converted name.
                                            File.Copy(pfadZumZiel, pfadZumZiel + "x", true);
                                        }
                                        catch (System.Exception) { }//do nothing 
                                    }   // if
                                    OfficeFileKennung kennung = (auswahlMain == 1 ?
                                    OfficeFileKennung.AnseMitwirkungsberichte : OfficeFileKennung.AnseVorlagenberichte);
                                    // This record string and the one built below for deletion
                                    // differ only in the fifth field (1 here, 0 there) and in the
                                    // extension and file-name fields. For auswahlMain 1 and a file
                                    // "a.doc", this one gets extension "docx" and name "a.docx",
                                    // and the deletion record gets "doc" and "a.doc". For
                                    // auswahlMain 2 the pair is "docx"/"a.docx" and "zip"/"a.zip".
                                    // Substring(1) drops the leading dot of the extension.
                                    string zipInfo = "0;0;" + (int)kennung + ";-1;1;" + datum + ";" + uhrzeit + ";"
                                        + (auswahlMain == 1 ? Path.GetExtension(pfadZumZiel).Substring(1) + "x" : "docx")
                                        + ";" + (auswahlMain == 1 ? Path.GetFileName(pfadZumZiel) + "x" : Path.GetFileNameWithoutExtension(pfadZumZiel) + ".docx") + Constants.cDELIMITER;
                                    //Neue docx-Datei in DB schreiben
                                    anseFileService.WriteSingleFileToDb(auswahlMain == 1 ? Assistent.BerichtsvorlagenWizard : Assistent.BerichteWizard, zipInfo, kennung, "", 0, false);

                                    //Alte doc-Datei in DB löschen
                                    zipInfo = "0;0;" + (int)kennung + ";-1;0;" + datum + ";" + uhrzeit + ";"
                                        + (auswahlMain == 1 ? Path.GetExtension(pfadZumZiel).Substring(1) : "zip")
                                        + ";" + (auswahlMain == 1 ? Path.GetFileName(pfadZumZiel) : Path.GetFileNameWithoutExtension(pfadZumZiel) + ".zip");
                                    anseFileService.DeleteSingleFile(zipInfo, false);

                                    //Alte doc-Datei löschen
                                    anseFileService.DeleteSingleEntry(pfadZumZiel);
                                    retval = "1";
                                }   // if
                                else
                                {
                                    OfficeConverterErrorMsg(resultconv, filesoutput);
                                }   // else
                            }   // if
                        }   // if
                        else
                        {
                            retval = "1";
                        }   // else
                    }   // if
                }   // if
                else
                {
                    retval = "1";
                }   // else
            }   // if
            return retval;
        }   // ConvertVorlageIfNecessary

        private string ConvertKanzleivorlageIfNecessary(string singlefilename)
        {
            string errorReturn = "";

            string extension = Path.GetExtension(singlefilename);
            // Only extensions of at least four characters starting with ".d" are handled. Anything
            // else returns "", so the caller's return code stays empty.
            if (string.IsNullOrEmpty(extension) || extension.Length < 4 || !extension.StartsWith(".d", StringComparison.OrdinalIgnoreCase))
            {
                return errorReturn;
            }   // if

            // A four-character extension (.doc or .dot) goes through conversion. Longer ones
            // ending in "x" are already in the new format and are only activated.
            if (extension.Length == 4)
            {
                //Pfad Kanzleivorlage
                string filepath = Path.Combine(KanzleiBerichtePfad/*kanzleidocdir*/, /*ablage_unter_berichte=ANSE*/@"Berichte\ANSE", singlefilename);

                //#1
                //direkt
                string[] listToConvert = new string[] { filepath };

                //konvertierung .doc into .doc, using rename file
                //konv. .doc, .dot oder .docx, .docm, .dotx, .dotm
                string filesoutput = "";
                int resultconv = AnseBaseWorkItem.DoOfficeConversion(listToConvert, AnseTempPfad, true, ref filesoutput, false);

                //falls error tmpfilerenameopenxmlerror
                if (resultconv > 0)
                {
                    // For these two results the conversion is retried on a copy in the ANSE temp
                    // folder, so the file in the office's report folder is not touched by the
                    // second attempt.
                    if (resultconv == 11 || resultconv == 50)
                    {
                        //#2
                        //to be sure: rename file with xml extension, copy the doc file to temppath
                        if (!string.IsNullOrEmpty(listToConvert[0]))
                        {
                            // The copy always gets ".doc", whatever the source extension, and an
                            // earlier copy of the same name is overwritten.
                            string doccopy = Path.Combine(AnseTempPfad/*Temppfad ohne \\ am Ende*/, Path.GetFileNameWithoutExtension(listToConvert[0]) + ".doc");
                            try
                            {
                                File.Copy(listToConvert[0], doccopy, true);     //neuer Pfad in TEMP-ANSE
                            }
                            catch (System.Exception)
                            {
                                // -1 marks a failed copy. It skips the retry and falls into the
                                // error message below.
                                resultconv = -1;
                            }

                            if (resultconv != -1)
                            {
                                // set readwrite by remove readonly attribute.
                                if (resultconv == 11)
                                {
                                    FileAttributes attributes = File.GetAttributes(doccopy) & ~FileAttributes.ReadOnly;
                                    File.SetAttributes(doccopy, attributes);
                                }
                                //copy done
                                //konvertierung .doc into .doc, direkt konv. .doc
                                listToConvert[0] = doccopy;

                                filesoutput = "";
                                resultconv = AnseBaseWorkItem.DoOfficeConversion(listToConvert, AnseTempPfad/*Temppfad ohne \\ am Ende*/, true, ref filesoutput, false);

                                if (resultconv == 0)
                                {
                                    // 1000 cannot come from the converter here. It tells the
                                    // switch below that the retry succeeded.
                                    resultconv = 1000;//a file conversion was needed and was successful
                                }   // if
                            }   // if
                        }   // if
                    }   // if
                }   // if

                switch (resultconv)
                {
                    case 0:
                    case 1000:
                        // "2" means the converted new file becomes active, and "1" means the file
                        // was usable as it was.
                        errorReturn = (resultconv == 1000) ? "2" : "1"; //2=> conv. neue Datei wird aktiv
                        break;
                    default:
                        {
                            //Fehlermeldung: Datei konnte nicht konvertiert werden
                            OfficeConverterErrorMsg(resultconv, filesoutput);
                        }   // default
                        break;
                }   // switch
            }   // if
            else if (extension.EndsWith("x", StringComparison.OrdinalIgnoreCase)) //kanzlei .dotx .docx aktiveren
            {
                errorReturn = "1";
            }   // if

            return errorReturn;
        }   // ConvertKanzleivorlageIfNecessary

        #endregion

        #region Eventhandler

        // Handler WizardService.WizardFinishing.
        private void WizardServiceWizardFinishing(object sender, WizardCancelSelectionEventArgs e)
        {
        }   // WizardServiceWizardFinishing

        // Handler WizardService.WizardFinished.
        private void WizardServiceWizardFinished(object sender, EventArgs e)
        {
            string returnCode = "";

            string filename;
            if (this.wizardBerichteService != null &&
                this.wizardBerichteService.SetValuesFromWizardPages(this.dataSetWizard, out filename) && this.anseFileService != null)
            {
                int auswahlMain = GetAuswahlMain();
                int auswahlSub = GetAuswahlSub();
                // A new report without a template needs no file and succeeds straight away. Any
                // branch not handled leaves "" as the return code.
                if (auswahlMain == 1 && auswahlSub == 1)
                {
                    returnCode = "1";
                }   // if
                else if (!string.IsNullOrEmpty(filename))
                {
                    IList<IAnseFileData> listBerichte;
                    // Existing reports are read as AnseVorlagenberichte from the report wizard,
                    // and office templates (sub 4) as AnseMitwirkungsberichte from the template
                    // wizard. ConvertVorlageIfNecessary uses the same pairing to decide the kind
                    // it writes back.
                    if (auswahlMain == 2) //BerichteWizard
                    {
                        //Pfad aus DB holen
                        listBerichte = anseFileService.ReadFromDb(Assistent.BerichteWizard, filename, OfficeFileKennung.AnseVorlagenberichte, 0);

                        returnCode = ConvertVorlageIfNecessary(listBerichte, auswahlMain);
                    }   // if
                    else if (auswahlMain == 1 && auswahlSub == 4)
                    {
                        //Pfad aus DB holen
                        listBerichte = anseFileService.ReadFromDb(Assistent.BerichtsvorlagenWizard, filename, OfficeFileKennung.AnseMitwirkungsberichte, 0);
                        returnCode = ConvertVorlageIfNecessary(listBerichte, auswahlMain);
                    }   // else if
                    else if (auswahlMain == 1 && auswahlSub == 3)
                    {
                        //als docx zwangsweise aktiv
                        returnCode = ConvertKanzleivorlageIfNecessary(filename);
                    }   // else if
                    else if (auswahlMain == 1 && auswahlSub == 2)
                    {
                        returnCode = "1";
                    }   // else if
                }   // else if
            }   // if

            // The code is always written, "" included, so the caller can tell a wizard that ended
            // without a result.
            this.State["Torderel.Raltevan.ApplicationComponents.Anse.BerichteWizardReturnCode"] = returnCode;
        }   // WizardServiceWizardFinished

        // Handler WizardService.WizardCanceled.
        private void WizardServiceWizardCanceled(object sender, WizardCancelSelectionEventArgs e)
        {
            if (e == null)
            {
                return;
            }   // if

            // Only a Yes answer lets the cancel go through and clears both wizards' entries. Any
            // other answer keeps the wizard open.
            if (this.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00076", null) == MessageResult.Yes)
            {
                this.anseFileService?.DeleteAllEntries(Assistent.BerichteWizard);
                this.anseFileService?.DeleteAllEntries(Assistent.BerichtsvorlagenWizard);
                return;
            }   // if
            e.Cancel = true;
        }   // WizardServiceWizardCanceled

        // Handler WizardService.StepSelected.
        private void WizardServiceStepSelected(object sender, WizardCancelSelectionEventArgs e)
        {
            if (e?.CurrentNode == null || e.NodeToSelect == null)
            {
                return;
            }   // if

            // Validation runs only on a move from a page to one of its listed successors. Moves
            // backward or to other nodes are not checked.
            switch (e.CurrentNode.Key)
            {
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode1":    //Page1
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode2")  //Page2
                    {
                        e.Cancel = !this.page1WorkItem.Validate();
                    }   // if
                    break;

                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode2":    //Page2
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode3")  //Page3
                    {
                        // The page 3 table is switched before page 3 is shown, because its content
                        // depends on the choice made on page 2.
                        this.page3WorkItem.SetRightDataTable();
                    }   // if
                    break;

                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode3":    //Page3
                    if ((e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode5")  //Page5
                        || (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode6")) //Page6
                    {
                        e.Cancel = !this.page3WorkItem.Validate();
                    }   // if
                    break;

                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode5":    //Page5
                    if ((e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode6")     //Page6
                        || (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode7"))  //Page7
                    {
                        e.Cancel = !this.page5WorkItem.Validate();
                    }   // if
                    break;

                default:
                    break;
            }   // switch

            // The summary is rebuilt only when the move to the protocol page is allowed, so it
            // reflects the latest inputs.
            if (!e.Cancel)
            {
                switch (e.NodeToSelect.Key)
                {
                    case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteNode7"://Protokoll
                        this.UpdateProtocol();
                        break;

                    default:
                        break;
                }   // switch
            }   // if
        }   // WizardServiceStepSelected

        private void WizardServiceHelpRequested(object sender, WizardCancelSelectionEventArgs e)
        {
        }   // WizardServiceHelpRequested

        public void UpdateNodes()
        {
            this.InitNodes(false);
        }   // UpdateNodes

        public void UpdateAfterDatenholen()
        {
            this.UpdatePage5Vars();
        }   // UpdateAfterDatenholen

        // events von viewworker
        public void UpdateActualCheckBox()
        {
            // This works only for existing reports, where both nodes exist. The tree refresh
            // starts at page 3, the node whose answer changes page 5's state.
            if (this.page5Node != null && this.page3Node != null)
            {
                bool active = this.GetActivActualizeCheck();
                this.page5Node.State = active ? WizardNodeState.Cold : WizardNodeState.Disabled;

                //jetzt wird der wizardworkitem über die aenderung informiert
                this.wizardWorkItem.UpdateTree(this.page3Node);
            }   // if
        }   // UpdateActualCheckBox

        public void DeleteKanzleiPfadDocs(DataTable singletable)
        {
            if (singletable != null)
            {
                // Nothing is deleted unless the user confirms with Yes.
                if (this.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00457", null) != MessageResult.Yes)
                {
                    return;
                }
                string errmsg = "";
                for (int i = 0; i < singletable.Rows.Count; ++i)
                {
                    if (singletable.Rows[i].RowState != DataRowState.Deleted && (int)singletable.Rows[i]["Col_Selected"] == 1)
                    {
                        bool bDel = true;
                        try
                        {
                            // Column 6 holds the stored path. A row with an empty path stays in
                            // the table and is not reported.
                            string delpath = singletable.Rows[i][6] as string;  //Ablage
                            if (!string.IsNullOrEmpty(delpath))
                            {
                                File.Delete(delpath);
                            }   // if
                            else
                            {
                                bDel = false;
                            }   // else
                        }   // try
                        catch (System.Exception ex)
                        {
                            bDel = false;
                            // Failures are collected as "name ; message" lines and shown together
                            // once the loop has ended.
                            errmsg += (singletable.Rows[i][0] as string) + " ; " + ex.Message + "\n";
                        }
                        if (bDel)
                        {
                            singletable.Rows[i].Delete();
                            i--;
                        }
                    }   // if
                }   // for
                if (!string.IsNullOrEmpty(errmsg))
                {
                    object[] myarg = new object[] { errmsg };
                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00472", myarg, "");
                }
            }   // if
        }   // DeleteKanzleiPfadDocs
        #endregion
    }   // BerichteWizardWorkItem
}   // namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
