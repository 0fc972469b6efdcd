using Torderel.Framework.ActionModel;
using Torderel.Framework.Messages;
using Torderel.Framework.MicroParts.Wizard;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.Kernel.Interface;
using Torderel.Raltevan.SystemComponents.Cockpit.Interface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Drives a wizard of up to six pages over one shared DataSet, whose table order the page work
    /// items depend on: 0 and 2 hold variables, 1 balance sheets, 3 the employee rows.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointWizardWorkItem")]
    [ActionContext("WorkItem")]
    public class PpointWizardWorkItem : ZipHelperBaseWorkItem
    {
        #region members

        // zentrale Klasse für Wizard
        private IWizardWorkItem wizardWorkItem;
        // die 6 Wizardseiten
        private PpointPage1WorkItem page1WorkItem;
        private PpointPage2WorkItem page2WorkItem;
        private PpointPage3WorkItem page3WorkItem;
        private PpointPage4WorkItem page4WorkItem;
        private HgbPpointPage1WorkItem pageHgb1WorkItem;
        private WizardDummyWorkItem pageDummyWorkItem;

        // Wizard-Knoten für Seite 1
        private WizardNode page1Node;

        private IWizardPowerPointService wizardPowerPointService;
        private IAnseFileService anseFileService;

        // diese Variablen werden über die diversen Seiten gefüllt
        private DataSet dataSetWizard;
        private string ansetemppfad;
        // Kopie der Mitarbeitertabelle beim Start
        private DataTable dataTableEmployeeAtStartup;
        /// <summary>
        /// -1 until the first switch to page 4, 0 after UpdatePage3Vars, 1 once the employee years
        /// were filled from the database.
        /// </summary>
        private int page4Firstcall = -1;
        // für Start-Up Info Berichte prüfen, ob und in welcher Bilanzart der Report (evtl.) bereits existiert
        private List<string> listChoosedBilanzarten = new List<string>();
        private string ausgabepfad = "";

        #endregion

        [InjectionConstructor]
        public PpointWizardWorkItem([ServiceDependency] IWizardPowerPointService service,
                                    [ServiceDependency] IAnseFileService fileService)
        {
            // Referenz auf die Services holen
            this.wizardPowerPointService = service;
            this.anseFileService = fileService;
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing before the references are cleared keeps the wizard from calling back
            // into this disposed item.
            if (disposing && !this.IsDisposed)
            {
                if (this.wizardWorkItem != null)
                {
                    this.wizardWorkItem.HelpRequested -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceHelpRequested);
                    this.wizardWorkItem.StepSelected -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceStepSelected);
                    this.wizardWorkItem.WizardCanceled -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardCanceled);
                    this.wizardWorkItem.WizardFinished -= new EventHandler(this.WizardServiceWizardFinished);
                    this.wizardWorkItem.WizardFinishing -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardFinishing);
                }

                this.listChoosedBilanzarten.Clear();
                this.listChoosedBilanzarten = null;

                this.wizardPowerPointService = null;
                this.anseFileService = null;

                this.dataTableEmployeeAtStartup?.Clear();
                this.dataTableEmployeeAtStartup = null;

                if (this.dataSetWizard != null)
                {
                    this.dataSetWizard.Clear();
                    this.dataSetWizard = null;
                }

                this.page1Node = null;
                this.page1WorkItem = null;
                this.page2WorkItem = null;
                this.page3WorkItem = null;
                this.page4WorkItem = null;
                this.pageHgb1WorkItem = null;
                this.pageDummyWorkItem = null;
                this.wizardWorkItem = null;
            }

            base.Dispose(disposing);
        }

        // Shortcuts für Datenhaltung im Dateisystem
        private string AusgabePfad
        {
            // Resolved once and cached without the trailing backslash, so callers can append their
            // own separator.
            get
            {
                if (string.IsNullOrEmpty(ausgabepfad))
                {
                    string s = anseFileService.GetRaltevanPath(5);
                    ausgabepfad = s.TrimEnd('\\');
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
                    string s = anseFileService.GetRaltevanPath(3);
                    ansetemppfad = s.TrimEnd('\\');
                }
                return ansetemppfad;
            }
        }

        public bool HgbMidiasRadioChanged { get; set; }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            this.RunWizard();
        }

        protected override void OnTerminated()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "PpointWizardWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWizard()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "PpointWizardWorkItem: RunWizard");
            bool succeeded = false;
            // The return code of a previous run is read once and cleared at once, so it only
            // affects this start.
            string sReturnAnseWizard = State["Torderel.Raltevan.ApplicationComponents.Anse.PowerPointWizardReturnCode"] as string;
            State["Torderel.Raltevan.ApplicationComponents.Anse.PowerPointWizardReturnCode"] = "";

            this.wizardWorkItem = this.WorkItemManager.GetWorkItem<IWizardWorkItem>(this);
            if (this.wizardWorkItem != null)
            {
                // Wizard initialisieren
                succeeded = this.InitWizard();
                if (succeeded && this.wizardPowerPointService != null && this.anseFileService != null)
                {
                    succeeded = false;
                    // Clears earlier entries for this assistant before the directories and the
                    // browsing list are rebuilt.
                    this.anseFileService.DeleteAllEntries(Assistent.Assistent_Branchenbericht);
                    this.anseFileService.InitDirectories(Assistent.Assistent_Branchenbericht, 0);
                    IList<IAnseFileData> outputPowers = this.anseFileService.PrepareAssistentenBrowsing(Assistent.Assistent_Branchenbericht, true, 0);

                    // die Tabellen mit den Werten besorgen (bzw. anlegen)
                    wizardPowerPointService.InitValues();
                    var setWizard = this.wizardPowerPointService.GetValuesForWizardPages(outputPowers);
                    if (setWizard != null)
                    {
                        succeeded = true;
                        this.dataSetWizard = setWizard;
                        // Only a parseable, non-zero code is taken over, and only when table 2 has
                        // a first row and the column exists.
                        if (int.TryParse(sReturnAnseWizard, out int i) && i != 0 && this.dataSetWizard.Tables.Count > 2 && this.dataSetWizard.Tables[2].Rows.Count > 0
                                            && this.dataSetWizard.Tables[2].Columns.Count > (int)BranchenbrVariablen.Branchenbr_Var_BereichIdInstanz)
                        {
                            // Rückgabewert der Anse übernehmen, bei einem geänderten Bericht wird die Auswahl mit Dummy-Seite gesetzt
                            this.dataSetWizard.Tables[2].Rows[0][(int)BranchenbrVariablen.Branchenbr_Var_BereichIdInstanz] = i;
                            // A changed report starts with the filled dummy selection, so
                            // InitNodes inserts the Dummy1 node ahead of page 2.
                            if (i == (int)BranchenbrAuswahl.Branchenbr_Auswahl_Geaendert)
                            {
                                this.dataSetWizard.Tables[2].Rows[0][0] = (int)BranchenbrAuswahl.Branchenbr_Auswahl_Dummy_befuellt;
                            }
                        }

                        // Mitarbeiterdaten zum Start merken
                        this.dataTableEmployeeAtStartup = this.dataSetWizard.Tables[3].Copy();

                        // die Basis-Nodes der Page 1 um Folgenodes ergänzen
                        this.page1WorkItem = this.WorkItemManager.GetWorkItem<PpointPage1WorkItem>(this);
                        this.page1WorkItem.DataTableVariables = this.dataSetWizard.Tables[(int)BranchenbrVariablen.Branchenbr_Variablen_tablename];
                        this.page1WorkItem.Run();
                        this.page2WorkItem = this.WorkItemManager.GetWorkItem<PpointPage2WorkItem>(this);
                        this.page2WorkItem.DataTableVariables = this.dataSetWizard.Tables[0];
                        this.page2WorkItem.Run();
                        this.page3WorkItem = this.WorkItemManager.GetWorkItem<PpointPage3WorkItem>(this);
                        this.page3WorkItem.DataSetVariables = this.dataSetWizard;
                        this.page3WorkItem.Run();
                        this.page4WorkItem = this.WorkItemManager.GetWorkItem<PpointPage4WorkItem>(this);
                        this.page4WorkItem.DataSetVariables = this.dataSetWizard;
                        this.page4WorkItem.Run();
                        this.pageHgb1WorkItem = this.WorkItemManager.GetWorkItem<HgbPpointPage1WorkItem>(this);
                        // The HGB page gets no data set when the HGB table index is beyond the
                        // table count.
                        this.pageHgb1WorkItem.DataSetVariables = (this.dataSetWizard != null && this.dataSetWizard.Tables.Count > (int)BranchenbrDataSetTabellenEinstiege.Branchenbr_MidiasHgb_tablename)
                                                                 ? this.dataSetWizard : null;
                        this.pageHgb1WorkItem.Run();

                        this.pageDummyWorkItem = this.WorkItemManager.GetWorkItem<WizardDummyWorkItem>(this);
                        this.pageDummyWorkItem.Run();
                        // Seiten-Knoten hinzufügen
                        this.InitNodes(true);
                        AnseBaseWorkItem.SwitchWizardHelp(Services.Get<Torderel.Framework.PresentationModel.Help.IHelpManager>(), "anse200.htm");
                        this.wizardWorkItem.RunWizard();
                    }
                }
            }

            // Any failed step, including a null data set from the service, ends the work item
            // instead of showing an empty wizard.
            if (!succeeded)
            {
                // bei Problemen das WorkItem beenden
                this.Terminate();
            }
        }

        /// <summary>
        /// zentrales Objekt für Wizard initialisieren
        /// </summary>
        /// <returns>Evtl bei Fehler</returns>
        private bool InitWizard()
        {
            bool retVal = true;
            try
            {
                this.wizardWorkItem.Mode = WizardMode.ModalEnableHelp;
                this.wizardWorkItem.ShowEndPage = false;
                this.wizardWorkItem.ShowHelpButton = true;
                this.wizardWorkItem.ShowInTaskbar = false;
                this.wizardWorkItem.ShowStartPage = true;

                this.wizardWorkItem.UserButtonVisible = false;
                this.wizardWorkItem.UserButtonText = "";
                this.wizardWorkItem.UserButtonEnabled = false;

                // Kopfzeile setzen
                this.wizardWorkItem.Title = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointWizardCaption", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");

                this.wizardWorkItem.InfoTextHeight = 40;

                this.wizardWorkItem.HelpRequested += this.WizardServiceHelpRequested;
                this.wizardWorkItem.StepSelected += this.WizardServiceStepSelected;
                this.wizardWorkItem.WizardCanceled += this.WizardServiceWizardCanceled;
                this.wizardWorkItem.WizardFinished += this.WizardServiceWizardFinished;
                this.wizardWorkItem.WizardFinishing += this.WizardServiceWizardFinishing;
            }
            catch (Exception)
            {
                // hier nix machen
                retVal = false;
            }
            return retVal;
        }

        // Seiten-Knoten hinzufügen (nach den Nodewechseln wird InitNodes(false) gerufen -> WizardTreeView muss rebuilded werden nach Nodeänderung)
        private void InitNodes(bool isInitialize)
        {
            // Clears all nodes first; every call rebuilds the full list.
            this.wizardWorkItem.ClearNodes();
            // die Nodes von 1 - 4 sind standard, es folgen je nach Wahl noch bis zu 2 weitere danach folgt der Dummy für das Documenten-Fenster
            this.page1Node = this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode1",
                                                          GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeAuswahl", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                                          page1WorkItem.SmartPartPage, "egal", WizardNodeState.NE_NORMAL, null);
            // New report: page 1, years, more input, optionally HGB, then Dummy2. Existing report:
            // page 1, optional Dummy1, page 2, years and more input only when changed, then
            // Dummy2.
            int auswahlvalue = GetAuswahlValue();
            if (auswahlvalue == (int)BranchenbrAuswahl.Branchenbr_Auswahl_Neu)
            {
                this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode3",
                                             GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                             page3WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointInfoYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                             WizardNodeState.NE_NORMAL, null);
                this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode4",
                                             GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeMoreInput", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                             page4WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointInfoMoreInput", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                             WizardNodeState.NE_NORMAL, null);
                // bei positiver Prüfung Nachschaltung der HGB Midias1 Maske
                if (this.GetHgbMidiasValue() == (int)BranchenHgbMidiasRadio.BranchenHgbMidias_EinzelGeWerBe)
                {
                    // Only in the new-report branch; an existing report never shows the HGB page.
                    this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HgbPpointNode1",
                        GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.HgbPpointNodeFirstInput", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                        pageHgb1WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.HgbPpointInfoFirstInput", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                        WizardNodeState.NE_NORMAL, null);
                }
            }
            else
            {
                if (auswahlvalue == (int)BranchenbrAuswahl.Branchenbr_Auswahl_Dummy_befuellt)
                {
                    // einen Dummy einfügen
                    this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode1",
                        "Dummy1", this.pageDummyWorkItem.SmartPartPage, "Dummy1",
                        WizardNodeState.NE_BACK, null);
                }

                this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode2",
                                             GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeExistingReport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                             this.page2WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointInfoExistingReport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                             WizardNodeState.NE_NORMAL, null);

                // bei Branchenbr_Auswahl_Geaendert einblenden
                if (auswahlvalue == (int)BranchenbrAuswahl.Branchenbr_Auswahl_Geaendert)
                {
                    this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode3",
                                                 GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                                 page3WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointInfoYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                                 WizardNodeState.NE_NORMAL, null);
                    this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode4",
                                                 GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeMoreInput", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                                 page4WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PpointInfoMoreInput", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                                 WizardNodeState.NE_NORMAL, null);
                }
            }
            // einen Dummy einfügen
            this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode2",
                                         "Dummy2", this.pageDummyWorkItem.SmartPartPage, "Dummy2",
                                         WizardNodeState.NE_BACK, null);

            // On first build the wizard has not run yet; a rebuild needs the tree redrawn from
            // page 1.
            if (!isInitialize)
            {
                this.wizardWorkItem.UpdateTree(this.page1Node);
            }
        }

        // zurücksetzen letzter Report
        private void UpdatePage3Vars()
        {
            // Needs at least two tables; resetting page4Firstcall to 0 makes the next step to page
            // 4 reload the employee data.
            if (dataSetWizard != null && dataSetWizard.Tables.Count >= 2)
            {
                wizardPowerPointService.UpdatePeriods(dataSetWizard);
                page4Firstcall = 0;
            }
        }

        // berechnet den Status-Check-Wert der Bilanzarten
        private static int GetBilanzartFromStatus(int status)
        {
            switch (status)
            {
                // Status 1: E-Bilanz
                case 1:
                    return 2;

                // Status 11: IFRS
                case 11:
                    return 4;

                // Status 21: HGB
                case 21:
                    return 8;

                default:
                    return 0;
            }
        }

        // füllt die Jahresspalte in der Mitarbeitertabelle - wird beim Wechsel zu Node4 aufgerufen
        private void FillMitarbeiterJahre()
        {
            // Writes into the five employee rows in place; nothing changes unless table 3 has
            // exactly five rows and the other tables have their columns and a first row.
            if (dataSetWizard != null && dataSetWizard.Tables.Count > 3)
            {
                DataTable tab_ma = dataSetWizard.Tables[3];
                DataTable tab_bil = dataSetWizard.Tables[1];
                DataTable tab_var = dataSetWizard.Tables[2];
                if (tab_ma != null && tab_ma.Columns.Count > 4 && tab_ma.Rows.Count == 5 && tab_bil != null
                                            && tab_bil.Columns.Count > 3 && tab_bil.Rows.Count > 0 && tab_var != null
                                            && tab_var.Columns.Count > (int)BranchenbrVariablen.Branchenbr_Var_Mitarbeiter_checkbox_auswahl && tab_var.Rows.Count > 0)
                {
                    int iausgewaehlt = (int)tab_var.Rows[0][(int)BranchenbrVariablen.Branchenbr_Var_Mitarbeiter_checkbox_auswahl];
                    int ediorgid = (int)tab_var.Rows[0][(int)BranchenbrVariablen.Branchenbr_Var_BereichIdMandId];
                    int pMaechtigkeit = (int)tab_var.Rows[0][(int)BranchenbrVariablen.Branchenbr_Var_HgbMidiasRepNoRadio];

                    //Ermittlung der Bilanzen zum Bereichsmandanten
                    Int32 arrayFilter = 0;

                    foreach (DataRow row in tab_bil.Rows)
                    {
                        if ((int)row[(int)BranchenbrBilanzen.Branchenbr_Bil_EdiOrgID] == ediorgid)
                        {//Status in Selected Columns integrieren
                            int tempstatus_bil = (int)row[(int)BranchenbrBilanzen.Branchenbr_Bil_Status];

                            //Berechnung der Bilanzart anhand der Statusmaske (int32)
                            Int32 iBilanzart = GetBilanzartFromStatus(tempstatus_bil / 100);
                            arrayFilter = arrayFilter | iBilanzart;
                        }
                    }

                    //Jahre mit zugehöriger Bilanz hinzufügen
                    int ianzahlJahre = 0;
                    int maxjahre = 0; // bis zu 5 Jahre
                    for (int i = 0; i < tab_bil.Rows.Count; i++)
                    {
                        DataRow drow = tab_bil.Rows[i];
                        if (drow != null)
                        {
                            int tempstatus_bil = (int)drow[(int)BranchenbrBilanzen.Branchenbr_Bil_Status];
                            // As above, status / 100 is mapped; a status that maps to 0 always
                            // passes the mask test below, since 0 & filter is 0.
                            int temp = GetBilanzartFromStatus(tempstatus_bil / 100);
                            //Jahre einfügen die als Bilanz im Bereich und Bilanzart vorliegen
                            if ((int)drow[(int)BranchenbrBilanzen.Branchenbr_Bil_EdiOrgID] == ediorgid && ((temp & arrayFilter) == temp))
                            {
                                // Every matching year is counted, but only the first max_tablesize
                                // are written to rows.
                                ianzahlJahre++;
                                if (maxjahre < (int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_max_tablesize)
                                {
                                    tab_ma.Rows[maxjahre][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Jahr] = (int)drow[(int)BranchenbrBilanzen.Branchenbr_Bil_Jahr];
                                    tab_ma.Rows[maxjahre][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Monate] = (int)drow[(int)BranchenbrBilanzen.Branchenbr_Bil_Monate];
                                    tab_ma.Rows[maxjahre][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_status] = (int)drow[(int)BranchenbrBilanzen.Branchenbr_Bil_Status];
                                    maxjahre++;
                                }
                            }
                        }
                    }

                    // korrekte Ankreuzung im letzten Grid
                    if (iausgewaehlt < 0 || iausgewaehlt >= (ianzahlJahre - 1)) // Auswahl außerhalb des letzten gefundenen Bereichs
                    {
                        iausgewaehlt = ianzahlJahre - 2 >= 0 ? ianzahlJahre - 2 : 0;
                    }
                    else
                    {
                        iausgewaehlt++;
                    }

                    // With EinzelGeWerBe all found years are used, otherwise one fewer; 4 years
                    // give 4 or 3 rows.
                    int maxanzahlbilanzen = pMaechtigkeit == (int)BranchenHgbMidiasRadio.BranchenHgbMidias_EinzelGeWerBe ? ianzahlJahre : ianzahlJahre - 1;
                    for (int i = 0; i < (int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_max_tablesize; i++)
                    {
                        if (i < maxanzahlbilanzen) // auszufüllende Zeilen in Mitarbeitertabelle
                        {
                            if (iausgewaehlt >= i)
                            {
                                tab_ma.Rows[i][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_checkbox] = (int)Checkradios.Checkbox_gechecked;
                            }
                            else
                            {
                                tab_ma.Rows[i][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_checkbox] = (int)Checkradios.Checkbox_nichtchecked;
                            }
                        }
                        else // den Rest löschen
                        {
                            // Rows beyond the used count are reset to zero and unchecked so no
                            // values from an earlier selection remain.
                            tab_ma.Rows[i][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Jahr] = 0;
                            tab_ma.Rows[i][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Monate] = 0;
                            tab_ma.Rows[i][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_status] = 0;
                            tab_ma.Rows[i][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_mitarbeiter_sveuerpfl] = decimal.Zero;
                            tab_ma.Rows[i][(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_checkbox] = (int)Checkradios.Checkbox_nichtchecked;
                        }
                    }
                }
            }
        }

        // gibt den Auswahl-Wert in dataSetWizard DataTable 2 Row 0
        private int GetAuswahlValue()
        {
            if (this.dataSetWizard != null && this.dataSetWizard.Tables.Count > 2)
            {
                DataTable tabVariablenWizard = this.dataSetWizard.Tables[2];
                if (tabVariablenWizard != null && tabVariablenWizard.Columns.Count > 1 && tabVariablenWizard.Rows.Count > 0)
                {
                    // Column 0 of the first row holds the selection; missing data counts as a new
                    // report.
                    return (int)tabVariablenWizard.Rows[0][0];
                }
            }
            return (int)BranchenbrAuswahl.Branchenbr_Auswahl_Neu;
        }

        // gibt den MIDIAS HGB Radio-Wert in dataSetWizard DataTable 2 Row 0
        private int GetHgbMidiasValue()
        {
            if (this.dataSetWizard != null && this.dataSetWizard.Tables.Count > 2)
            {
                DataTable tabVariablenWizard = this.dataSetWizard.Tables[2];
                if (tabVariablenWizard != null && tabVariablenWizard.Columns.Count > (int)BranchenbrVariablen.Branchenbr_Var_HgbMidiasRepNoRadio && tabVariablenWizard.Rows.Count > 0)
                {
                    return (int)tabVariablenWizard.Rows[0][(int)BranchenbrVariablen.Branchenbr_Var_HgbMidiasRepNoRadio];
                }
            }
            // Fallback when the value is unavailable; it never equals EinzelGeWerBe unless the
            // enum values coincide.
            return (int)BranchenbrAuswahl.Branchenbr_Auswahl_Neu;
        }

        /// <summary>
        /// Not a pure check: returns true only the first time a balance-sheet type is seen and
        /// records it. Empty or missing data also gives true, an empty type gives false.
        /// </summary>
        private bool IsNewBereich()
        {
            if (dataSetWizard == null || dataSetWizard.Tables.Count < 3)
            {
                return true;
            }

            DataTable tabVariablenWizard = dataSetWizard.Tables[(int)BranchenbrVariablen.Branchenbr_Variablen_tablename];
            DataTable tabBilanzenWizard = dataSetWizard.Tables[1];
            if (tabVariablenWizard == null || tabVariablenWizard.Rows.Count == 0 ||
                tabBilanzenWizard == null || tabBilanzenWizard.Rows.Count == 0)
            {
                return true;
            }

            int ediorgid = (int)tabVariablenWizard.Rows[0][(int)BranchenbrVariablen.Branchenbr_Var_BereichIdMandId]; // Id_in_Bereich
            string bilanzart = "";
            // Only the first balance sheet of the mandant decides the type.
            foreach (DataRow row in tabBilanzenWizard.Rows)
            {
                if ((int)row[(int)BranchenbrBilanzen.Branchenbr_Bil_EdiOrgID] == ediorgid)
                {
                    bilanzart = row[(int)BranchenbrBilanzen.Branchenbr_Bil_Bilanzart] as string;
                    break;
                }
            }

            // sucht mit case-insensitiver Prüfung, ob schon eine Bilanzart dieser Art verarbeitet worden ist
            if (!string.IsNullOrEmpty(bilanzart))
            {
                foreach (string bart in this.listChoosedBilanzarten)
                {
                    if (string.Compare(bart, bilanzart, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return false;
                    }
                }
                this.listChoosedBilanzarten.Add(bilanzart);
                return true;
            }
            return false;
        }

        // kopiert die Daten der Rows im vierten DataTable in die dataTableEmployeeAtStartup
        private void RefreshStartUpMitarbeiter()
        {
            // Copies values without replacing the snapshot table, so its structure stays as cloned
            // at start.
            DataTable tab3 = dataSetWizard.Tables[(int)BranchenbrDataSetTabellenEinstiege.Branchenbr_Mitarbeiter_tablename];
            // nur bei identischer Struktur kopieren
            if (tab3.Rows.Count == dataTableEmployeeAtStartup.Rows.Count && tab3.Columns.Count == dataTableEmployeeAtStartup.Columns.Count)
            {
                int rows = tab3.Rows.Count;
                int cols = tab3.Columns.Count;
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < cols; j++)
                    {
                        // A cell of another type throws InvalidCastException here rather than
                        // copying wrong data.
                        if (j == (int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_mitarbeiter_sveuerpfl)
                        {
                            // hier lieber die Exception in Kauf nehmen, ist aber System-Fehler
                            dataTableEmployeeAtStartup.Rows[i][j] = (decimal)tab3.Rows[i][j];
                        }
                        else
                        {
                            // hier lieber die Exception in Kauf nehmen, ist aber System-Fehler
                            dataTableEmployeeAtStartup.Rows[i][j] = (int)tab3.Rows[i][j];
                        }
                    }
                }
            }
        }

        // beim Abbrechen wird geprüft, ob sich relevante Daten geändert haben
        private bool CheckRelevantDataChanged()
        {
            // No snapshot or too few tables counts as unchanged, so cancel then asks nothing more.
            if (dataSetWizard == null || dataSetWizard.Tables.Count < (int)BranchenbrDataSetTabellenEinstiege.Branchenbr_Mitarbeiter_tablename || dataTableEmployeeAtStartup == null || dataTableEmployeeAtStartup.Rows.Count <= 0)
            {
                return false;
            }

            DataTable tabMa = dataSetWizard.Tables[(int)BranchenbrDataSetTabellenEinstiege.Branchenbr_Mitarbeiter_tablename];
            if (tabMa.Rows.Count != dataTableEmployeeAtStartup.Rows.Count)
            {
                return true;
            }

            int rows = tabMa.Rows.Count;
            for (int i = 0; i < rows; i++)
            {
                DataRow row1 = tabMa.Rows[i];
                DataRow row2 = dataTableEmployeeAtStartup.Rows[i];
                // Only year, months, status and staff count are compared; the checkbox column is
                // not.
                if (((int)row1[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Jahr] != (int)row2[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Jahr]) ||
                    ((int)row1[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Monate] != (int)row2[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_Monate]) ||
                    ((int)row1[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_status] != (int)row2[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_status]) ||
                    ((decimal)row1[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_mitarbeiter_sveuerpfl] != (decimal)row2[(int)BranchenbrMitarbeiter.Branchenbr_Mitarbeiter_mitarbeiter_sveuerpfl])
                   )
                {
                    return true;
                }
            }
            return false;
        }

        // Prüfung, ob MIDIAS HGB Radio "EinzelGeWerBe (ja)" eingestellt und die Vorlage existiert -> Pfad zurückgeben
        private int IsHgbAndGetVorlage(out string vorlagenName)
        {
            // Returns -1 for missing data or a missing HGB template, 0 for the normal path, 1 when
            // the template file exists in the user's documents folder.
            int retVal = -1;
            vorlagenName = "";
            if (dataSetWizard != null && dataSetWizard.Tables.Count > (int)BranchenbrDataSetTabellenEinstiege.Branchenbr_MidiasHgb_tablename)
            {
                DataTable tabVariablenWizard = dataSetWizard.Tables[(int)BranchenbrVariablen.Branchenbr_Variablen_tablename];
                if (tabVariablenWizard != null && tabVariablenWizard.Rows.Count > 0)
                {
                    retVal = 0; // der normale Fall kann weiter behandelt werden
                    if ((int)tabVariablenWizard.Rows[0][(int)BranchenbrVariablen.Branchenbr_Var_HgbMidiasRepNoRadio] == (int)BranchenHgbMidiasRadio.BranchenHgbMidias_EinzelGeWerBe)
                    {
                        retVal = -1;
                        tabVariablenWizard = dataSetWizard.Tables[(int)BranchenbrDataSetTabellenEinstiege.Branchenbr_MidiasHgb_tablename];
                        if (tabVariablenWizard != null && tabVariablenWizard.Rows.Count > 0)
                        {
                            string templatename = tabVariablenWizard.Rows[0][(int)DbTableHgbMidiasAttributes.DbTableHgbMidiasAttributes_InterneObjektId] as string;
                            string pfad = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            if (!string.IsNullOrEmpty(templatename) && !string.IsNullOrEmpty(pfad))
                            {
                                vorlagenName = Path.Combine(pfad, templatename + ".pptx");
                                if (File.Exists(vorlagenName))
                                {
                                    retVal = 1; // die HGB-PowerPoint existiert -> einfach nutzen
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        // zB weil keine Eingaben gemacht worden sind bei Seite 4
        private void WizardServiceWizardFinishing(object sender, WizardCancelSelectionEventArgs e)
        {
            if (e == null || e.CurrentNode == null)
            {
                return;
            }
            // Only pages 2, 4 and HGB are validated on finish; finishing from any other node is
            // never blocked here.
            if (e.CurrentNode.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode2")
            {
                e.Cancel = !page2WorkItem.Validate();
                return;
            }

            if (e.CurrentNode.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode4")
            {
                e.Cancel = !page4WorkItem.Validate();
                return;
            }
            if (e.CurrentNode.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HgbPpointNode1")
            {
                e.Cancel = !pageHgb1WorkItem.Validate();
            }
        }

        // beim letzten Weiter den Wizard beenden: DataSet füllen
        private void WizardServiceWizardFinished(object sender, EventArgs e)
        {
            string templatname;
            int resAnswer = IsHgbAndGetVorlage(out templatname);
            // Writes the code "1;-1" and skips building the presentation.
            if (resAnswer == -1)
            {
                State["Torderel.Raltevan.ApplicationComponents.Anse.PowerPointWizardReturnCode"] = "1;-1";
                return;
            }

            if (resAnswer == 1)
            {
                State["Torderel.Raltevan.ApplicationComponents.Anse.PowerPointWizardReturnCode"] = "";
                // The existing template is opened with its associated program and the return code
                // is left empty.
                try
                {
                    System.Diagnostics.Process.Start(@templatname);
                }
                catch (Exception ex)
                {
                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00166", new object[] { ex.Message });
                }
                return;
            }

            // Werte der Seiten übernehmen und die Ergebnisdateien bereitstellen
            string returnstring = "";
            string logFilename;
            // Passing false stores the page values; a null or empty log file name yields "1;-1".
            if (this.wizardPowerPointService != null && this.wizardPowerPointService.SetValuesFromWizardPages(dataSetWizard, false, out logFilename) && this.anseFileService != null)
            {
                if (!string.IsNullOrEmpty(logFilename)) // Dateien wurden aus der Datenbank geholt
                {
                    IList<IAnseFileData> temp_output = anseFileService.ReadFromDb(Assistent.Assistent_Branchenbericht, logFilename, OfficeFileKennung.Assistent_OfficeFileKennung_OfficeEingabevariante, Bilanzart_Status_ID.BilanzartInvalidID);
                    if (temp_output != null && temp_output.Count > 0)
                    {
                        // Return value is "OfficeVariante;Referenzposition" of the first file
                        // read.
                        returnstring = temp_output[0].OfficeVariante + ";" + temp_output[0].Referenzposition;

                        foreach (IAnseFileData entry in temp_output)
                        { // zip-Dateien in den Ordner Praesentationen entpacken
                            if (string.Compare(Path.GetExtension(entry.Dateiname), ".zip", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                IList<string> zipentries = new List<string>();
                                if (UnzipTheFiles(entry.Dateiname, Path.Combine(this.AusgabePfad, "Praesentationen" + "\\"), zipentries))
                                {
                                    // Aufruf der Funktion zur Erzeugung der PDF-Dokumente - nur geänderter Report und KEIN MS-Powerpoint
                                    if (temp_output[0].OfficeVariante == (int)OfficeSystemVariante.OfficeSystemVariante_OpenXML && this.GetAuswahlValue() == (int)BranchenbrAuswahl.Branchenbr_Auswahl_Geaendert)
                                    {
                                        // Konvertierung in PDF-Format
                                        foreach (string entryNo in zipentries)
                                        {
                                            // Entries ending in X, in any case, are not converted.
                                            if (!entryNo.EndsWith("X", true, CultureInfo.CurrentCulture))
                                            {
                                                // OpenXML-Files
                                                string fileExt = Path.GetExtension(entryNo);
                                                bool isPPT = !string.IsNullOrEmpty(fileExt) && string.Compare(fileExt, ".ppt", StringComparison.OrdinalIgnoreCase) == 0;
                                                string[] inpfiles = { Path.Combine(this.AusgabePfad, "Praesentationen" + "\\", entryNo) };
                                                string result_fatalMsg = "";

                                                var res_open2pdf = AnseBaseWorkItem.DoOfficeConversion(inpfiles, AnseTempPfad, false, ref result_fatalMsg, isPPT);
                                                switch (res_open2pdf)
                                                {
                                                    // Only a successful conversion reaches the delete
                                                    // below; a failed main PDF is skipped and keeps the
                                                    // return string, any other error clears it and shows
                                                    // a message.
                                                    case (int)OfficeConverterReturnCode.Okay:
                                                        // hier werden PDF-Dokumente erzeugt, die im Verzeichnis der Temp-Dateien bereit liegen
                                                        break;
                                                    case (int)OfficeConverterReturnCode.Err_MainPDFFileCreation:
                                                        continue;
                                                    default:
                                                        returnstring = "";
                                                        this.OfficeConverterErrorMsg(res_open2pdf, result_fatalMsg);
                                                        continue;
                                                }
                                                // entferne die erzeugten Einzelbericht-Dateien aus dem Datenspeicher, um Luft schaffen zu können
                                                anseFileService.DeleteSingleEntry(Path.Combine(this.AusgabePfad, "Praesentationen" + "\\", entryNo));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    returnstring = "1;-1";
                }
            }

            // kann auch leer sein
            State["Torderel.Raltevan.ApplicationComponents.Anse.PowerPointWizardReturnCode"] = returnstring;
        }

        // Abbrechen
        private void WizardServiceWizardCanceled(object sender, WizardCancelSelectionEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // Answering no keeps the wizard open.
            if (ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00076", null) == MessageResult.Yes)
            {
                if (this.CheckRelevantDataChanged())
                {
                    if (ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00098", null) == MessageResult.Yes)
                    {
                        // Passing true saves the changed employee data before the entries are
                        // deleted.
                        wizardPowerPointService?.SetValuesFromWizardPages(dataSetWizard, true, out string res);
                    }
                }
                // Serivce-Aufruf - löscht bestehendes zum Bereich eingestelltes Zeugs
                this.anseFileService?.DeleteAllEntries(Assistent.Assistent_Branchenbericht);
                // Serivce-Aufruf - eingegebene Werte initialisieren
                this.wizardPowerPointService?.SetCancelValueForWizardPages();
            }
            else
            {
                e.Cancel = true;
            }
        }

        // Weiter (nicht Fertigstellen)
        private void WizardServiceStepSelected(object sender, WizardCancelSelectionEventArgs e)
        {
            if (e == null || e.CurrentNode == null)
            {
                return;
            }

            switch (e.CurrentNode.Key)
            {
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode1":
                    // Only forward steps to page 2 or 3 are validated; going back is never
                    // blocked.
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode3" ||
                        e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode2")
                    {
                        e.Cancel = !page1WorkItem.Validate();

                        // wenn die HGB Midias Radio-Wahl verändert wurde: Perioden umschalten
                        if (GetAuswahlValue() == (int)BranchenbrAuswahl.Branchenbr_Auswahl_Neu && HgbMidiasRadioChanged && wizardPowerPointService != null)
                        {
                            wizardPowerPointService.SwitchHgbMidiasPeriods(dataSetWizard);
                            HgbMidiasRadioChanged = false;
                        }
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode2":
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode3")
                    {
                        e.Cancel = !page2WorkItem.Validate();
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode3":
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode4")
                    {
                        e.Cancel = !page3WorkItem.Validate();
                        if (e.Cancel == false)
                        {
                            // When page4Firstcall is below 1 the condition short-circuits, so
                            // IsNewBereich is called inside to record the current type; later it
                            // reloads only for a type not seen before.
                            if (this.page4Firstcall < 1 || IsNewBereich())
                            {
                                if (this.page4Firstcall < 1)
                                {
                                    IsNewBereich();
                                }
                                // Years must be filled before the database load, and the snapshot
                                // is refreshed after it so that cancel compares against the loaded
                                // values.
                                this.FillMitarbeiterJahre();

                                // Refresh Datagrid
                                if (this.wizardPowerPointService != null && this.dataSetWizard != null && this.dataSetWizard.Tables.Count > (int)BranchenbrDataSetTabellenEinstiege.Branchenbr_Mitarbeiter_tablename)
                                {
                                    this.wizardPowerPointService.GetEmployeesFromDatenbank(this.dataSetWizard);
                                }
                                this.page4Firstcall = 1;
                                // hole die letzten relevanten Mitarbeiterdaten
                                this.RefreshStartUpMitarbeiter();
                            }
                            else
                            {
                                this.FillMitarbeiterJahre();
                            }
                        }
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointNode4":
                    // The RefSys texts are written only when stepping from page 4 to the HGB page.
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HgbPpointNode1")
                    {
                        // die Daten der RefSys-Masken als PowerPoint-Info-Texte in die dataSetWizard schreiben
                        IAnseRefSysCalcService services = Services.Get<IAnseRefSysCalcService>();
                        if (services != null)
                        {
                            wizardPowerPointService?.WriteRefSysInfosForHgbPresentation(services, dataSetWizard);
                        }
                    }
                    break;
                default:
                    // nix tun
                    break;
            }
        }

        // nix zu tun
        private void WizardServiceHelpRequested(object sender, WizardCancelSelectionEventArgs e)
        {
        }

        /// <summary>
        /// Seiten-Knoten neu aufbauen
        /// </summary>
        public void UpdateNodes()
        {
            // Called after the selection on a page changes the node list.
            this.InitNodes(false);
        }

        /// <summary>
        /// zurücksetzen letzter Report
        /// </summary>
        public void UpdateAfterDatenholen()
        {
            // Forces the employee data to reload on the next step to page 4.
            this.UpdatePage3Vars();
        }

        // wird nicht verwendet
        public void StartePowerPoint(string filename)
        {
        }

        // currently not called
        private string FreeComReleases(object o)
        {
            string retmsg = "";
            try
            {
                // Releases until the reference count reaches zero; an exception message is
                // returned instead of thrown.
                while (Marshal.ReleaseComObject(o) > 0)
                {
                }
            }
            catch (Exception ex)
            {
                retmsg = ((string.IsNullOrEmpty(ex.Message)) ? "" : ex.Message);
            }
            finally
            {
                o = null;
            }
            return retmsg;
        }
    }
}
