using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Torderel.ConfigDB;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Security;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Irw.BusinessComponents.BRAM.Shared.Interface.Data;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.OpenXml.Word;
using Torderel.Raltevan.SystemComponents.Cockpit.Interface;
using Torderel.Raltevan.Windows.Forms;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Stellt den Arbeitsablauf für die Business Component 'ANSE Kennzahlencockpit' (Analysecockpit) dar.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AnseCockPitWorkItem")]
    [ActionContext("WorkItem")]
    public class AnseCockPitWorkItem : AnseBaseWorkItem
    {
        /// <summary>
        /// Ausgabeart Word
        /// </summary>
        private const int AusgabeWord = 0;

        /// <summary>
        /// Ausgabeart Pdf
        /// </summary>
        private const int AusgabePdf = 1;

        /// <summary>
        /// Ausgabeart Dokumentenverwaltung
        /// </summary>
        private const int AusgabeDokorg = 2;

        /// <summary>
        /// Ausgabeart Drucken
        /// </summary>
        private const int AusgabeDruck = 3;

        /// <summary>
        /// Fehlernummer, wenn kein Fehler aufgetreten ist
        /// </summary>
        private const int KeinFehler = 0;

        /// <summary>
        /// allgemeiner Fehler bei der Ausgabe
        /// </summary>
        private const int AusgabeFehler = 1001;

        private IWorkspace workspace;

        /// <summary>
        /// erstelltes Hauptformular
        /// </summary>
        private ISmartPart anseCockPitSmartPart;

        /// <summary>
        /// Serviceobjekt zur Daten/Berechnung für die Ansicht des Kennzahlencockpits
        /// </summary>
        private ICockPitDatenService cockPitDatenService;

        /// <summary>
        /// Berechnete/ gelesene Datenobjekt
        /// </summary>
        private ICompleteCockPitData completeCockPitData;

        /// <summary>
        /// aktuelles Sicherheitsmanager Referenzobjekt mit Prinzipal
        /// </summary>
        private ISecurityManager securityManager;

        /// <summary>
        /// Liste der Initialeinstellungen für das Cockpit
        /// </summary>
        private IList<int> listSettings;

        /// <summary>
        /// Liste für die Planfälle im WorkItem
        /// </summary>
        private IList<string> listPlanfaelle;

        /// <summary>
        /// Merker für die Plan-/Prognose-Infos aus der Toolbar
        /// </summary>
        private string toolbarInfosPlanPrognoseAllowed;

        /// <summary>
        /// gibt an, ob die aktuelle Berechtigung eine NuKo-Ausgabe erlaubt
        /// </summary>
        private bool nukoausgebenactiv;

        /// <summary>
        /// gibt an, ob die Branchenwerte gelesen- bekommen wurden
        /// </summary>
        private bool branchenwerteGelesen;

        /// <summary>
        /// gibt an, ob das drucken in Word, pdf oder DMS bereits initialisiert wird
        /// </summary>
        private bool isWordPdfDruckDmsInAction;

        /// <summary>
        /// gibt an, ob die DRD-Rücklaufdaten bereits gelesen wurden
        /// -1 = noch nicht gelesen, 0 = gelesen, 1 = Fehler beim Lesen, 2 = kein Dienst vorhanden, 3 = Lesen ohne Ergebnis, -2 = keine Rücklaufdaten
        /// </summary>
        private int drdRueckDatenGelesen = -1;

        /// <summary>
        /// merkt sich die Datenpfade der Kopf-und Fusszeilen, die bereits im Session-Lauf initialisiert wurden
        /// </summary>
        private IList<string> listKopfDotPfade;

        /// <summary>
        /// merkt sich die aktuelle Branche
        /// </summary>
        private string aktuelleBranche = string.Empty;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="serviceCockpit">
        /// Service für die Daten-/ Berechnungsbelange des Kennzahlencockpits
        /// </param>
        /// <param name="secureman">
        /// aktuelle Informationen über den Security Manager, dessen Principal und ggf. Nutzerrollen
        /// </param>
        [InjectionConstructor]
        public AnseCockPitWorkItem(
            [ServiceDependency] ICockPitDatenService serviceCockpit,
            [ServiceDependency] ISecurityManager secureman)
        {
            cockPitDatenService = serviceCockpit;
            securityManager = secureman;
        }

        /// <summary>
        /// Disposes z.B Objekte
        /// </summary>
        /// <param name="disposing">
        /// Dispose Marker
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Shared lists are cleared before their references are dropped. The cockpit and
            // property window received the same instances, so they also see them emptied.
            if (disposing && !IsDisposed)
            {
                // Datenobjekt-Arbeitsliste freigeben
                if (listSettings != null)
                {
                    listSettings.Clear();
                }

                listSettings = null;

                if (listPlanfaelle != null)
                {
                    listPlanfaelle.Clear();
                }

                listPlanfaelle = null;

                anseCockPitSmartPart = null;

                // das eigentliche Datenobjekt für das Cockpit freigeben
                if (completeCockPitData != null)
                {
                    if (completeCockPitData.ListPlanfaelle != null)
                    {
                        completeCockPitData.ListPlanfaelle.Clear();
                        completeCockPitData.ListPlanfaelle = null;
                    }

                    if (completeCockPitData.CockpitDataSources != null)
                    {
                        completeCockPitData.CockpitDataSources.DictOfWJData.Clear();
                    }

                    completeCockPitData.CockpitDataSources = null;
                }

                // Referenz-Objekt freigeben
                cockPitDatenService = null;
                securityManager = null;
                workspace = null;
            }

            // Grundlegendes Disposing weiterereichen
            base.Dispose(disposing);
        }

        /// <summary>
        /// Run wird aufgerufen nachdem WorkItem gestartet wurde, Ansicht wird angezeigt
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            this.RunAnseCockPit();
        }

        /// <summary>
        /// angemeldete Smartpart: Schließen-Button geklickt
        /// </summary>
        /// <param name="sender">
        /// der Absender-Smartpart
        /// </param>
        /// <param name="e">
        /// Informationen zur Workspace (TabPage/WindowPage), auf dem Smartpart gezeigt wird
        /// </param>
        protected override void OnTerminatingResponsibleSmartPartClosed(object sender, WorkspaceEventArgs e)
        {
            // Only the close of this view's own smart part ends the workflow. Closes of other
            // parts in the workspace are ignored.
            if (((Torderel.Framework.PresentationModel.IWindow)this.anseCockPitSmartPart)?.PlatformObject == e?.SmartPart)
            {
                Tracer.Information(TraceCategories.Default, "AnseCockPitWorkItem: OnTerminatingResponsibleSmartPartClosed");
                cockPitDatenService?.InformCockpitTerminated();

                this.listKopfDotPfade?.Clear();
                this.listKopfDotPfade = null;

                base.OnTerminatingResponsibleSmartPartClosed(sender, e);
            }
        }

        /// <summary>
        /// sobald WorkItem terminiert wurde
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "AnseCockPitWorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// zur Unterbindung des Schließens des WorkItems
        /// </summary>
        /// <param name="args">
        /// Event argument
        /// </param>
        protected override void OnDeactivating(CancelEventArgs args)
        {
            // Deactivation is always cancelled, so the workflow stays active until its view is
            // closed.
            if (args != null)
            {
                args.Cancel = true;
                base.OnDeactivating(args);
            }
        }

        /// <summary>
        /// macht die Arbeit
        /// </summary>
        private void RunAnseCockPit()
        {
            Tracer.Information(TraceCategories.Default, "AnseCockPitWorkItem: RunAnseCockPit");

            // Without the default workspace nothing can be shown, so start-up fails hard instead
            // of terminating.
            this.workspace = this.Workspaces.Get(this.DefaultWorkspaceKey);
            if (this.workspace is null)
            {
                throw new KeyNotFoundException("DefaultWorkspaceKeyNotExists");
            }

            // * * * * * * * * * * * * * * * * H O L E    I N I T I A L W E R T E    U N D   D A T E N * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *
            string infosFromToolbar = (string)this.State["Torderel.Raltevan.ApplicationComponents.Anse.CockPitToolPlanBarInfo"];
            int inverview = 51;
            int drilldown = -1;

            this.toolbarInfosPlanPrognoseAllowed = string.Empty;

            if (!string.IsNullOrEmpty(infosFromToolbar))
            {
                // The toolbar info must be exactly three '|'-separated parts: plan/prognosis info,
                // view number and drilldown flag. Any other count keeps the defaults 51 and -1. A
                // part that does not parse leaves only its own default in place.
                string[] splittedInfos = infosFromToolbar.Split(new[] { '|' });
                if (splittedInfos.GetLength(0) == 3)
                {
                    this.toolbarInfosPlanPrognoseAllowed = splittedInfos[0];
                    if (int.TryParse(splittedInfos[1], out int asintValue))
                    {
                        inverview = asintValue;
                    }

                    if (int.TryParse(splittedInfos[2], out asintValue))
                    {
                        drilldown = asintValue;
                    }
                }
            }

            // Without a data object the workflow ends silently.
            RaltevanServiceResultValueBase<ICompleteCockPitData> bdData = this.cockPitDatenService.GetDatas(this.toolbarInfosPlanPrognoseAllowed, this.Services);
            if (bdData is null || bdData.Value is null)
            {
                this.Terminate();
                return;
            }

            // nun das komplette Datenobjekt (enthält intern dann auch die berechneten Daten)
            this.completeCockPitData = bdData.Value;
            // ErrorNumber -2 ends the workflow without a message, and any positive number is shown
            // first. Zero and other negative values go on to open the cockpit.
            if (this.completeCockPitData.ErrorNumber > 0 || this.completeCockPitData.ErrorNumber == -2)
            {
                if (this.completeCockPitData.ErrorNumber > 0)
                {
                    this.ShowError(this.completeCockPitData.ErrorNumber);
                }

                this.Terminate();
                return;
            }

            bool starupRueckdaten = false;
            // Return data at start-up is requested only for ActionKey 28006 together with the
            // toolbar drilldown flag 1. If the read does not end in state 0, the view is never
            // created.
            if (this.ActionKey == "28006" && drilldown == 1)
            {
                // Rücklaufdaten sind gefordert
                if (!this.DrdDatenReadWithMessages(true) || this.drdRueckDatenGelesen != 0)
                {
                    this.Terminate();
                    return;
                }
                else
                {
                    starupRueckdaten = true;
                }
            }

            this.listKopfDotPfade = this.cockPitDatenService.GetKopfDotPfade();

            this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.CockPitCallerDeveloperMode"] = this.completeCockPitData.IsDeveloperMode == 2;
            // ActionKey 28006 gets its own smart part id with suffix "1", so this view and other
            // cockpit views can exist side by side.
            this.anseCockPitSmartPart = this.SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseCockPitSmartPart" + (this.ActionKey == "28006" ? "1" : string.Empty),
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseCockPitSmartPart",
                this);

            this.RegisterTerminatingResponsibleItems(this.workspace, this.anseCockPitSmartPart);
            // The caller cockpit receives its workspace, data sources and settings through its
            // State. These must be set before Run, because Run is called right after.
            WorkItem cockpitCallerWorkhItem = this.WorkItemManager.GetWorkItem(this, "Torderel.Raltevan.SystemComponents.CockPit.AnseCockPitWorkItem");
            // Start-up settings for the cockpit, read by position. Index 2 is prognosis, 4 is the
            // NuKo output restriction, 5 is plan, 7 is the toolbar view, 8 is company size, 10 is
            // industry values and 11 is drilldown. The same list instance goes to the cockpit and
            // the property window, so later writes here (indexes 10 and 11) are seen by both.
            this.listSettings = new List<int>
            {
                2, 0, -1, 1, 0, -1, -1, -1, 9101, 9, 0, 0,
            };

            // Liste kann sich bei Prognosedaten IncludedMarker ändern
            if (this.completeCockPitData.IsPrognoseIncluded)
            {
                this.listSettings[2] = 0;
            }

            // gibt es eine NuKo-Ausgaberechtabfrage ?
            this.nukoausgebenactiv = this.NukoAusgebenCheck();
            if (this.nukoausgebenactiv)
            {
                this.listSettings[4] = -1;
            }

            // Liste kann sich bei Plandaten IncludedMarker ändern
            if (this.completeCockPitData.IsPlanIncluded && this.completeCockPitData.ListPlanfaelle.Count > 0)
            {
                this.listSettings[5] = 0;
            }

            // welche Ansicht aus der Toolbar gewählt wurde
            this.listSettings[7] = inverview;

            // Unternehmensgröße für die Vergleichsberechnung
            switch (this.completeCockPitData.IstMaxCompanySize)
            {
                case 1:
                    this.listSettings[8] = 9001;
                    break;
                case 2:
                    this.listSettings[8] = 9010;
                    break;
                case 3:
                    this.listSettings[8] = 9100;
                    break;
            }

            // Branchenwerte nur, wenn das Plugin geladen werden kann
            if (!LoadPluginEbilanzDataService(this))
            {
                this.listSettings[10] = -1;
            }

            // DrillDown-Rücklaufdaten
            if (drilldown != 1)
            {
                // gar nicht anzeigen
                this.listSettings[11] = -1;
            }
            else if (starupRueckdaten)
            {
                this.listSettings[11] = 1;
            }

            if (cockpitCallerWorkhItem != null)
            {
                // The cockpit is handed over only if this named workspace exists. Otherwise only
                // the own view is shown.
                IWorkspace workspaceCallerCockpit = this.Workspaces["anseCockpitdeckWorkspace1"];
                if (workspaceCallerCockpit != null)
                {
                    // und los
                    this.Activate();
                    cockpitCallerWorkhItem.State["Torderel.Raltevan.SystemComponents.CockPit.CockpitCallerWorkSpaceKeyStateConstant"] = workspaceCallerCockpit;
                    cockpitCallerWorkhItem.State["Torderel.Raltevan.SystemComponents.CockPit.RefSysValuesStateConstant"] = this.completeCockPitData.CockpitDataSources;

                    // die Initialeinstellungen
                    cockpitCallerWorkhItem.State["Torderel.Raltevan.SystemComponents.CockPit.CockpitStartUpSettingStateConstant"] = this.listSettings;
                    cockpitCallerWorkhItem.Run();
                }
            }

            this.workspace.Show(this.anseCockPitSmartPart);

            // ToolWindows für Hilfe und Eigenschaften
            IHelpExplorerWorkItem helpExplorer = this.WorkItemManager.GetWorkItem<IHelpExplorerWorkItem>(this);
            if (helpExplorer != null)
            {
                helpExplorer.CreateToolWindow(this.anseCockPitSmartPart);
            }

            IPropertyExplorerWorkItem propertyExplorer = this.WorkItemManager.GetWorkItem<IPropertyExplorerWorkItem>(this);
            if (propertyExplorer != null)
            {
                this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.CockpitPropertySettings"] = this.listSettings;
                this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.CockpitPropertyPlanfallSettings"] = this.completeCockPitData.ListPlanfaelle;

                propertyExplorer.CreateToolWindow(
                    this.anseCockPitSmartPart,
                    "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.CockpitPropSmartPart");
            }
        }

        /// <summary>
        /// Testberechnung der Cockpitwerte, das Ergebnis wird angezeigt
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.TestCockpitValues")]
        public void OnCockpitValueVergleich()
        {
            if (this.cockPitDatenService != null)
            {
                string infosFromToolbar = string.Empty;
                if (!string.IsNullOrEmpty(this.toolbarInfosPlanPrognoseAllowed))
                {
                    // Here the stored plan/prognosis info is split by ';'. Only when it has
                    // exactly four parts are the first three passed on; otherwise the test
                    // calculation gets an empty string.
                    string[] splittedInfos = this.toolbarInfosPlanPrognoseAllowed.Split(new[] { ';' });
                    if (splittedInfos.GetLength(0) == 4)
                    {
                        infosFromToolbar = splittedInfos[0] + ";" + splittedInfos[1] + ";" + splittedInfos[2];
                    }
                }

                string cockpitapiAusgabe = this.cockPitDatenService.DoCockpitTestCalc(infosFromToolbar, this.completeCockPitData.CockpitDataSources);

                // Ergebnis der Testberechnung anzeigen
                if (!string.IsNullOrEmpty(cockpitapiAusgabe))
                {
                    // The service returns a path or document, which is opened with its associated
                    // program.
                    Process.Start(cockpitapiAusgabe);
                }
            }
        }

        /// <summary>
        /// bei aktiven Ereignis: PlanungsanalyseCockpit wird ausgedruckt
        /// </summary>
        [ActionTarget("Torderel.Raltevan.Common.Drucken")]
        public void PrintTheCockpit()
        {
            this.WordPdfPrintDokorg(AusgabeDruck);
        }

        /// <summary>
        /// bei aktiven Ereignis: PlanungsanalyseCockpit wird zu Word
        /// </summary>
        [ActionTarget("Torderel.Raltevan.Common.Weitergeben")]
        public void CockpitToWord()
        {
            this.WordPdfPrintDokorg(AusgabeWord);
        }

        /// <summary>
        /// bei aktiven Ereignis: PlanungsanalyseCockpit wird pdf
        /// </summary>
        [ActionTarget("Torderel.Raltevan.Common.Exportieren")]
        public void CockpitToPdf()
        {
            this.WordPdfPrintDokorg(AusgabePdf);
        }

        /// <summary>
        /// bei aktiven Ereignis: PlanungsanalyseCockpit wird als pdf an die Dokumentenverwaltung übergeben
        /// </summary>
        [ActionTarget("Torderel.Raltevan.Common.Dokumentenverwaltung")]
        public void CockpitToDokOrgPdf()
        {
            this.WordPdfPrintDokorg(AusgabeDokorg);
        }

        /// <summary>
        /// je nach Berechtigung den Drucken-Button aktivieren/deaktivieren
        /// </summary>
        /// <param name="status">
        /// Status des Kommandos
        /// </param>
        [ActionStatus("Torderel.Raltevan.Common.Drucken")]
        public void PrintTheCockpitStatus(CommandStatusQueryResult status)
        {
            if (status is null)
            {
                return;
            }

            status.Executable = !this.nukoausgebenactiv;
            status.Visible = true;
        }

        /// <summary>
        /// je nach Berechtigung den Wordbutton aktivieren/deaktivieren
        /// </summary>
        /// <param name="status">
        /// Status des Kommandos
        /// </param>
        [ActionStatus("Torderel.Raltevan.Common.Weitergeben")]
        public void CockpitToWordStatus(CommandStatusQueryResult status)
        {
            if (status is null)
            {
                return;
            }

            status.Executable = !this.nukoausgebenactiv;
            status.Visible = true;
        }

        /// <summary>
        /// je nach Berechtigung den Pdfbutton aktivieren/deaktivieren
        /// </summary>
        /// <param name="status">
        /// Status des Kommandos
        /// </param>
        [ActionStatus("Torderel.Raltevan.Common.Exportieren")]
        public void CockpitToPdfStatus(CommandStatusQueryResult status)
        {
            if (status is null)
            {
                return;
            }

            status.Executable = !this.nukoausgebenactiv;
            status.Visible = true;
        }

        /// <summary>
        /// je nach Berechtigung den Button für die Dokumentenverwaltung aktivieren/deaktivieren
        /// </summary>
        /// <param name="status">
        /// Status des Kommandos
        /// </param>
        [ActionStatus("Torderel.Raltevan.Common.Dokumentenverwaltung")]
        public void CockpitToDokOrgPdfStatus(CommandStatusQueryResult status)
        {
            if (status is null)
            {
                return;
            }

            status.Executable = !this.nukoausgebenactiv;
            status.Visible = true;
        }

        /// <summary>
        /// Ende der Istdaten wurde geaendert, die Daten werden auf dieses Datum geändert
        /// </summary>
        /// <param name="sender">
        /// Absender des Ereignisses
        /// </param>
        /// <param name="dateofistend">
        /// das neue Istdatum
        /// </param>
        [EventSubscription("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitEndOfIstDateUpdate.Event")]
        public void EndOfIstDataUpdate(object sender, DataEventArgs<int> dateofistend)
        {
            // Dates are handled as yyyymmdd integers. Values at or below 19000000, for example 0,
            // are ignored.
            if (dateofistend != null && dateofistend.Data > 19000000)
            {
                this.cockPitDatenService.UpdateIstEndChangedCalc(dateofistend.Data, this.completeCockPitData);
                if (this.completeCockPitData.ErrorNumberPlanPrognoseUpdate != 0)
                {
                    // A negative error from the update is shown as the general message 12. A
                    // positive error keeps its own number.
                    int errornumber = 12;
                    if (this.completeCockPitData.ErrorNumberPlanPrognoseUpdate > 0)
                    {
                        errornumber = this.completeCockPitData.ErrorNumberPlanPrognoseUpdate;
                    }

                    this.ShowError(errornumber);
                }
            }
        }

        /// <summary>
        /// der Planfall wird auf einen anderen Fall geändert, 0..Anzahl Planfälle - 1
        /// </summary>
        /// <param name="sender">
        /// Absender des Ereignisses
        /// </param>
        /// <param name="indexofPlanfall">Index des Planfalls</param>
        [EventSubscription("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitPlanfallCombo.Event")]
        public void PlanfallUpdate(object sender, DataEventArgs<int> indexofPlanfall)
        {
            if (indexofPlanfall != null && indexofPlanfall.Data >= 0)
            {
                this.cockPitDatenService.LoadPlanCalc(indexofPlanfall.Data, this.completeCockPitData);
                if (this.completeCockPitData.ErrorNumberPlanPrognoseUpdate != 0)
                {
                    // As with the actuals end date: a negative value maps to 22, a positive one is
                    // shown as it is.
                    int errornumber = 22;
                    if (this.completeCockPitData.ErrorNumberPlanPrognoseUpdate > 0)
                    {
                        errornumber = this.completeCockPitData.ErrorNumberPlanPrognoseUpdate;
                    }

                    this.ShowError(errornumber);
                }
                else
                {
                    // The plan change is published only when setting 5 is 1. This method never
                    // sets index 5 to 1; RunAnseCockPit only sets it to 0.
                    if (this.listSettings[5] == 1)
                    {
                        this.CockpitUpdatePlanfall?.Invoke(this, new DataEventArgs<int>(indexofPlanfall.Data));
                    }
                }
            }
        }

        /// <summary>
        /// die Branchenwertedaten sollen gelesen werden
        /// </summary>
        /// <param name="sender">
        /// irgendeiner, eher aber das Cockpit selbst
        /// </param>
        /// <param name="ischecked">
        /// angehakter Status
        /// </param>
        [EventSubscription("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitBranchenwerteRead.Event")]
        public void BranchenwerteLesen(object sender, DataEventArgs<bool> ischecked)
        {
            if (ischecked is null)
            {
                return;
            }

            var bChecked = ischecked.Data;

            // Industry values are read at most once per session. Once they have been read,
            // checking only publishes them again and unchecking only hides them.
            if (bChecked && !this.branchenwerteGelesen)
            {
                string errorEx = string.Empty;
                IIrwBranchenwerteService branchenwerteservice;
                IEbilanzDataService services4Ebilanz;

                // die zusätzlichen Daten besorgen
                try
                {
                    branchenwerteservice = this.Services?.Get<IIrwBranchenwerteService>();
                    services4Ebilanz = this.Services?.Get<IEbilanzDataService>();
                }
                catch (Exception peplExept)
                {
                    // A failed service lookup is not rethrown. Its message, including any inner
                    // message, is shown in message 00094.
                    errorEx = peplExept.Message + (peplExept.InnerException != null ? peplExept.InnerException.Message : string.Empty);
                    branchenwerteservice = null;
                    services4Ebilanz = null;
                }

                if (branchenwerteservice is null || services4Ebilanz is null)
                {
                    string[] meldungSplits = { errorEx };
                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00094", meldungSplits, string.Empty);
                }
                else
                {
                    branchenwerteservice.EbilanzDataService = services4Ebilanz;
                    this.branchenwerteGelesen = branchenwerteservice.ReadDatas(this.completeCockPitData);

                    if (!this.branchenwerteGelesen)
                    {
                        // When EbilanzResult is null, the default code is used.
                        switch (branchenwerteservice.EbilanzResult == null ? default(EbiErrorCode) : branchenwerteservice.EbilanzResult.ErrorCode)
                        {
                            case EbiErrorCode.NoBranchCheckFound:
                            case EbiErrorCode.InitCppttFailed:
                            case EbiErrorCode.CppttReturnsErrorMessage:
                                {
                                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00091", null, string.Empty);
                                    break;
                                }

                            // Success can still appear here, because ReadDatas returned false even
                            // though the Ebilanz code reports success. It gets its own message.
                            case EbiErrorCode.Success:
                                {
                                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00093", null, string.Empty);
                                    break;
                                }

                            case EbiErrorCode.WrongFiscalYear:
                                {
                                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00092", null, string.Empty);
                                    break;
                                }

                            default:
                                {
                                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00094", new[] { string.Empty }, string.Empty);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        this.aktuelleBranche = branchenwerteservice.EbilanzResult == null ? string.Empty : branchenwerteservice.EbilanzResult.BranchenBezeichnung;
                    }
                }
            }

            // If the read fails, the checkbox is turned off and setting 10 becomes 0. Publishing
            // false then hides the values again, and the industry text is cleared.
            if (ischecked.Data && !this.branchenwerteGelesen)
            {
                bChecked = false;
                this.listSettings[10] = 0;
            }

            this.ShowBranchenwerte?.Invoke(this, new DataEventArgs<bool>(bChecked));
            this.SetAktuelleBranche?.Invoke(this, new DataEventArgs<string>(bChecked && this.aktuelleBranche != null ? this.aktuelleBranche : string.Empty));
        }

        /// <summary>
        /// Branchenwerteglossar-pdf anzeigen
        /// </summary>
        /// <param name="sender">
        /// irgendeiner, eher aber das Cockpit selbst
        /// </param>
        /// <param name="e">
        /// die Argumente
        /// </param>
        [EventSubscription("topic://Torderel.Raltevan.SystemComponents.Update.ShowBranchenGlossarPdf.Event")]
        public void ShowBranchenGlossar(object sender, EventArgs e)
        {
            // The glossar path depends on the install path. Without it only message 00096 appears.
            if (this.completeCockPitData != null && !string.IsNullOrEmpty(this.completeCockPitData.AnseInstallationPath))
            {
                string pdfFilename = Path.Combine(this.completeCockPitData.AnseInstallationPath, "GlossarBranchenwerte.pdf");

                string meldung = null;
                try
                {
                    // The wait cursor is reset in finally even when starting the PDF throws.
                    Cursor.Current = Cursors.WaitCursor;
                    Process.Start(pdfFilename);
                }
                catch (FileNotFoundException fnf)
                {
                    meldung = fnf.Message;
                }
                catch (ArgumentNullException an)
                {
                    meldung = an.Message;
                }
                catch (ObjectDisposedException od)
                {
                    meldung = od.Message;
                }
                catch (InvalidOperationException io)
                {
                    meldung = io.Message;
                }
                catch (System.ComponentModel.Win32Exception w32)
                {
                    meldung = w32.Message;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                if (meldung != null)
                {
                    string[] meldungSplits = { meldung };
                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00095", meldungSplits, string.Empty);
                }
            }
            else
            {
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00096", null, string.Empty);
            }
        }

        /// <summary>
        /// die DrillDown-Daten sollen gelesen werden, bzw. das ansehen soll möglich sein
        /// </summary>
        /// <param name="sender">
        /// irgendeiner, eher aber das Cockpit selbst
        /// </param>
        /// <param name="ischecked">
        /// true = Rücklaufdaten auslesen und ansehen
        /// </param>
        [EventSubscription("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitDrdRueckDaten.Event")]
        public void DrdRueckDatenLesen(object sender, DataEventArgs<bool> ischecked)
        {
            if (ischecked is null)
            {
                return;
            }

            var bChecked = this.DrdDatenReadWithMessages(ischecked.Data);
            this.ShowDrdWerte?.Invoke(this, new DataEventArgs<bool>(bChecked));
        }

        /// <summary>
        /// Ansicht schließen, wenn der ActionKey passt
        /// </summary>
        /// <param name="sender">
        /// Absender des Ereignisses
        /// </param>
        /// <param name="actionkey">
        /// Actionkey, der diese BC aufrief
        /// </param>
        [EventSubscription("Torderel.Raltevan.ApplicationComponents.Anse.CloseAnalyseCockpitViews")]
        public void CloseTheView(object sender, DataEventArgs<int> actionkey)
        {
            if (this.SubCloseActivateTheView(actionkey))
            {
                this.workspace?.Close(this.anseCockPitSmartPart);
            }
        }

        /// <summary>
        /// Ansicht mit dem richtigen ActionKey zeigen
        /// </summary>
        /// <param name="sender">
        /// Absender des Ereignisses
        /// </param>
        /// <param name="actionkey">
        /// Actionkey, der diese BC aufrief
        /// </param>
        [EventSubscription("Torderel.Raltevan.ApplicationComponents.Anse.ActivateAnalyseCockpitViews")]
        public void ActivateTheView(object sender, DataEventArgs<int> actionkey)
        {
            if (this.SubCloseActivateTheView(actionkey))
            {
                this.workspace?.Show(this.anseCockPitSmartPart);
            }
        }

        /// <summary>
        /// prüft, ob der übergebene ActionKey zu dieser Ansicht gehört
        /// </summary>
        /// <param name="actionkey">
        /// Actionkey aus dem Ereignis
        /// </param>
        /// <returns>
        /// true, wenn die Ansicht gemeint ist
        /// </returns>
        private bool SubCloseActivateTheView(DataEventArgs<int> actionkey)
        {
            if (actionkey is null || this.anseCockPitSmartPart is null)
            {
                return false;
            }

            // An ActionKey that is not numeric never matches, so such a view ignores both close
            // and activate events.
            if (int.TryParse(this.ActionKey, out int eigenerActionKey) && eigenerActionKey == actionkey.Data)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Cockpit-Inhalte an Word übergeben
        /// </summary>
        [EventPublication("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitToWord.Event", PublicationScope.Application)]
        public event EventHandler<DataEventArgs<IList<string>>> CockpitNachWord;

        /// <summary>
        /// ein anderer Planfall wurde gewählt
        /// </summary>
        [EventPublication("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitPlanfallChanged.Event", PublicationScope.Application)]
        public event EventHandler<DataEventArgs<int>> CockpitUpdatePlanfall;

        /// <summary>
        /// Branchenwerte zeigen/ verbergen
        /// </summary>
        [EventPublication("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitBrancheShow.Event", PublicationScope.Application)]
        public event EventHandler<DataEventArgs<bool>> ShowBranchenwerte;

        /// <summary>
        /// die aktuelle Branche setzen, wenn die Branchenwerte gelesen wurden
        /// </summary>
        [EventPublication("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitAktuelleBrancheSet.Event", PublicationScope.Application)]
        public event EventHandler<DataEventArgs<string>> SetAktuelleBranche;

        /// <summary>
        /// DrdRueck-Werte zeigen/ verbergen
        /// </summary>
        [EventPublication("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitDrdShow.Event", PublicationScope.Application)]
        public event EventHandler<DataEventArgs<bool>> ShowDrdWerte;

        /// <summary>
        /// eigentliches Lesen der DRD-Daten
        /// </summary>
        /// <param name="updateDrd">
        /// true = Rücklaufdaten lesen und zeigen
        /// </param>
        /// <returns>
        /// zeigen/ nicht zeigen der Werte (true/ false)
        /// </returns>
        private bool DrdDatenReadWithMessages(bool updateDrd)
        {
            // The read is attempted only from the states -1 (never read) and 1 (failed earlier),
            // so a failed read can be retried. States 0, 2, 3 and -2 are final for the rest of the
            // session and only repeat their message further down.
            if (updateDrd && (this.drdRueckDatenGelesen == -1 || this.drdRueckDatenGelesen == 1))
            {
                // lesen
                string errorEx = string.Empty;
                try
                {
                    // The state is raised step by step: 2 while no service is found, 3 once the
                    // service exists but the read fails, 0 after a successful read. Whatever value
                    // is set last before an exit or exception decides the message shown below.
                    this.drdRueckDatenGelesen = 2;

                    var drdservice = this.Services?.Get<IIrwDrdDataService>();

                    if (drdservice != null)
                    {
                        this.drdRueckDatenGelesen = 3;
                        if (drdservice.ReadDrdRueckDatas(this.completeCockPitData))
                        {
                            this.drdRueckDatenGelesen = 0;

                            if (this.completeCockPitData.CockpitDataSources.DictDebitorData.Count == 0 && drdservice.CheckOposTeilnahme() != 1)
                            {
                                // -2 marks "read but nothing to show". This happens when the
                                // debtor dictionary is empty and the OPOS participation check does
                                // not return 1. It is kept apart from 0 so that the start-up path
                                // in RunAnseCockPit, which requires exactly 0, terminates.
                                this.drdRueckDatenGelesen = -2; // anderer Integer, damit es auf keinen Fall identisch mit 1 = fehleugegangen, oder mit 0 = OK ist;
                            }
                        }
                    }
                }
                catch (Exception peplExept)
                {
                    errorEx = peplExept.Message + (peplExept.InnerException?.Message ?? string.Empty);
                    this.drdRueckDatenGelesen = 1;
                }

                if (this.drdRueckDatenGelesen == 1)
                {
                    string[] meldungSplits = { errorEx };
                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00430", meldungSplits, string.Empty);
                }
                else if (this.drdRueckDatenGelesen > 1)
                {
                    this.EasyMessageShow(
                        this.drdRueckDatenGelesen == 2 ? "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00431" : "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00432",
                        null,
                        string.Empty);
                }
                else if (this.drdRueckDatenGelesen == -2)
                {
                    this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00434", null, string.Empty);
                }
            }
            else if (updateDrd && this.drdRueckDatenGelesen > 1)
            {
                this.EasyMessageShow(
                    this.drdRueckDatenGelesen == 2 ? "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00431" : "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00432",
                    null,
                    string.Empty);
            }
            else if (updateDrd && this.drdRueckDatenGelesen == -2)
            {
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00434", null, string.Empty);
            }

            // A read that succeeded can still leave the debtor dictionary empty (with OPOS
            // participation 1). In that case the view is not shown and setting 11 is reset to 0,
            // so the start value no longer claims that data is displayed.
            if (updateDrd && this.drdRueckDatenGelesen == 0 && this.completeCockPitData.CockpitDataSources.DictDebitorData.Count == 0)
            {
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00433", null, string.Empty);
                updateDrd = false;
                // The bounds check is needed because this method can run from RunAnseCockPit
                // before listSettings is built.
                if (this.listSettings != null && this.listSettings.Count > 11)
                {
                    this.listSettings[11] = 0;
                }
            }
            else if (updateDrd && this.drdRueckDatenGelesen != 0)
            {
                updateDrd = false;
                if (this.listSettings != null && this.listSettings.Count > 11)
                {
                    this.listSettings[11] = 0;
                }
            }

            return updateDrd;
        }

        private void WordPdfPrintDokorg(int forwhat)
        {
            // This flag blocks re-entry while an output is running. Every exit below has to reset
            // it; the early cancel return does this itself.
            if (this.cockPitDatenService is null || this.isWordPdfDruckDmsInAction)
            {
                return;
            }

            // The header/footer values are fetched before the flag is set, so an exception here
            // leaves the flag unset.
            string kopfFussValues = this.cockPitDatenService.GetKopfFussValues();
            this.isWordPdfDruckDmsInAction = true;
            int errornumber = 30;
            try
            {
                // Word versions below 12 produce no output and end with error 30.
                if (this.completeCockPitData.WordVersion >= 12)
                {
                    // The template selection is setting 4, or 0 when the list is missing or too
                    // short. For NuKo users it is -1.
                    int dotxVorlageSelection = this.listSettings == null || this.listSettings.Count < 5 ? 0 : this.listSettings[4];
                    string filename = string.Empty;

                    // zunächst nach dem speichern- filename holen, ein pdf- Name muss mitgegeben werden
                    if (forwhat == AusgabePdf)
                    {
                        bool canceled;
                        // A cancelled PDF save dialog ends quietly, without a message.
                        filename = this.GetPdfNameFromFileDialog(out canceled);
                        if (canceled)
                        {
                            this.isWordPdfDruckDmsInAction = false;
                            return;
                        }
                    }

                    string docxFilename = string.Empty;
                    if (forwhat == AusgabeWord)
                    {
                        DateTime tempdateNow = DateTime.Now;
                        string datum = tempdateNow.Day + "_" + tempdateNow.Month + "_" + tempdateNow.Year;
                        // The Word file name carries the date without leading zeros, for example
                        // 5_3_2024. It is written straight into the user output path, so the path
                        // must end with a separator.
                        docxFilename = this.completeCockPitData.UserAusgabePath + "Analysecockpit_" + datum + (this.completeCockPitData.WordVersion >= 12 ? ".docx" : ".rtf");

                        // A non-zero result stops the Word output and is shown as its error.
                        errornumber = this.FileCreationCanBeMade(docxFilename);
                    }
                    else
                    {
                        // temporärer dateiName, muss dann aber gefunden werden
                        string tempWordfilePath = this.completeCockPitData.RaltevanTempPath + System.IO.Path.GetRandomFileName();
                        string tempWordDir = System.IO.Path.GetDirectoryName(tempWordfilePath);
                        string tempWordfilename = System.IO.Path.GetFileNameWithoutExtension(tempWordfilePath);

                        if (!string.IsNullOrEmpty(tempWordDir) && !string.IsNullOrEmpty(tempWordfilename))
                        {
                            docxFilename = System.IO.Path.Combine(tempWordDir, tempWordfilename + ".docx");
                            errornumber = KeinFehler;
                        }
                        else
                        {
                            errornumber = 31;
                        }
                    }

                    // der Zielpfad/ die Datei muss ermittelt- und ggf. auch gleich kopiert werden
                    if (errornumber == KeinFehler)
                    {
                        var eInstanz = this.Services?.Get<IEinstellungsService>();
                        IEinstellungsDatenAll einstellungsRead = ((Torderel.Irw.Kernel.ServiceResultValueBase<IEinstellungsDatenAll>)eInstanz?.GetAllDaten())?.Value;

                        bool useKopfFussDatei = this.GetKopfFussAuswahlInformationen(einstellungsRead, this.listKopfDotPfade, out string tempKopfFussFilename);

                        // When a header/footer file is in use, it must exist. It is then copied
                        // into the user output path and used from the copy; a failed copy is
                        // reported as AusgabeFehler.
                        if (!useKopfFussDatei || (!string.IsNullOrEmpty(tempKopfFussFilename) && File.Exists(tempKopfFussFilename)))
                        {
                            string newKopfFussPath = string.Empty;
                            if (useKopfFussDatei)
                            {
                                newKopfFussPath = Path.Combine(this.completeCockPitData.UserAusgabePath, Path.GetFileName(tempKopfFussFilename));

                                try
                                {
                                    File.Copy(tempKopfFussFilename, newKopfFussPath, true);
                                }
                                catch (Exception)
                                {
                                    newKopfFussPath = string.Empty;
                                }
                            }

                            if (!useKopfFussDatei || (!string.IsNullOrEmpty(newKopfFussPath) && File.Exists(newKopfFussPath)))
                            {
                                IRaltevanWaitDlgInOwnThread raltevanWaitdlgPdfWord = null;
                                try
                                {
                                    string wdlgTextTransfer = "Weitergabe des Analysecockpits...";
                                    string wdlgTextTransferShown = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextWordPdfDmsCockpit", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                    if (!string.IsNullOrEmpty(wdlgTextTransferShown))
                                    {
                                        wdlgTextTransfer = wdlgTextTransferShown;
                                    }

                                    // Print and Word share the document creation step. After it,
                                    // Word opens the file without waiting, while print starts the
                                    // print verb and waits up to 300000 ms, which is 5 minutes.
                                    if (forwhat == AusgabeWord || forwhat == AusgabeDruck)
                                    {
                                        raltevanWaitdlgPdfWord = this.ShowWaitDlg(wdlgTextTransfer);
                                        errornumber = this.WordDocumentCreation(dotxVorlageSelection, docxFilename, useKopfFussDatei, kopfFussValues, newKopfFussPath);

                                        if (errornumber == KeinFehler)
                                        {
                                            if (useKopfFussDatei)
                                            {
                                                new DvtToOpenXml("ANSE").Merge(docxFilename, newKopfFussPath, null);
                                            }

                                            ProcessStartInfo processStartInfo = new ProcessStartInfo(docxFilename);

                                            if (forwhat == AusgabeDruck)
                                            {
                                                processStartInfo.Verb = "Print";
                                                processStartInfo.CreateNoWindow = true;
                                                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                            }
                                            else
                                            {
                                                // Only the print path keeps the wait dialog open
                                                // while printing. It is then closed in finally.
                                                if (raltevanWaitdlgPdfWord != null)
                                                {
                                                    raltevanWaitdlgPdfWord.Close();
                                                }

                                                raltevanWaitdlgPdfWord = null;
                                            }

                                            if (forwhat == AusgabeWord)
                                            {
                                                if (raltevanWaitdlgPdfWord != null)
                                                {
                                                    raltevanWaitdlgPdfWord.Close();
                                                }

                                                raltevanWaitdlgPdfWord = null;
                                                Process.Start(processStartInfo);
                                            }
                                            else
                                            {
                                                using (var winwordProc = new Process())
                                                {
                                                    winwordProc.StartInfo = processStartInfo;
                                                    winwordProc.Start();
                                                    winwordProc.WaitForExit(300000);
                                                }
                                            }
                                        }
                                    }
                                    else if (forwhat == AusgabePdf || forwhat == AusgabeDokorg)
                                    {
                                        int selectedPdfIndex = -1;
                                        if (this.listSettings != null && this.listSettings.Count >= 8)
                                        {
                                            selectedPdfIndex = this.listSettings[7];
                                        }

                                        if (forwhat == AusgabeDokorg)
                                        {
                                            // Document management always writes to a new temp PDF
                                            // instead of the dialog name, and AfterPdfCleanupFiles
                                            // receives true for this case.
                                            filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".pdf");
                                        }

                                        // A view index of 0 or below falls back to the standard
                                        // PDF profile from the settings.
                                        if (selectedPdfIndex <= 0)
                                        {
                                            if (einstellungsRead?.TabeAusgeben != null)
                                            {
                                                selectedPdfIndex = einstellungsRead.TabeAusgeben.StandardPDFProfil;
                                            }
                                        }

                                        if (string.IsNullOrEmpty(filename))
                                        {
                                            errornumber = AusgabeFehler;
                                        }
                                        else
                                        {
                                            errornumber = this.PdfCreation(dotxVorlageSelection, useKopfFussDatei, kopfFussValues, selectedPdfIndex, docxFilename, newKopfFussPath, filename, wdlgTextTransfer);
                                            if (errornumber == KeinFehler && forwhat == AusgabeDokorg)
                                            {
                                                errornumber = this.DmsAufruf(filename);
                                            }
                                        }

                                        // Cleanup runs after both success and failure of the PDF
                                        // step.
                                        AnseBaseWorkItem.AfterPdfCleanupFiles(forwhat == AusgabeDokorg, filename);
                                    }
                                    else
                                    {
                                        errornumber = AusgabeFehler;
                                    }
                                }
                                catch (Exception)
                                {
                                    errornumber = AusgabeFehler;
                                }
                                finally
                                {
                                    if (raltevanWaitdlgPdfWord != null)
                                    {
                                        raltevanWaitdlgPdfWord.Close();
                                    }
                                }

                                // The copied header/footer file is deleted in every case. Delete
                                // on an empty path throws, and that exception is swallowed as
                                // well.
                                try
                                {
                                    File.Delete(newKopfFussPath); // im user-Pfad kopierte Kopf-/Fußzeilendatei löschen
                                }
                                catch (Exception)
                                {
                                    // unlösbare Ausnahme wird dann nicht behandelt;
                                }
                            }
                            else
                            {
                                errornumber = AusgabeFehler;
                            }
                        }
                        else
                        {
                            errornumber = AusgabeFehler;
                        }
                    }
                }
            }
            catch (Exception)
            {
                this.isWordPdfDruckDmsInAction = false;
            }

            // Only -1 is excluded here, and -1 comes only from PdfCreation when the security
            // settings of the PDF profile are incomplete, so no general error message is shown for
            // that case. Every other non-zero number, including 30 when the Word version is below
            // 12, is passed on to ShowError.
            if (errornumber != KeinFehler && errornumber != -1)
            {
                this.ShowError(errornumber);
            }

            this.isWordPdfDruckDmsInAction = false;
        }

        /// <summary>
        /// anhand der vorhandenen Daten die Worddateiausgabe machen
        /// </summary>
        /// <param name="selectionindex">
        /// gewählte Vorlage
        /// </param>
        /// <param name="filename">
        /// Ausgabe DOCX-Dateiname
        /// </param>
        /// <param name="useKopFussZeile">
        /// true = KopfFuss soll aus einer Datei kopiert- und in der Ausgabedatei eingefügt werden
        /// </param>
        /// <param name="kopfFussValues">
        /// die KopfFuss-Zeilenbezeichner für die Datei
        /// </param>
        /// <param name="tempKopfFussFilename">
        /// Name der Datei für KopfFuss, der Parameter kann auch leer sein.
        /// </param>
        /// <returns>
        /// = 0, wenn alles ok ist
        /// </returns>
        private int WordDocumentCreation(int selectionindex, string filename, bool useKopFussZeile, string kopfFussValues, string tempKopfFussFilename)
        {
            // Transfer layout for the Word subscriber: mode "2", template index, target file name.
            // The document exists only if someone handles CockpitNachWord; without a subscriber
            // the result is AusgabeFehler.
            IList<string> transferdata = new List<string>();
            transferdata.Add("2");
            transferdata.Add(selectionindex.ToString("D"));
            transferdata.Add(filename);

            if (this.CockpitNachWord == null)
            {
                return AusgabeFehler;
            }
            else
            {
                this.CockpitNachWord(this, new DataEventArgs<IList<string>>(transferdata));

                if (useKopFussZeile)
                {
                    this.ReplaceKopfFussBookmarks(kopfFussValues, tempKopfFussFilename);
                }
            }

            return KeinFehler;
        }

        /// <summary>
        /// anhand der vorhandenen Daten die Pdf-Datei erzeugen
        /// </summary>
        /// <param name="selectionindex">
        /// gewählte Vorlage
        /// </param>
        /// <param name="useKopFussZeile">
        /// true = KopfFuss soll aus einer Datei kopiert- und in der Ausgabedatei eingefügt werden
        /// </param>
        /// <param name="kopfFussValues">
        /// die KopfFuss-Zeilenbezeichner für die Datei
        /// </param>
        /// <param name="pdfsetting">
        /// der Index des PDF-Speichervorgabe
        /// </param>
        /// <param name="docxFilename">
        /// Ausgabe DOCX-Dateiname
        /// </param>
        /// <param name="dotxVorlageFilename">
        /// Name der Kopf-/Fußzeilendatei
        /// </param>
        /// <param name="pdffilename">
        /// Ausgabe Pdf-Dateiname
        /// </param>
        /// <param name="waitDlgStatustext">
        /// Text für den ProgressDlg
        /// </param>
        /// <returns>
        /// = 0, wenn alles ok ist
        /// </returns>
        private int PdfCreation(int selectionindex, bool useKopFussZeile, string kopfFussValues, int pdfsetting, string docxFilename, string dotxVorlageFilename, string pdffilename, string waitDlgStatustext)
        {
            IRaltevanWaitDlgInOwnThread raltevanWaitdlg = null;
            try
            {
                return AnseBaseWorkItem.PdfErzeugung(pdfsetting, docxFilename, dotxVorlageFilename, pdffilename, () =>
                {
                    raltevanWaitdlg = this.ShowWaitDlg(waitDlgStatustext);
                    // Its result is ignored here, so a missing Word subscriber does not stop the
                    // PDF step.
                    this.WordDocumentCreation(selectionindex, docxFilename, useKopFussZeile, kopfFussValues, dotxVorlageFilename);
                });
            }
            finally
            {
                if (raltevanWaitdlg != null)
                {
                    raltevanWaitdlg.Close();
                }
            }
        }

        /// <summary>
        /// stellt die abgefangenen Fehler dar
        /// </summary>
        /// <param name="errornumber">
        /// die Fehlernummer
        /// </param>
        private void ShowError(int errornumber)
        {
            // Maps internal error numbers to message ids. Unlisted numbers, for example 1001
            // (AusgabeFehler), fall back to 00040.
            string messageToShow;
            switch (errornumber)
            {
                case 1:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00040";
                        break;
                    }

                case 2:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00041";
                        break;
                    }

                case 3:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00042";
                        break;
                    }

                case 4:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00043";
                        break;
                    }

                case 5:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00044";
                        break;
                    }

                case 6:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00045";
                        break;
                    }

                case 10:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00046";
                        break;
                    }

                case 11:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00047";
                        break;
                    }

                case 12:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00050";
                        break;
                    }

                case 22:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00049";
                        break;
                    }

                case 23:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00048";
                        break;
                    }

                case 30:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00059";
                        break;
                    }

                case 31:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00060";
                        break;
                    }

                case 32:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00061";
                        break;
                    }

                case 51:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00051";
                        break;
                    }

                case 52:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00052";
                        break;
                    }

                case 53:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00053";
                        break;
                    }

                case 54:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00054";
                        break;
                    }

                case 55:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00055";
                        break;
                    }

                case 56:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00056";
                        break;
                    }

                case 57:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00057";
                        break;
                    }

                default:
                    {
                        messageToShow = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00040"; // allgemeiner Hinweis
                        break;
                    }
            }

            this.EasyMessageShow(messageToShow, null, string.Empty);
        }

        /// <summary>
        /// The check returns true, meaning output is restricted, only if security is active and the
        /// extended principal lacks role W0000002#0201. Without a security manager or without a
        /// NukoPrincipal, output stays allowed.
        /// </summary>
        private bool NukoAusgebenCheck()
        {
            if (this.securityManager != null)
            {
                if (!this.securityManager.IsActive)
                {
                    return false;
                }

                this.securityManager.ExtendPrincipal("W0000002", "1.0", "1.0", AuthorizationEntryScope.AnyConsultant);

                var aktPrincipal = Thread.CurrentPrincipal as NukoPrincipal;
                if (aktPrincipal != null)
                {
                    return !aktPrincipal.IsInRole("W0000002#0201");
                }
            }

            return false;
        }

        /// <summary>
        /// The check fails when the config service is missing, when component R0000397 is not
        /// installed, or when there is no plug-in manager. Otherwise both industry-report
        /// assemblies are registered from the component's program path and activated. Contains prevents
        /// registering them twice across sessions.
        /// </summary>
        private static bool LoadPluginEbilanzDataService(WorkItem workItem)
        {
            // Prüfung ob Interface da ist
            IConfigDBManager configDbManager = workItem?.Services?.Get<IConfigDBManager>();
            if (configDbManager is null)
            {
                return false;
            }

            IConfigComponent configComponentBranchenbericht =
                configDbManager.ConfigDB.GetComponent("R0000397");
            if (!configComponentBranchenbericht.IsSuccessfullyInstalled())
            {
                return false;
            }

            IPlugInManager plugInManager = workItem.Services.Get<IPlugInManager>();
            if (plugInManager is null)
            {
                return false;
            }

            if (!plugInManager.PlugIns.Contains("Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Interface"))
            {
                plugInManager.PlugIns.Add(
                    new AssemblyPlugIn(
                        "Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Interface",
                        "Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Interface",
                        configComponentBranchenbericht.ProgPath));
            }

            if (!plugInManager.PlugIns.Contains("Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Data"))
            {
                plugInManager.PlugIns.Add(
                    new AssemblyPlugIn(
                        "Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Data",
                        "Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Data",
                        configComponentBranchenbericht.ProgPath));
            }

            // their services are registered when the plug-ins are activated
            plugInManager.ActivatePlugIns();
            return true;
        }
    }
}
