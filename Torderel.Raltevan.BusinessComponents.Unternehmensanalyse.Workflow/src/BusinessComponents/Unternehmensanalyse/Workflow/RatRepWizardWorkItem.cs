using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Messages;
using Torderel.Framework.MicroParts.Wizard;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandAndTask;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

using Torderel.CC.Interfaces;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface; // IAnseFileService
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Drives the rating-report wizard: builds the pages and the step tree, checks each step when
    /// the user moves on, uploads the data for a certificate, and on cancel offers to save changes.
    /// All pages share the one DataSet held in dataSetWizard.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepWizardWorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepWizardWorkItem : ZipHelperBaseWorkItem
    {
        private IWizardWorkItem wizardWorkItem;

        private RatRepPage1WorkItem page1WorkItem;
        private RatRepPage2WorkItem page2WorkItem;
        private RatRepPage3WorkItem page3WorkItem;
        private RatRepPage4WorkItem page4WorkItem;
        private RatRepPage5WorkItem page5WorkItem;
        private RatRepPage6WorkItem page6WorkItem;
        private RatRepPage7WorkItem page7WorkItem;
        private RatRepPage8WorkItem page8WorkItem;
        private RatRepPage9WorkItem page9WorkItem;
        private RatRepPage10WorkItem page10WorkItem;

        private WizardDummyWorkItem pageDummyWorkItem;

        private WizardNode page1Node;
        private WizardNode page4Node;
        private WizardNode page5Node;
        private WizardNode page6Node;
        private WizardNode page7Node;

        private IWizardRatRepService wizardRatrepService;
        /// <summary>
        /// Every page reads and writes this same DataSet, so changes made on one page show on the
        /// others without copying.
        /// </summary>
        private DataSet dataSetWizard;
        /// <summary>
        /// Snapshot taken right after loading. On cancel it is compared with dataSetWizard to
        /// decide whether to offer saving.
        /// </summary>
        private DataSet dataSetWizardAtStartup;
        private IAnseFileService anseFileService;
        private IList<string> listProt = new List<string>();
        /// <summary>
        /// Progress of the employee data: -1 at start, 0 once UpdatePage3Vars has run, 1 after the
        /// first move from page 3 to page 4. Checks use "&lt; 1" so that both -1 and 0 count as
        /// "not yet loaded for page 4".
        /// </summary>
        private int page4Firstcall = -1;

        private string ausgabepfad = "";

        private List<string> listBanken = new List<string>();
        private List<string> listChoosedBilanzarten = new List<string>();

        /// <summary>
        /// Key of the step currently shown. It changes only when a step change is allowed, and the
        /// cancel handler reads it.
        /// </summary>
        private string actualPageKey = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="RatRepWizardWorkItem"/> class.
        /// </summary>
        [InjectionConstructor]
        public RatRepWizardWorkItem(
            [ServiceDependency] IWizardRatRepService service,
            [ServiceDependency] IAnseFileService docFileService
        )
        {
            wizardRatrepService = service;
            anseFileService = docFileService;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The handlers are removed first, so the wizard no longer calls into this object once
            // its fields are nulled below.
            if (disposing && !IsDisposed)
            {
                anseFileService = null;
                if (wizardWorkItem != null)
                {
                    wizardWorkItem.HelpRequested -= WizardServiceHelpRequested;
                    wizardWorkItem.StepSelected -= WizardServiceStepSelected;
                    wizardWorkItem.WizardCanceled -= WizardServiceWizardCanceled;
                    wizardWorkItem.WizardFinished -= WizardServiceWizardFinished;
                    wizardWorkItem.WizardFinishing -= WizardServiceWizardFinishing;
                }

                listProt.Clear();
                listProt = null;
                listBanken.Clear();
                listBanken = null;
                listChoosedBilanzarten.Clear();
                listChoosedBilanzarten = null;

                page1Node = null;
                page4Node = null;
                page5Node = null;
                page6Node = null;
                page7Node = null;

                wizardWorkItem = null;
                page1WorkItem = null;
                page2WorkItem = null;
                page3WorkItem = null;
                page4WorkItem = null;
                page5WorkItem = null;
                page6WorkItem = null;
                page7WorkItem = null;
                page8WorkItem = null;
                page9WorkItem = null;
                page10WorkItem = null;

                pageDummyWorkItem = null;

                if (dataSetWizard != null)
                {
                    dataSetWizard.Clear();
                    dataSetWizard = null;
                }

                dataSetWizardAtStartup?.Dispose();
                dataSetWizardAtStartup = null;
                wizardRatrepService = null;
            }

            // release unmanaged resources
            base.Dispose(disposing);
        }

        /// <summary>
        /// Output folder, read from the file service on first use and then cached. The trailing
        /// backslash is trimmed so that Path.Combine with "Report\\" gives exactly one separator.
        /// </summary>
        private string AusgabePfad
        {
            get
            {
                if (string.IsNullOrEmpty(ausgabepfad))
                {
                    string pa = anseFileService.GetRaltevanPath(5);
                    ausgabepfad = pa.TrimEnd('\\');
                }
                return ausgabepfad;
            }
        }

        #region Overrides

        /// <summary>
        /// Called after the work item runs.
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();

            // show wizard
            RunWizard();
        }

        /// <summary>
        /// Called when [terminated].
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "RatRepWizardWorkItem: OnTerminated");
            base.OnTerminated();
        }

        #endregion

        /// <summary>
        /// Runs the wizard.
        /// </summary>
        private void RunWizard()
        {
            Tracer.Information(TraceCategories.Default, "RatRepWizardWorkItem: RunWizard");
            bool enabled = false;
            // The return code is read once and then cleared, so it applies only to this run of the
            // wizard.
            string returnvalue = State["Torderel.Raltevan.ApplicationComponents.Anse.RatRepWizardReturnCode"] as string;
            State["Torderel.Raltevan.ApplicationComponents.Anse.RatRepWizardReturnCode"] = "";
            wizardWorkItem = WorkItemManager.GetWorkItem<IWizardWorkItem>(this);
            if (wizardWorkItem != null)
            {
                enabled = InitWizard();
                if (enabled && wizardRatrepService != null && anseFileService != null)
                {
                    enabled = false;
                    // Old entries are deleted before the directories are set up and listed again,
                    // so the browse list holds only this run's files.
                    anseFileService.DeleteAllEntries(Assistent.RatingReport);
                    anseFileService.InitDirectories(Assistent.RatingReport, 0);
                    IList<IAnseFileData> listaftbrow = anseFileService.PrepareAssistentenBrowsing(Assistent.RatingReport, true, 0);

                    wizardRatrepService.InitValues();
                    DataSet dataSetWizardLocal = wizardRatrepService.GetValuesForWizardPages(listaftbrow);

                    if (dataSetWizardLocal != null)
                    {
                        enabled = true;
                        dataSetWizard = dataSetWizardLocal;
                        // The snapshot is taken before the return code is written into columns 27
                        // and 14. Those columns are outside the ones CheckRelevantDataChanged
                        // compares.
                        dataSetWizardAtStartup = dataSetWizard.Copy();

                        CreateBankenlist();

                        // The return code is only applied when it parses to a non-zero number and
                        // table 2 has a row with at least 28 columns. Otherwise the values loaded
                        // by the service stay as they are.
                        if (int.TryParse(returnvalue, out int retValue) && retValue != 0 && dataSetWizard.Tables.Count > 2 &&
                            dataSetWizard.Tables[2].Rows.Count > 0 && dataSetWizard.Tables[2].Columns.Count > 27)
                        {
                            dataSetWizard.Tables[2].Rows[0][27] = retValue;
                            // A return code of 4 also sets column 14 to 2. GetAuswahlValue then
                            // returns a value other than 1, so InitNodes builds the branch for
                            // reopening an existing report.
                            if (retValue == 4)
                            {
                                dataSetWizard.Tables[2].Rows[0][14] = 2;
                            }
                        }

                        // Every page gets its data and is run before InitNodes, because the nodes
                        // take each page's SmartPartPage.
                        page1WorkItem = WorkItemManager.GetWorkItem<RatRepPage1WorkItem>(this);
                        page1WorkItem.DataTableVariables = dataSetWizard.Tables[2];
                        page1WorkItem.Run();

                        page2WorkItem = WorkItemManager.GetWorkItem<RatRepPage2WorkItem>(this);
                        page2WorkItem.DataTableVariables = dataSetWizard.Tables[0];
                        page2WorkItem.Run();

                        page3WorkItem = WorkItemManager.GetWorkItem<RatRepPage3WorkItem>(this);
                        page3WorkItem.DataSetVariables = dataSetWizard;
                        page3WorkItem.Run();

                        page4WorkItem = WorkItemManager.GetWorkItem<RatRepPage4WorkItem>(this);
                        page4WorkItem.DataSetVariables = dataSetWizard;
                        page4WorkItem.ListBanken = listBanken;
                        page4WorkItem.Run();

                        page5WorkItem = WorkItemManager.GetWorkItem<RatRepPage5WorkItem>(this);
                        page5WorkItem.DataTableVariables = dataSetWizard.Tables[2];
                        page5WorkItem.Run();

                        page6WorkItem = WorkItemManager.GetWorkItem<RatRepPage6WorkItem>(this);
                        page6WorkItem.DataTableVariables = dataSetWizard.Tables[2];
                        page6WorkItem.Run();

                        page7WorkItem = WorkItemManager.GetWorkItem<RatRepPage7WorkItem>(this);
                        page7WorkItem.DataTableVariables = dataSetWizard.Tables[2];
                        page7WorkItem.Run();

                        page8WorkItem = WorkItemManager.GetWorkItem<RatRepPage8WorkItem>(this);
                        page8WorkItem.DataSetVariables = dataSetWizard;
                        page8WorkItem.Run();

                        page9WorkItem = WorkItemManager.GetWorkItem<RatRepPage9WorkItem>(this);
                        page9WorkItem.DataTableVariables = dataSetWizard.Tables[2];
                        page9WorkItem.Run();

                        page10WorkItem = WorkItemManager.GetWorkItem<RatRepPage10WorkItem>(this);
                        // The protocol is filled before the list is handed to page 10. Because the
                        // same list instance is passed, later calls to UpdateProtocol change what
                        // page 10 shows in place.
                        UpdateProtocol();
                        page10WorkItem.ListProtocolVariables = listProt;
                        page10WorkItem.Run();

                        pageDummyWorkItem = WorkItemManager.GetWorkItem<WizardDummyWorkItem>(this);
                        pageDummyWorkItem.Run();

                        // Passing true skips UpdateTree, because the wizard is not shown yet.
                        InitNodes(true);

                        AnseBaseWorkItem.SwitchWizardHelp(Services.Get<IHelpManager>(), "anse7073.htm");

                        wizardWorkItem.RunWizard();
                    }
                }
            }

            if (!enabled)
            {
                // Any failure along the way (no wizard, InitWizard failed, a missing service or no
                // data) ends the work item without showing the wizard.
                Terminate();
            }
        }

        /// <summary>
        /// Inits the wizard.
        /// </summary>
        private bool InitWizard()
        {
            // Any exception while setting up the wizard or attaching the handlers makes RunWizard
            // terminate instead of showing a half-configured wizard.
            bool returncode = true;
            try
            {
                wizardWorkItem.Mode = WizardMode.StepMode;
                wizardWorkItem.ShowEndPage = false;
                wizardWorkItem.ShowHelpButton = true;
                wizardWorkItem.ShowInTaskbar = false;
                wizardWorkItem.ShowStartPage = true;
                wizardWorkItem.UserButtonVisible = false;
                wizardWorkItem.UserButtonText = "";
                wizardWorkItem.UserButtonEnabled = false;

                wizardWorkItem.Title = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepWizardCaption", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                wizardWorkItem.InfoTextHeight = 40;

                wizardWorkItem.HelpRequested += WizardServiceHelpRequested;
                wizardWorkItem.StepSelected += WizardServiceStepSelected;
                wizardWorkItem.WizardCanceled += WizardServiceWizardCanceled;
                wizardWorkItem.WizardFinished += WizardServiceWizardFinished;
                wizardWorkItem.WizardFinishing += WizardServiceWizardFinishing;

            }
            catch (Exception)
            {
                returncode = false;
            }
            return returncode;
        }

        /// <summary>
        /// Inits the nodes.
        /// </summary>
        private void InitNodes(bool isInitialize)
        {
            wizardWorkItem.ClearNodes();

            // page1Node is kept because UpdateTree refreshes the tree starting from it.
            page1Node = wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode1",
                GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeAuswahl", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                page1WorkItem.SmartPartPage, "egal", WizardNodeState.Enabled, null);

            if (GetAuswahlValue() == 1)
            {
                bool enabled = true;
                if (dataSetWizard != null && dataSetWizard.Tables.Count > 2)
                {
                    DataTable tabvar = dataSetWizard.Tables[2];
                    // Column 18 of table 2 must be 1, otherwise the sub-steps 5 to 7 under step 4
                    // start out disabled. If the table has no row or too few columns, they stay
                    // enabled.
                    if (tabvar != null && tabvar.Columns.Count > 18 && tabvar.Rows.Count > 0 && (int)tabvar.Rows[0][18] != 1)
                    {
                        enabled = false;
                    }
                }

                wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode3",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page3WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Enabled, null);

                page4Node = wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode4",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeMoreInput", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page4WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoMoreInput", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Enabled, null);

                // Steps 5 to 7 are children of step 4, so UpdateNode4 can switch them together and
                // refresh from page4Node.
                page5Node = page4Node.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode5",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeBrancheInfo", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page5WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoBrancheInfo", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), enabled ? WizardNodeState.Enabled : WizardNodeState.Disabled, null);

                page6Node = page4Node.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode6",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeDataPreview", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page6WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoDataPreview", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), enabled ? WizardNodeState.Enabled : WizardNodeState.Disabled, null);

                page7Node = page4Node.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode7",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeVertrag", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page7WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoVertrag", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), enabled ? WizardNodeState.Enabled : WizardNodeState.Disabled, null);

                wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode8",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeSelbstbild", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page8WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoSelbstbild", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Enabled, null);

                wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode9",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeLayout", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page9WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoLayout", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Enabled, null);

                wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode10",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeProtocolChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page10WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoProtocolChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Enabled, null);

            }
            else
            {
                wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode1",
                    "Dummy1", pageDummyWorkItem.SmartPartPage, "Dummy1", WizardNodeState.Hidden, null);

                wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode2",
                    GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeExistingReport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                    page2WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoExistingReport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Enabled, null);
            }

            wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode2",
                    "Dummy2", pageDummyWorkItem.SmartPartPage, "Dummy2", WizardNodeState.Hidden, null);

            if (!isInitialize)
            {
                // update tree
                wizardWorkItem.UpdateTree(page1Node);
            }
        }

        // 0: alten Bericht neu erstellen  1: neuen Bericht erstellen
        private int GetAuswahlValue()
        {
            int returnvalue;
            DataTable tabvar = dataSetWizard.Tables[2];
            if (tabvar != null && tabvar.Columns.Count > 14 && tabvar.Rows.Count > 0)
            {
                // The cast throws if the cell does not hold a boxed int.
                returnvalue = (int)tabvar.Rows[0][14];
            }
            else
            {
                returnvalue = 1;
            }
            return returnvalue;
        }

        /// <summary>
        /// Updates the protocol.
        /// </summary>
        private void UpdateProtocol()
        {
            if (wizardRatrepService == null || dataSetWizard == null || dataSetWizard.Tables.Count < 5)
            {
                return;
            }
            string protvalue = GetProtocolTextValue(dataSetWizard.Tables[2], 26);
            AddListProtocolItem(0, protvalue);

            int retvalue = GetProtocolIntValue(dataSetWizard.Tables[4], 3); // mitarbeiter[0][3]
            // An employee value of 0 gives the first status text, any other value gives the
            // second. A missing row counts as 1.
            protvalue = retvalue == 0 ? GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepStatusCmbEntry1",
                        "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData") :
                        GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.RatRepStatusCmbEntry2",
                        "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            AddListProtocolItem(1, protvalue);

            protvalue = GetProtocolTextValue(dataSetWizard.Tables[2], 10); //-Spalte[10]  
            AddListProtocolItem(2, protvalue);

            retvalue = GetProtocolShortValue(dataSetWizard.Tables[3], 0); // dataSetWizard.Tables[3] short[0][0];
            protvalue = GetBankName(retvalue);
            AddListProtocolItem(3, protvalue);

            protvalue = GetProtocolTextValue(dataSetWizard.Tables[2], 5); // -Spalte[5]
            AddListProtocolItem(4, protvalue);
            protvalue = GetProtocolTextValue(dataSetWizard.Tables[2], 2); // -Spalte[2]  
            AddListProtocolItem(5, protvalue);

            AddListProtocolItem(6, wizardRatrepService.GetProtocolPeriods(dataSetWizard));

        }

        /// <summary>
        /// Replaces the entry at the index if the list already has one, otherwise appends. This
        /// assumes the indexes are filled in ascending order from 0.
        /// </summary>
        private void AddListProtocolItem(int index, string item)
        {
            if (index < listProt.Count)
            {
                listProt[index] = item;
            }
            else
            {
                listProt.Add(item);
            }
        }

        /// <summary>
        /// Returns 1 when the table has no row or the column does not exist. The cast throws if the
        /// cell is not a boxed int, DBNull included.
        /// </summary>
        private static int GetProtocolIntValue(DataTable singleTable, int index)
        {
            int retvalue;
            if (singleTable.Rows.Count > 0 && index < singleTable.Columns.Count)
            {
                retvalue = (int)singleTable.Rows[0][index];
            }
            else
            {
                retvalue = 1;
            }
            return retvalue;
        }

        /// <summary>
        /// Same rule as GetProtocolIntValue, but the cell must hold a boxed short.
        /// </summary>
        private static short GetProtocolShortValue(DataTable singleTable, int index)
        {
            short retvalue;
            if (singleTable.Rows.Count > 0 && index < singleTable.Columns.Count)
            {
                retvalue = (short)singleTable.Rows[0][index];
            }
            else
            {
                retvalue = 1;
            }
            return retvalue;
        }

        /// <summary>
        /// Returns an empty string when there is no row or column. The cast throws on DBNull.
        /// </summary>
        private static string GetProtocolTextValue(DataTable singleTable, int index)
        {
            string retvalue;
            if (singleTable.Rows.Count > 0 && index < singleTable.Columns.Count)
            {
                retvalue = (string)singleTable.Rows[0][index];
            }
            else
            {
                retvalue = "";
            }
            return retvalue;
        }

        /// <summary>
        /// Creates the bankenlist.
        /// </summary>
        private void CreateBankenlist()
        {
            listBanken.Clear();
            listBanken.Add("5;" + GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AnseCommerzbank", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
            listBanken.Add("3;" + GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AnseDeutscheBank", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
            listBanken.Add("4;" + GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AnseGenossenschaftsbanken", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
            listBanken.Add("6;" + GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.HypoVereinsbank", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
            listBanken.Add("2;" + GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AnseSparkassen", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
            listBanken.Add("10;" + GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AnseBankneutral", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
        }

        // aus einem Text mit 1 Token, also einem Bankenindex, den Banknamen holen
        private string GetBankName(int bankenindex)
        {
            foreach (string bank in listBanken)
            {
                int indexpos = bank.IndexOf(";", StringComparison.Ordinal);
                if (indexpos != -1)
                {
                    if (int.TryParse(bank.Substring(0, indexpos), out int banknum))
                    {
                        if (banknum == bankenindex)
                        {
                            return bank.Substring(indexpos + 1);
                        }
                    }
                }

            }
            return "";
        }

        // updatet die Vars für Page3 und setzt viele Werte la die z.T. erst auswählbar ab Page4 sind eventuell "richtig"
        private void UpdatePage3Vars()
        {
            if (dataSetWizard == null || dataSetWizard.Tables.Count < 2) { return; }

            wizardRatrepService.UpdatePeriods(dataSetWizard);

            // Sets 0 so that the next move to page 4 reloads employees and uploaded years, as it
            // does on the very first move.
            page4Firstcall = 0;
        }

        /// <summary>
        /// Maps a status to a single bit: 1 to 2, 11 to 4, 21 to 8, anything else to 0. Because the
        /// bits are distinct, several results can be OR-ed into one mask.
        /// </summary>
        private static int GetBilanzartFromStatus(int status)
        {
            int returnValue;
            switch (status)
            {
                case 1:
                    returnValue = 2;
                    break; ;
                case 11:
                    returnValue = 4;
                    break; ;
                case 21:
                    returnValue = 8;
                    break; ;
                default:
                    returnValue = 0;
                    break; ;
            }
            return returnValue;
        }

        // auch für update, Rückfall-Situationen mit "bestem" letztenWert
        private void FillMitarbeiterJahre()
        {
            if (dataSetWizard != null && dataSetWizard.Tables.Count > 4)
            {
                DataTable mitartab = dataSetWizard.Tables[4];
                DataTable uplaodtab = dataSetWizard.Tables[1];
                DataTable vartab = dataSetWizard.Tables[2];

                // Runs only when the employee table has exactly 5 rows. The loops below index rows
                // 0 to 4 directly.
                if (mitartab != null && mitartab.Columns.Count > 5 && mitartab.Rows.Count == 5
                    && uplaodtab != null && uplaodtab.Columns.Count > 3 && uplaodtab.Rows.Count > 0
                    && vartab != null && vartab.Columns.Count > 17 && vartab.Rows.Count > 0)
                {
                    int letzterIndex = (int)vartab.Rows[0][17];
                    int sizeid = (int)vartab.Rows[0][16];
                    int comboptions = 0;
                    foreach (DataRow dRow in uplaodtab.Rows)
                    {
                        if ((int)dRow[0] == sizeid)
                        {
                            int stat = (int)dRow[4];
                            // The mask is built from status / 100. For example, statuses 150 and
                            // 1120 give 1 and 11, so the mask is 2 | 4 = 6.
                            comboptions = comboptions | GetBilanzartFromStatus(stat / 100);
                        }
                    }

                    // Hilfsvars
                    int rowind = 0;
                    int anzYears = 0;
                    for (int i = 0; i < uplaodtab.Rows.Count; i++)
                    {
                        DataRow dRow = uplaodtab.Rows[i];
                        if (dRow != null)
                        {
                            int stat = (int)dRow[4];
                            int cop = GetBilanzartFromStatus(stat / 100);
                            // A year counts when it has the chosen size id and its bit is
                            // contained in the mask. A status that maps to 0 always passes this
                            // test, since 0 & mask equals 0.
                            if ((int)dRow[0] == sizeid && (cop & comboptions) == cop)
                            {
                                anzYears = anzYears + 1;
                                // At most 5 years are copied, but anzYears keeps counting past 5.
                                if (rowind < 5)
                                {
                                    mitartab.Rows[rowind][0] = (int)dRow[2];
                                    mitartab.Rows[rowind][1] = (int)dRow[3];
                                    mitartab.Rows[rowind][2] = (int)dRow[4];

                                    rowind = rowind + 1;
                                }
                            }
                        }
                    }

                    // wenn der "beste" Wert für letzterIndex out of range ist, dann wird der erste (älteste, fettgedruckte) Wert auf 1 gesetzt
                    if (letzterIndex < 0 || letzterIndex >= anzYears - 1)
                    {
                        letzterIndex = anzYears - 2 >= 0 ? anzYears - 2 : 0;
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        // Only the first anzYears - 1 rows keep their year data, and column 5 is 1
                        // up to letzterIndex. Example: with 4 years and index 1, rows 0 and 1 get
                        // 1 and row 2 gets 0. Rows 3 and 4 are reset to zeros, with 1 in column 3.
                        if (i < anzYears - 1)
                        {
                            if (letzterIndex >= i)
                            {
                                mitartab.Rows[i][5] = 1;
                            }
                            else
                            {
                                mitartab.Rows[i][5] = 0;
                            }
                        }
                        else  //Kopie nach dem Letzten
                        {
                            mitartab.Rows[i][0] = 0;
                            mitartab.Rows[i][1] = 0;
                            mitartab.Rows[i][2] = 0;
                            mitartab.Rows[i][3] = 1;
                            mitartab.Rows[i][4] = 0.00M;
                            mitartab.Rows[i][5] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Side effect: the first time the balance-sheet type of the current size id is seen, it is
        /// added to listChoosedBilanzarten and true is returned. Later calls for the same type
        /// (compared ignoring case) return false. No data at all also returns true. An empty type
        /// returns false.
        /// </summary>
        private bool IsNewBereich()
        {
            if (dataSetWizard == null || dataSetWizard.Tables.Count < 3)
            {
                return true;
            }
            DataTable vartab = dataSetWizard.Tables[2];
            DataTable uplaodtab = dataSetWizard.Tables[1];

            if (vartab == null || vartab.Rows.Count == 0 || uplaodtab == null || uplaodtab.Rows.Count == 0)
            {
                return true;
            }
            int sizeid = (int)vartab.Rows[0][16];
            string bilanzart = "";
            foreach (DataRow dRow in uplaodtab.Rows)
            {
                if ((int)dRow[0] == sizeid)
                {
                    bilanzart = dRow[1] as string;
                    break;
                }
            }

            if (!string.IsNullOrEmpty(bilanzart))
            {
                foreach (string bil in listChoosedBilanzarten)
                {
                    if (string.Compare(bil, bilanzart, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return false;
                    }
                }
                listChoosedBilanzarten.Add(bilanzart);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the relevant data changed.
        /// </summary>
        /// <returns>true---- Something has changed</returns>
        private bool CheckRelevantDataChanged()
        {

            // If the tables are missing or the table counts differ, the result is "no change", so
            // cancel then offers no save. Rows are read at index 0 without a check, so tables 2
            // and 3 must each have a row.
            if (dataSetWizard == null || dataSetWizard.Tables.Count < 4 || dataSetWizardAtStartup == null ||
                dataSetWizardAtStartup.Tables.Count != dataSetWizard.Tables.Count)
            {
                return false;
            }
            DataRow rowAct = dataSetWizard.Tables[2].Rows[0];
            DataRow rowStart = dataSetWizardAtStartup.Tables[2].Rows[0];
            // alle relevanten Spalten durchchecken
            for (int i = 0; i < 10; i++)
            {
                if (i == 0)
                {
                    DateTime dt1 = (DateTime)rowAct[i];
                    DateTime dt2 = (DateTime)rowStart[i];
                    if (dt1.Year != dt2.Year || dt1.Month != dt2.Month || dt1.Day != dt2.Day)
                    {
                        return true;
                    }
                }
                else if (i == 7 || i == 8 || i == 9)
                {
                    if ((short)rowAct[i] != (short)rowStart[i])
                    {
                        return true;
                    }
                }
                else
                {
                    // alles "string vars"
                    string tx1 = rowAct[i] as string;
                    string tx2 = rowStart[i] as string;
                    // Two null values (or two non-strings) count as equal. Exactly one null counts
                    // as a change.
                    if (tx1 != null || tx2 != null)
                    {
                        if (tx1 == null || tx2 == null || string.Compare(tx1, tx2, StringComparison.Ordinal) != 0)
                        {
                            return true;
                        }
                    }
                }
            }

            rowAct = dataSetWizard.Tables[3].Rows[0];
            rowStart = dataSetWizardAtStartup.Tables[3].Rows[0];
            int anz = dataSetWizard.Tables[3].Columns.Count;
            for (int i = 0; i < anz; i++)
            {
                if ((short)rowAct[i] != (short)rowStart[i])
                {
                    return true;
                }
            }

            DataTable mitartab = dataSetWizard.Tables[4];
            DataTable mitartabStart = dataSetWizardAtStartup.Tables[4];

            if (mitartab.Rows.Count != mitartabStart.Rows.Count)
            {
                return true;
            }
            int anzahl = mitartab.Rows.Count;
            for (int i = 0; i < anzahl; i++)
            {
                rowAct = mitartab.Rows[i];
                rowStart = mitartabStart.Rows[i];
                // Only columns 0, 1, 2 and 4 of the employee rows are compared. Changes in columns
                // 3 and 5 alone are not reported.
                if ((int)rowAct[0] != (int)rowStart[0] || (int)rowAct[1] != (int)rowStart[1] ||
                    (int)rowAct[2] != (int)rowStart[2] || (decimal)rowAct[4] != (decimal)rowStart[4])
                {
                    return true;
                }
            }

            return false;
        }

        private void WizardUploadAtPage7()
        {

            // A null or empty key (also when the service is missing) shows nothing. "-1" shows the
            // upload failure message.
            string strAnseDbKey = wizardRatrepService?.UploadXbrl();
            if (!string.IsNullOrEmpty(strAnseDbKey))
            {
                if (string.CompareOrdinal(strAnseDbKey, "-1") == 0)
                {
                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00107");
                    return;
                }

                IAnseRzKommService anseRzKommService = Services.Get<IAnseRzKommService>();
                IPlugInManager plugInManager = Services.Get<IPlugInManager>();
                int rzReturn = -1;
                string rzTextError = null;
                if (anseRzKommService != null && plugInManager != null)
                {
                    // If no ICCManager is registered, the plugin without UI is loaded and
                    // activated, and the service is looked up again.
                    // The manager is a service registered in Services, also when it came from the
                    // plugin loaded below, so it is left to the services and not disposed here.
                    ICCManager ccManagerWork = Services.Get<ICCManager>(); //wenn null, wird das folgende Plugin geladen
                    try
                    {
                        if (ccManagerWork == null)
                        {
                            const string plugInName = "Torderel.CC.WithoutUI";
                            plugInManager.LoadPlugIn(plugInName);
                            plugInManager.ActivatePlugIns();
                            ccManagerWork = Services.Get<ICCManager>();
                        }

                        if (ccManagerWork != null)
                        {
                            rzReturn = anseRzKommService.SendRzRequest(ccManagerWork, strAnseDbKey);
                        }
                    }
                    catch (Exception ex)
                    {
                        rzTextError = ex.Message;
                        rzReturn = -1;
                    }
                }

                // -1 stands for failure, both from a caught exception and when no manager or
                // service was available. In that case the error message is shown, with an empty
                // text if no exception occurred.
                if (rzReturn != -1)
                {
                    MessageManager?.Show(this, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.01104", rzReturn);
                }
                else
                {
                    if (rzTextError == null)
                    {
                        rzTextError = string.Empty;
                    }
                    MessageManager?.Show(this, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.01105", rzTextError);
                }
            }
        }

        /// <summary>
        /// Copies the current employee values into the startup snapshot, so values just loaded from
        /// the database do not count as user changes when cancelling. This only happens when row
        /// and column counts match. Column 4 must hold a decimal and all other columns an int.
        /// </summary>
        private void RefreshStartUpMitarbeiter()
        {
            DataTable mitartab = dataSetWizard.Tables[4];
            DataTable mitartabStart = dataSetWizardAtStartup.Tables[4];
            if (mitartab.Rows.Count == mitartabStart.Rows.Count && mitartab.Columns.Count == mitartabStart.Columns.Count)
            {
                int anzRows = mitartab.Rows.Count;
                int anzColumns = mitartab.Columns.Count;
                for (int i = 0; i < anzRows; i++)
                {
                    for (int j = 0; j < anzColumns; j++)
                    {
                        if (j == 4)
                        {
                            mitartabStart.Rows[i][j] = (decimal)mitartab.Rows[i][j];
                        }
                        else
                        {
                            mitartabStart.Rows[i][j] = (int)mitartab.Rows[i][j];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when column 1 of table 2 is non-empty both now and at startup. The cancel
        /// handler runs the page 4 checks only in that case.
        /// </summary>
        private bool BranchenPlzNotEmptyActAndAtStartup()
        {
            if (dataSetWizard != null && dataSetWizard.Tables.Count > 2 && dataSetWizard.Tables[2] != null && dataSetWizard.Tables[2].Rows.Count > 0 &&
                dataSetWizardAtStartup != null && dataSetWizardAtStartup.Tables.Count > 2 && dataSetWizardAtStartup.Tables[2] != null && dataSetWizardAtStartup.Tables[2].Rows.Count > 0)
            {
                DataRow rowAct = dataSetWizard.Tables[2].Rows[0];
                DataRow rowStart = dataSetWizardAtStartup.Tables[2].Rows[0];
                if (rowAct != null && rowStart != null)
                {
                    string txAct = rowAct[1] as string;
                    string txStart = rowStart[1] as string;
                    if (!string.IsNullOrEmpty(txAct) && !string.IsNullOrEmpty(txStart))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region Event handling (one per line)

        /// <summary>
        /// Handles the WizardFinishing event of the WizardService control.
        /// </summary>
        private void WizardServiceWizardFinishing(object sender, WizardCancelSelectionEventArgs e)
        {
            if (e?.CurrentNode == null) { return; }
            if (e.CurrentNode.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode2")
            {
                // Finishing from step 2 (existing report) is blocked until page 2 validates.
                e.Cancel = !page2WorkItem.Validate();
            }
        }

        /// <summary>
        /// Handles the WizardFinished event of the WizardService control.
        /// </summary>
        private void WizardServiceWizardFinished(object sender, EventArgs e)
        {
            string retvalue = "";
            if (wizardRatrepService != null && 
                wizardRatrepService.SetValuesFromWizardPages(dataSetWizard, false, out string strAnseDbKey) &&
                anseFileService != null)
            {
                // A new report returns "1" right away. An existing one returns "1" only if its
                // export was read from the database and, when it is a zip, extracted into the
                // Report folder.
                if (GetAuswahlValue() == 1)
                {
                    retvalue = "1"; // war doch alles neu erstmal nichts insb die FileService.dbPush !!
                }
                else if (!string.IsNullOrEmpty(strAnseDbKey))// alt
                {
                    IList<IAnseFileData> listAft =
                        anseFileService.ReadFromDb(Assistent.RatingReport, strAnseDbKey, OfficeFileKennung.Export, 0);
                    if (listAft != null && listAft.Count > 0)
                    {
                        const string strExt = ".zip";
                        if (string.Compare(Path.GetExtension(listAft[0].Dateiname), strExt, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            IList<string> fileListUnzippedCombition = new List<string>();
                            if (UnzipTheFiles(listAft[0].Dateiname, Path.Combine(AusgabePfad, "Report\\"), fileListUnzippedCombition)) //ZipHelperBaseWorkItem
                            {
                                retvalue = "1";
                            }
                        }
                        else
                        {
                            retvalue = "1";
                        }
                    }
                }
            }
            // An empty string tells the caller that nothing was produced. RunWizard reads this key
            // on its next start.
            State["Torderel.Raltevan.ApplicationComponents.Anse.RatRepWizardReturnCode"] = retvalue;
        }

        /// <summary>
        /// Handles the WizardCanceled event of the WizardService control.
        /// </summary>
        private void WizardServiceWizardCanceled(object sender, WizardCancelSelectionEventArgs e)
        {
            if (e == null) { return; }
            bool mustcancel = false;
            // Answering anything but Yes to the first question keeps the wizard open (e.Cancel at
            // the end).
            if (ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00076") == MessageResult.Yes)
            {
                if (actualPageKey == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode8")
                {
                    // Page 8 is checked here explicitly because the browser's beforeunload is not
                    // dispatched properly.
                    page8WorkItem.CheckBrowser();  // weil beforunload nicht richtig dispatched wird
                }

                if (CheckRelevantDataChanged() && ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00098") == MessageResult.Yes)
                {
                    // If saving was wanted but page 4 fails its checks, a message is shown and the
                    // wizard stays open, so nothing is saved.
                    if (BranchenPlzNotEmptyActAndAtStartup() && !page4WorkItem.Validate(wizardRatrepService, true))
                    {
                        EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00121");
                        mustcancel = true;
                    }
                    if (!mustcancel)
                    {
                        wizardRatrepService?.SetValuesFromWizardPages(dataSetWizard, true, out _);
                    }
                }

                if (!mustcancel)
                {
                    wizardRatrepService?.SetCancelValueForWizardPages();
                    return;
                }
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Handles the StepSelected event of the WizardService control.
        /// </summary>
        private void WizardServiceStepSelected(object sender, WizardCancelSelectionEventArgs e)
        {
            if (e?.CurrentNode == null) { return; }

            string pagename = e.CurrentNode.Key;
            switch (pagename)
            {
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode1":  // RatRepPage1WorkItem
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode3" ||
                       e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode2") // update Page3-5-7
                    {
                        e.Cancel = !page1WorkItem.Validate();
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode3":  // RatRepPage3WorkItem
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode4") // update Page5-6-7
                    {
                        e.Cancel = !page3WorkItem.Validate();
                        if (!e.Cancel)
                        {
                            // The first call to IsNewBereich is skipped by short-circuit when
                            // page4Firstcall < 1, so line 984 calls it to record the current
                            // balance-sheet type anyway.
                            if (page4Firstcall < 1 || IsNewBereich())
                            {
                                if (page4Firstcall < 1) { IsNewBereich(); }
                                FillMitarbeiterJahre();
                                if (wizardRatrepService != null && dataSetWizard != null && dataSetWizard.Tables.Count > 4)
                                {
                                    // The order matters: the employee years are filled first, then
                                    // overlaid from the database. The snapshot is then synced so
                                    // this loading does not show up as a change.
                                    wizardRatrepService.GetEmployeesFromDatenbank(dataSetWizard);
                                    if (page4Firstcall < 1)
                                    {
                                        wizardRatrepService.FillRatRepUploadedYear(dataSetWizard);
                                    }
                                }
                                page4Firstcall = 1;
                                RefreshStartUpMitarbeiter();
                            }
                            else
                            {
                                FillMitarbeiterJahre();
                            }
                            UpdateNode4();
                        }
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode4":  // RatRepPage4WorkItem
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode5" ||
                       e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode8") // update Page5-6-7
                    {
                        e.Cancel = !page4WorkItem.Validate(wizardRatrepService, false);  // Plausibilities
                        if (!e.Cancel && dataSetWizard != null && dataSetWizard.Tables.Count > 2)
                        {
                            DataTable actVartable = dataSetWizard.Tables[2];
                            DataTable bankenTable = dataSetWizard.Tables[3];
                            if (actVartable != null && actVartable.Columns.Count > 13 && actVartable.Rows.Count > 0 &&
                                bankenTable != null && bankenTable.Columns.Count > 0 && bankenTable.Rows.Count > 0)
                            {
                                //Bei Änderung der Bank muss auch der Banknamen im Footer geändert werden
                                string xmlColor = actVartable.Rows[0][13] as string;
                                // The placeholder is replaced only while it is still in the text.
                                // Once replaced, later bank changes find no "[[Name]]" to update.
                                if (!string.IsNullOrWhiteSpace(xmlColor) && xmlColor.IndexOf("[[Name]]", StringComparison.Ordinal) != -1)
                                {
                                    actVartable.Rows[0][13] =
                                        xmlColor.Replace("[[Name]]", GetBankName((short)bankenTable.Rows[0][0]));
                                }
                            }
                        }
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode5":  // RatRepPage5WorkItem
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode6" ||
                       e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode7") // update Page6-7
                    {
                        try
                        {
                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                            int returnvalueCalcYears = 1; //schon mal als fehlerhaft setzen
                            if (wizardRatrepService != null && dataSetWizard != null && dataSetWizard.Tables.Count > 4)
                            {
                                string msg = wizardRatrepService.CalcYears(dataSetWizard);
                                // Format of the CalcYears result: "|||text" shows the text, "||"
                                // followed by a number shows the message for codes 101, 122, 123
                                // or 124, and anything else of more than 3 characters is stored in
                                // column 22. Results of up to 3 characters count as an error.
                                if (!string.IsNullOrWhiteSpace(msg) && msg.Length > 3)
                                {
                                    // 0 means success, 1 means an error for which the generic
                                    // message has not been shown yet, 2 means an error whose
                                    // message was already shown.
                                    returnvalueCalcYears = 0; // nach unten offen
                                    if (string.CompareOrdinal(msg.Substring(0, 2), "||") == 0)
                                    {
                                        if (msg[2] == '|')
                                        {
                                            returnvalueCalcYears = 2;
                                            string[] textArray = new string[] { msg.Substring(3) };
                                            EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00125", textArray);
                                        }
                                        else if (int.TryParse(msg.Substring(2), out int retval))
                                        {
                                            returnvalueCalcYears = 2;
                                            switch (retval)
                                            {
                                                case 101:
                                                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00101");
                                                    break;
                                                case 122:
                                                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00122");
                                                    break;
                                                case 123:
                                                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00123");
                                                    break;
                                                case 124:
                                                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00124");
                                                    break;
                                                default:
                                                    returnvalueCalcYears = 1;
                                                    break; ;
                                            }
                                        }
                                        else
                                        {
                                            returnvalueCalcYears = 1;
                                        }
                                    }
                                    else
                                    {
                                        DataTable actVartable = dataSetWizard.Tables[2];
                                        if (actVartable != null && actVartable.Columns.Count > 22 && actVartable.Rows.Count > 0)
                                        {
                                            actVartable.Rows[0][22] = msg;
                                        }
                                        else
                                        {
                                            returnvalueCalcYears = 1;
                                        }
                                    }
                                }
                                // Moving straight on to step 7 with XML errors enables step 6 and
                                // jumps there instead.
                                if (returnvalueCalcYears == 0 && e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode7")
                                {
                                    if (wizardRatrepService.CheckXmlOnError() != 0)
                                    {
                                        EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00099");
                                        UpdateNode5(true);
                                        wizardWorkItem.SelectStep(page6Node);
                                        e.Cancel = true;
                                    }
                                }
                            }

                            if (returnvalueCalcYears > 0)
                            {
                                if (returnvalueCalcYears == 1)
                                {
                                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100");
                                }
                                e.Cancel = true;
                            }
                        }
                        finally
                        {
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                        }
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode6":  // RatRepPage6WorkItem
                    // Going back to step 5 is always allowed. Any other target requires XML
                    // without errors, and a missing service blocks the move.
                    if (e.NodeToSelect.Key != "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode5") // update Page5 // sonst hat die Maschi 5 immer recht
                    {
                        if (wizardRatrepService != null)
                        {
                            if (wizardRatrepService.CheckXmlOnError() != 0)
                            {
                                EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00099");
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode7":  // RatRepPage7WorkItem
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode8") // update Page8
                    {
                        if (page7WorkItem.Validate())
                        {
                            WizardUploadAtPage7();
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode8":  // RatRepPage8WorkItem
                    // Any move away from step 8 requires the browser check. An exception shows the
                    // generic message instead of the specific one.
                    if (e.NodeToSelect.Key != "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode8")
                    {
                        int cancelvalue = 0;
                        try
                        {
                            if (!page8WorkItem.CheckBrowser())
                            {
                                cancelvalue = 1;
                                EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00108");
                            }
                        }
                        catch (Exception)
                        {
                            cancelvalue = 2;
                        }
                        if (cancelvalue == 2)
                        {
                            EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100");
                        }
                        if (cancelvalue > 0)
                        {
                            e.Cancel = true;
                        }
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode9":  // RatRepPage9WorkItem
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode10") // update nothing
                    {
                        if (page9WorkItem != null) // sonst hat die Maschi 10
                        {
                            // Page 9 result: 1 means forbidden file-name characters, 2 means the
                            // file already exists (going on needs confirmation), 0 means ok, and
                            // anything else blocks with the generic message.
                            switch (page9WorkItem.Validate(dataSetWizard))
                            {
                                case 1://runsatzzeichen
                                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00126", AnseBaseWorkItem.GetForbiddenCharsFilename());
                                    page9WorkItem.UpdateErrorProviderOnSmartPart(1);
                                    e.Cancel = true;
                                    break;
                                case 2://Zahlendatei existierte schon
                                    if (ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00128") != MessageResult.Yes)
                                    {
                                        e.Cancel = true;
                                    }
                                    break;
                                case 0: // alles green
                                    page9WorkItem.UpdateErrorProviderOnSmartPart(0);
                                    break;
                                default:
                                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100");
                                    e.Cancel = true;
                                    break;
                            }
                        }
                    }
                    break;
            }

            // The protocol is rebuilt every time step 10 is entered, so it reflects all changes
            // made on the earlier pages.
            if (!e.Cancel && e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepNode10")
            {
                UpdateProtocol(); // alles nochmal neu aufbauen
            }

            if (!e.Cancel)
            {
                actualPageKey = e.NodeToSelect.Key;
            }
        }

        /// <summary>
        /// Handles the HelpRequested event of the WizardService control.
        /// </summary>
        private void WizardServiceHelpRequested(object sender, WizardCancelSelectionEventArgs e)
        {

        }

        #endregion

        #region Conversations

        /// <summary>
        /// Updates the nodes.
        /// </summary>
        public void UpdateNodes()
        {
            InitNodes(false);
        }

        /// <summary>
        /// Updates the node4.
        /// </summary>
        public void UpdateNode4()
        {
            if (dataSetWizard != null && dataSetWizard.Tables.Count > 2)
            {
                DataTable tabvar = dataSetWizard.Tables[2];
                if (tabvar != null && tabvar.Columns.Count > 18 && tabvar.Rows.Count > 0)
                {
                    bool enabled = true;
                    int var18 = (int)tabvar.Rows[0][18];
                    // Column 11 equal to 1 disables steps 5 to 7 no matter what column 18 holds.
                    // Otherwise they are enabled only when column 18 is 1.
                    if ((int)tabvar.Rows[0][11] == 1) // richtungsunabhängig
                    {
                        enabled = false;
                    }
                    else if (var18 != 1)
                    {
                        enabled = false;
                    }
                    if (page5Node != null && page6Node != null && page7Node != null)
                    {
                        page5Node.State = enabled ? WizardNodeState.Enabled : WizardNodeState.Disabled;
                        page6Node.State = enabled ? WizardNodeState.Enabled : WizardNodeState.Disabled;
                        page7Node.State = enabled ? WizardNodeState.Enabled : WizardNodeState.Disabled;
                        if (page4Node != null)
                        {
                            wizardWorkItem.UpdateTree(page4Node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the default name ratingreport.
        /// </summary>
        /// <returns></returns>
        public string GetDefaultNameRatingreport()
        {
            if (wizardRatrepService != null)
            {
                return wizardRatrepService.GetDefaultnameRatingreport();
            }
            return "";
        }

        /// <summary>
        /// Updates the node5.
        /// </summary>
        /// <param name="active">if set to <c>true</c> [active].</param>
        public void UpdateNode5(bool active)
        {
            // Switches only step 6. The tree is refreshed from step 5, and only when both nodes
            // exist.
            if (page6Node != null)
            {
                page6Node.State = active ? WizardNodeState.Enabled : WizardNodeState.Disabled;
                if (page5Node != null)
                {
                    wizardWorkItem.UpdateTree(page5Node);
                }
            }
        }
        /// <summary>
        /// Called after data is fetched. It resets page4Firstcall so that the next move to page 4
        /// reloads the employee data.
        /// </summary>
        public void UpdateAfterDatenholen()
        {
            UpdatePage3Vars();
        }

        /// <summary>
        /// Returns 1 for Yes and 0 for any other answer.
        /// </summary>
        public int AskMessageShow(string msgid)
        {
            if (ResultMessageShow(msgid) != MessageResult.Yes)
            {
                return 0;
            }
            return 1;
        }

        #endregion

    }
}
