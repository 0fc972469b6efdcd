using System.Collections.Generic;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Messages;
using Torderel.Framework.MicroParts.Wizard;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using System;
using System.IO;
using System.Data;
using System.Text;
using Torderel.Framework.PresentationModel.Help;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Arbeitseinheit für den Assistenten 'Workitem'
    /// </summary>
    /// <remarks>
    /// Stellt auf Basis des Frameworks den Assistenten bereit.
    /// Mittels der bereitgestellten Business-Komponenten des Anwendungsrumpfs
    /// wird der Shell-Bereichsassistent realisiert und mittels der Business-Komponenten
    /// zur Parametrierung der parametereingabe Einstellungen durch Onlinekonfiguration vorbelegt
    /// </remarks>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightWizardWorkItem")]
    [ActionContext("WorkItem")]
    public class DrsLightWizardWorkItem : ZipHelperBaseWorkItem
    {
        /// <summary>
        /// All three pages get the same table, Tables[0], so a change made on one page is seen by
        /// the others and by SetValuesFromWizardPages.
        /// </summary>
        private IWizardWorkItem wizardWorkItem;
        private DrsLightPage1WorkItem page1WorkItem;
        private DrsLightPage2WorkItem page2WorkItem;
        private DrsLightPage3WorkItem page3WorkItem;
        private WizardDummyWorkItem pageDummyWorkItem;
        private DataSet dataSetWizard = null;
        private IAnseFileService anseFileService = null;
        private IWizardStarkSchwachService wizardStarkSchwachService = null;
        private string ausgabepfad = "";
        private int actzmsdid;
        private int actFallnummer;
        /// <summary>
        /// -1 means the viewpoint has not been set yet. SetzeSichtweise sets it once, when the user
        /// leaves the second node.
        /// </summary>
        private int actSichtweise = -1;
        private IList<int> listStartParams;
        private string AusgabePfad
        {
            get
            {
                // The path is fetched lazily and cached. The trailing backslash is trimmed so that
                // Path.Combine joins cleanly. This needs anseFileService, so it must not be read
                // after Dispose.
                if (String.IsNullOrEmpty(ausgabepfad))
                {
                    string dummy = anseFileService.GetRaltevanPath(5);
                    ausgabepfad = dummy.TrimEnd('\\');
                }
                return ausgabepfad;
            }
        }


        #region Konstruktor, Eigenschaften

        /// <summary>
        /// Konstruktor für Dependency Injection
        /// </summary>
        [InjectionConstructor]
        public DrsLightWizardWorkItem([ServiceDependency] IWizardStarkSchwachService starkSchwachService, [ServiceDependency] IAnseFileService fileService)
        {
            anseFileService = fileService;
            wizardStarkSchwachService = starkSchwachService;
        }

        /// <summary>
        /// Objekte dispose, muss im Anschluss base.Dispose() aufgerufen werden
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Hierher können ausschließlich Klassenvariablen dispose-d werden und NICHT 
            // Objekte die vom Framework z.B. mittels WorkItem.Services bereitgestellt werden.
            // Diese hier dispose-d werden dürfen z.B. dürfen ausschließlich Klassenobjekte, die 
            // im Workitem mitttels new(...)-Operator erzeugt werden!

            if (disposing && !IsDisposed)
            {
                // Handlers are removed before the references are dropped, so the wizard work item
                // no longer keeps this instance alive and cannot call into it after disposal.
                if (wizardWorkItem != null)
                {
                    wizardWorkItem.HelpRequested -= WizardServiceHelpRequested;
                    wizardWorkItem.StepSelected -= WizardServiceStepSelected;
                    wizardWorkItem.WizardCanceled -= WizardServiceWizardCanceled;
                    wizardWorkItem.WizardFinished -= WizardServiceWizardFinished;
                    wizardWorkItem.WizardFinishing -= WizardServiceWizardFinishing;
                }
                anseFileService = null;
                wizardStarkSchwachService = null;
                page1WorkItem = null;
                page2WorkItem = null;
                page3WorkItem = null;
                pageDummyWorkItem = null;
                wizardWorkItem = null;
                if (dataSetWizard != null)
                {
                    dataSetWizard.Clear();
                    dataSetWizard = null;
                }
            }

            // Muss im Anschluss an die Free-Logik aufgerufen werden
            base.Dispose(disposing);
        }
        #endregion

        #region Kernel-Lifecycle-Methoden
        /// <summary>
        /// Es wurde die Methode RunStart aufgerufen
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizard();
        }

        /// <summary>
        /// Workitem ist am Ende der Lebenszeit angekommen
        /// </summary>
        protected override void OnTerminated()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DrsLightWizardWorkItem: OnTerminated");
            base.OnTerminated();
        }

        #endregion

        /// <summary>
        /// Assistenten-Funktionalität starten, dazu zuerst etwaige Parameter aus State lesen
        /// </summary>
        private void RunWizard()
        {
            Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DrsLightWizardWorkItem: RunWizard");
            bool bValuesOk = false;

            // Start-Parameter aus State holen/überprüfen/vorbereiten
            listStartParams = State["Torderel.Raltevan.ApplicationComponents.Anse.StarkSchwachWizardReturnCode"] as IList<int>;
            // The State list is used in both directions. It arrives as [zmsdid, Fallnummer] and is
            // replaced in place by one result code: 0 while running, 1 when finished and
            // validated, 2 when cancelled. The caller keeps the same list instance.
            if (listStartParams != null && listStartParams.Count == 2)
            {
                actzmsdid = listStartParams[0];
                actFallnummer = listStartParams[1];
                listStartParams.Clear();
                listStartParams.Add(0);
            }

            wizardWorkItem = (IWizardWorkItem)this.WorkItemManager.GetWorkItem<IWizardWorkItem>(this);
            // When the list is missing or malformed, both ids stay 0, so the wizard does not start
            // and the work item terminates.
            if (wizardWorkItem != null && actFallnummer > 0 && actzmsdid > 0)
            {
                // Assistenten-Parameter setzen
                bValuesOk = InitWizard();

                if (bValuesOk && anseFileService != null && wizardStarkSchwachService != null)
                {
                    // From here on success depends on getting wizard values; if InitWizard
                    // succeeded but the data is empty, the work item still terminates.
                    bValuesOk = false;

                    // Vorhandene Dateien löschen, für die ausgewählte Bilanz
                    anseFileService.DeleteAllEntries(Assistent.DRSLight, actFallnummer);

                    // Vorher muss alles gelöscht werden
                    anseFileService.InitDirectories(Assistent.DRSLight, actFallnummer);

                    IList<IAnseFileData> listAllData = null;
                    // The order matters: old entries are deleted, the directories are recreated,
                    // and only then is the case browsed.
                    listAllData = anseFileService.PrepareAssistentenBrowsing(Assistent.DRSLight, true, actFallnummer);
                    DataSet dataSetValues = wizardStarkSchwachService.GetValuesForWizardPages(listAllData,-1);

                    if (dataSetValues != null && dataSetValues.Tables.Count > 0)
                    {
                        bValuesOk = true;
                        dataSetWizard = dataSetValues;

                        // Erste Page
                        page1WorkItem = (DrsLightPage1WorkItem)this.WorkItemManager.GetWorkItem<DrsLightPage1WorkItem>(this);
                        // Each page needs its table before Run, because its OnRunStarted copies
                        // the table into State.
                        page1WorkItem.DataTableVariables = dataSetWizard.Tables[0];
                        page1WorkItem.Run();

                        // Zweite Page
                        page2WorkItem = (DrsLightPage2WorkItem)this.WorkItemManager.GetWorkItem<DrsLightPage2WorkItem>(this);
                        page2WorkItem.DataTableVariables = dataSetWizard.Tables[0];
                        page2WorkItem.Run();

                        // Dritte Page
                        page3WorkItem = (DrsLightPage3WorkItem)this.WorkItemManager.GetWorkItem<DrsLightPage3WorkItem>(this);
                        page3WorkItem.DataTableVariables = dataSetWizard.Tables[0];
                        page3WorkItem.Run();

                        // DummyPage
                        pageDummyWorkItem = WorkItemManager.GetWorkItem<WizardDummyWorkItem>(this);
                        pageDummyWorkItem.Run();

                        // This must follow the page Runs, because the nodes take the SmartPartPage
                        // each page created during Run.
                        InitNodes();
                        // Assistenten-Hilfe setzen
                        AnseBaseWorkItem.SwitchWizardHelp(Services.Get<IHelpManager>(), "anse7070.htm");
                        wizardWorkItem.RunWizard();
                    }
                }
            }
            // Terminate is reached on every failure path, including the case where InitWizard has
            // already attached handlers.
            if (!bValuesOk)
            {
                // Wenn irgendetwas schief ging oder nur Terminate aufgerufen wurde.
                Terminate();
            }
        }

        #region Init-Meldungen, Nodes
        /// <summary>
        /// Initialisierung des Wizard, z.B. Icons, ImageList, einige Texte
        /// </summary>
        /// <returns>true wenn erfolgreich</returns>
        private bool InitWizard()
        {
            bool bSuccess = true;
            try
            {
                this.wizardWorkItem.Mode = WizardMode.Newer;
                this.wizardWorkItem.ShowEndPage = false;
                wizardWorkItem.ShowHelpButton = true;
                wizardWorkItem.ShowInTaskbar = false;
                wizardWorkItem.ShowStartPage = true;
                wizardWorkItem.UserButtonVisible = false;
                wizardWorkItem.UserButtonText = "";
                wizardWorkItem.UserButtonEnabled = false;
                wizardWorkItem.Title = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightWizardCaption","Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                wizardWorkItem.InfoTextHeight = 40;


                // Handlers are attached here and removed in Dispose; both lists must stay in step.
                this.wizardWorkItem.HelpRequested += this.WizardServiceHelpRequested;
                this.wizardWorkItem.StepSelected += this.WizardServiceStepSelected;
                this.wizardWorkItem.WizardCanceled += this.WizardServiceWizardCanceled;
                this.wizardWorkItem.WizardFinished += this.WizardServiceWizardFinished;
                this.wizardWorkItem.WizardFinishing += this.WizardServiceWizardFinishing;
            }
            catch (Exception)
            {
                bSuccess = false;
            }
            return bSuccess;
        }


        /// <summary>
        /// Erzeugen der Seiten im Wizard
        /// </summary>
        private void InitNodes()
        {
            wizardWorkItem.ClearNodes();
            wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightNode1", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNodeAllgemein", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), page1WorkItem.SmartPartPage, "egal");
            wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightNode2", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNodeEinstieg", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), page2WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightInfoEinstieg", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
            wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightNode3", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNodeSichtweise", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), page3WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightInfoSichtweise", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
            // The dummy node is allowed but disabled, so it is present but not selectable.
            wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode", "Dummy", pageDummyWorkItem.SmartPartPage, "Dummy", WizardNodeState.Allowed | WizardNodeState.Disabled);
        }
        #endregion

        #region Wizard-Ereignisbehandlungsroutinen
        /// <summary>
        /// Wizard wurde einen Schritt weiter gerückt (nicht beendet!), zum jetzigen Zeitpunkt ist aber noch einer weiterer Schritte möglich
        /// </summary>
        /// <param name="sender">Ereignis-Absender</param>
        /// <param name="e">Ereignis-Argument</param>
        private void WizardServiceWizardFinishing(object sender, WizardCancelSelectionEventArgs e)
        {
            // Do nothing, nachdem klar wo der Workitem steht werden die wahren Aktionen durchgezogen
        }

        /// <summary>
        /// Wizard wurde beendet, Daten aus den Ausfuellungen uebernehmen, Workitem terminieren
        /// </summary>
        /// <param name="sender">Ereignis-Absender</param>
        /// <param name="e">Ereignis-Argument</param>
        private void WizardServiceWizardFinished(object sender, EventArgs e)
        {

            if (this.wizardStarkSchwachService != null)
            {
                string validationMessage;
                // Only a successful validation reports 1 to the caller. On failure the code stays
                // 0 and validationMessage is not used.
                bool bValidationResult = wizardStarkSchwachService.SetValuesFromWizardPages(dataSetWizard, out validationMessage);
                if (bValidationResult && listStartParams != null)
                {
                    listStartParams.Clear();
                    listStartParams.Add(1);
                }
            }
        }

        /// <summary>
        /// Wizard wurde abgebrochen
        /// </summary>
        /// <param name="sender">Ereignis-Absender</param>
        /// <param name="e">Ereignis-Argument</param>
        private void WizardServiceWizardCanceled(object sender, WizardCancelSelectionEventArgs e)
        {
            // A null argument leaves the cancel unanswered and the result code unchanged.
            if (e == null) return;
            if (ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00076", null) == MessageResult.Yes)
            {
                if (anseFileService != null)
                {
                    anseFileService.DeleteAllEntries(Assistent.DRSLight, actFallnummer);
                }
                if (listStartParams != null)
                {
                    listStartParams.Clear();
                    listStartParams.Add(2);
                }
            }
            else
            {
                // Setting Cancel when the user answers anything other than Yes keeps the wizard
                // open.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Ein Wizard-Knoten wurde ausgewählt
        /// </summary>
        /// <param name="sender">Ereignis-Absender</param>
        /// <param name="e">Ereignis-Argument</param>
        private void WizardServiceStepSelected(object sender, WizardCancelSelectionEventArgs e)
        {
            if (e == null || e.CurrentNode == null || e.NodeToSelect == null) return;

            switch (e.CurrentNode.Key)
            {
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightNode1":
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightNode2")
                    {
                        // Page 1 is validated only on the step from node 1 to node 2. Other jumps
                        // away from node 1 are not checked.
                        e.Cancel = !page1WorkItem.Validate();
                    }
                    break;
                case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightNode2":
                    // Nach der Sichtweise merken
                    if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightNode3")
                    {
                        SetzeSichtweise();
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Hilfe wurde angefordert in einem Knoten
        /// </summary>
        /// <param name="sender">Ereignis-Absender</param>
        /// <param name="e">Ereignis-Argument</param>
        private void WizardServiceHelpRequested(object sender, WizardCancelSelectionEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Auswahl abfragen: Auflösungswert beibehalten oder neu bestimmen
        /// </summary>
        /// <returns>1 als Vorgabe, sonst wie auf 1. Seite gewählt</returns>
        private int GetAuswahl()
        {
            int auswahl = 1; // In dem Fall wird neu ermittelt
            if (dataSetWizard != null && dataSetWizard.Tables.Count > 0 && dataSetWizard.Tables[0].Rows.Count > 0)
            {
                // Column 0 of the first row holds the choice. This is a direct unboxing cast, so a
                // non-int value throws.
                auswahl = (int)dataSetWizard.Tables[0].Rows[0][0];
            }

            return auswahl;
        }

        /// <summary>
        /// Beim Wizard-Start die Sichtweise einmalig setzen
        /// </summary>
        private void SetzeSichtweise()
        {
            // Nur einmal in Schritt C setzen
            if (actSichtweise != -1) return;
            // Marking the viewpoint as set before reading means a failed read is not retried. The
            // viewpoint then stays 1.
            actSichtweise = 1;

            // Nur bei Selektion bereits vorhandener Auflösungswert: Sichtweise aus Datei auslesen
            if (GetAuswahl() == 2)
            {
                IList<IAnseFileData> fdList = anseFileService.ReadFromDb(Assistent.DRSLight, "SSRating.zip", OfficeFileKennung.DRSLIGHTRATING_PARAMETER, actFallnummer);
                if (fdList!=null && fdList.Count==1)
                {
                    var fileData = fdList[0];
                    if (string.Compare(System.IO.Path.GetExtension(fileData.Dateiname), ".zip", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        IList<string> uerlist = new List<string>();
                        // For example, case 7 unzips to <AusgabePfad>\F007\Rating\. The D03 format
                        // pads to three digits and does not truncate larger numbers.
                        String unzipDir = System.IO.Path.Combine(this.AusgabePfad, "F" + actFallnummer.ToString("D03"),"Rating\\");
                        // The ini file is looked for in the Dokumente subfolder of that unzip
                        // directory.
                        if (UnzipTheFiles(fileData.Dateiname, unzipDir, uerlist))
                        {
                            String inifile = System.IO.Path.Combine(System.IO.Path.Combine(this.AusgabePfad, "F" + actFallnummer.ToString("D03"),"Rating\\","Dokumente"), "fall.ini");
                            if (System.IO.File.Exists(inifile))
                            {
                                string[] allLines = System.IO.File.ReadAllLines(inifile, System.Text.Encoding.Default);
                                foreach (string currline in allLines)
                                {
                                    if (!string.IsNullOrEmpty(currline))
                                    {
                                        const string SICHTWEISE_ALT = @"Sichtweise=";

                                        int pos = currline.IndexOf(SICHTWEISE_ALT, 0, StringComparison.OrdinalIgnoreCase);
                                        // Only the single character after "Sichtweise=" is parsed
                                        // and accepted in the range 0 to 2. For "Sichtweise=12" it
                                        // reads 1. When several lines match, the last one wins.
                                        if (pos != -1 && currline.Length > (pos + SICHTWEISE_ALT.Length) && (Int32.TryParse(currline.Substring(pos + SICHTWEISE_ALT.Length, 1), out var isicht) && isicht >= 0 && isicht <= 2))
                                        {
                                            actSichtweise = isicht;
                                            if (dataSetWizard != null && dataSetWizard.Tables.Count > 0 && dataSetWizard.Tables[0].Rows.Count > 0)
                                            {
                                                // The viewpoint is written back to column 2 of the
                                                // shared table, which page 3 displays.
                                                dataSetWizard.Tables[0].Rows[0][2] = actSichtweise;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }
    }
}
