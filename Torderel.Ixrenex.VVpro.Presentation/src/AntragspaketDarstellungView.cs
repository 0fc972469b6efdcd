using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Framework;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Framework.ActionModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.Presentation.AntragspaketDarstellungView")]
    [ActionContext("View")]
    public class AntragspaketDarstellungView : UserControl , ISmartPartInfoProvider
    {
        #region Members
        private AntragspaketDarstellungController controller;
        private ISettingsManager settingsManager;
        private IActionForProgramStatistics actionForProgramStatistics;

        #endregion
        #region Action die in dieser View vorhanden sind
        #region Aktualisieren der Pakete
        /// <summary>
        /// Status abfrage ob das Kommando aktiv ist
        /// </summary>
        /// <param name="status"></param>
        [ActionStatus("Torderel.EUVV.Validate")]
        public void FileNewState(CommandStatusQueryResult status)
        {
            //Aktion Aktualisieren soll immer ausführbar sein
            status.Executable = true;
        }

        /// <summary>
        /// Wird von dem Command Manager Aufgruf wenn das Kommando aufgerufen wird Torderel.EUVV.Validate
        /// </summary>
        [ActionTarget("Torderel.EUVV.Validate")]
        public void OnValidatePakete()
        {
            try
            {
                this.controller.ValidatePakete();
            }
            catch (Exception ex)
            {
                // The error is shown to the user and then rethrown, so the caller still sees the
                // failure.
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #endregion

        #region IActionForProgramStatistics
        /// <summary>
        /// Eigenschaft vom Typ IActionForProgramStatistics, die die Id einer Aktion übergeben bekommt,
        /// diese dann für ein Programmstatistik verwendet
        /// </summary>
        private IActionForProgramStatistics ActionForProgramStatistics
        {
            get
            {
                // The service is fetched once and cached. Because it is read through the
                // controller's WorkItem, it can only be used after the Controller dependency has
                // been injected.
                return this.actionForProgramStatistics ?? (this.actionForProgramStatistics = this.controller.WorkItem.Services.Get<IActionForProgramStatistics>(true));
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public AntragspaketDarstellungView()
        {
            InitializeComponent();
        }

        #region Ereignise

        /// <summary>
        /// Topic: URI-Identifizierer für das Thema, das ausgelöst werden soll (SetUpBoundaryData)
        /// </summary>
        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        /// <summary>
        /// Topic: URI-Identifizierer für das Thema, das ausgelöst werden soll
        /// </summary>
        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

        #endregion

        #region Löschen eines Pakets aus der View

        #region Actions OnDeleteAntragspaketState,OnDeleteAntragspaket 

        /// <summary>
        /// Status abfrage ob das Kommando aktiv ist
        /// </summary>
        /// <param name="status"></param>
        [ActionStatus("VVpro.Antragspaket.Delete")]
        public void OnDeleteAntragspaketState(CommandStatusQueryResult status)
        {
            try
            {
                // Standardmäßig Kommando deaktivieren
                status.Executable = false;

                // A null Selection is treated the same as an empty one, so the command stays
                // disabled instead of throwing.
                if (this.gridPaketUebersicht.Selection != null && this.gridPaketUebersicht.Selection.Rows.Count > 0)
                    // Kommando aktivieren
                    status.Executable = true;
                }
                catch (Exception ex)
                {
                    // Status queries only trace the error and show no dialog, because they run
                    // often and a message box would keep reappearing. The exception still
                    // propagates.
                    EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                    throw;
                }
            }

        /// <summary>
        /// Wird von dem Command Manager Aufgruf wenn das Kommando aufgerufen wird VVpro.Antragspaket.Delete
        /// </summary>
        [ActionTarget("VVpro.Antragspaket.Delete")]
        public void OnDeleteAntragspaket()
        {
            try
            {
                List<int> ListUrl = new List<int>();

                //Verifikation der angeklickten Zeilen
                foreach (GridRow Zeile in gridPaketUebersicht.Selection.Rows)
                {
                    //Wert der ID ermitteln
                    object SelectedElement = Zeile.GetCellValue(this.gridPaketUebersicht.GetColumn(0, "Id"));
                    //Convert ID to int32
                    int IdToInt32 = Convert.ToInt32(SelectedElement);
                    //Antragspaket zu löschende ID übergeben
                    ListUrl.Add(IdToInt32);
                }
                //Löschen
                this.controller.SelectedAntragspaketForDelete(ListUrl);


                // Save the current layout before the data source is rebound, because rebinding
                // rebuilds the columns and would otherwise lose widths and order the user changed
                // since the last save. ReadGridSettings below then puts that layout back.
                WriteGridSettings();

                //parameter von ExtendedGrid neu laden
                gridPaketUebersicht.DataSource = this.controller.dsColNames;

                //Settings laden
                ReadGridSettings();
                // Rebinding and loading settings reset these column properties, so they are set
                // again here exactly as in OnLoad. Column 0 is the hidden Id column and column 1
                // holds the icon. Keep both places in step.
                gridPaketUebersicht.GetColumn(0, 0).ColHeaderLines = 2;
                gridPaketUebersicht.GetColumn(0, 0).Visible = false;
                gridPaketUebersicht.GetColumn(0, 1).MinWidth = 18; // Breite des Icons

            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }


        #endregion Actions
        #endregion Löschen eines Pakets aus der View

        #region Öffnen eine Pakets aus der View

        #region Actions OnOpenAntragspaketState,OnOpenAntragspaket

        /// <summary>
        /// Status abfrage ob das Kommando aktiv ist
        /// </summary>
        /// <param name="status"></param>
        [ActionStatus("VVpro.Antragspaket.Open")]
        public void OnOpenAntragspaketState(CommandStatusQueryResult status)
        {
            try
            {
                // Standardmäßig Kommando deaktivieren
                status.Executable = false;

                // This uses the same selection rule as delete. At least one selected row is
                // needed.
                if (this.gridPaketUebersicht.Selection != null && this.gridPaketUebersicht.Selection.Rows.Count > 0)
                    // Kommando aktivieren
                    status.Executable = true;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Wird von dem Command Manager Aufgruf wenn das Kommando aufgerufen wird VVpro.Antragspaket.Open
        /// </summary>
        [ActionTarget("VVpro.Antragspaket.Open")]
        public void OnOpenAntragspaket()
        {
            try
            {
                // The controller decides from the number of selected rows whether opening may go
                // ahead. When it refuses, nothing is opened and no statistics are recorded.
                if( !this.controller.PossibleToOpen( this.gridPaketUebersicht.Selection.Rows.Count))
                {
                    return;
                }
                List<int> ListUrl = new List<int>();
                
                //Verifikation der angeklickten Zeilen
                foreach (GridRow Zeile in gridPaketUebersicht.Selection.Rows)
                {
                    //Wert der ID ermitteln
                    object SelectedElement = Zeile.GetCellValue(this.gridPaketUebersicht.GetColumn(0, "Id"));
                    // The same conversion rules apply here. A null cell yields id 0.
                    int IdToInt32 = Convert.ToInt32(SelectedElement);
                    ListUrl.Add(IdToInt32);
                }

                // One statistics entry and one display event are raised per selected package, so
                // opening three rows records three uses and opens three packages.
                foreach(int antragspaketId in ListUrl)
                {
                    this.ActionForProgramStatistics.Execute("Torderel.EUVV.Paket.Bearbeiten");
                    this.FireAntragspaketAnzeigenEvent(antragspaketId);
                }

            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }


        #endregion Actions
        #endregion Öffnen eine Pakets aus der View

        #region Duplizieren eines Antrags aus der View

        #region Actions OnAntragDuplizierenState,OnAntragDuplizieren

        /// <summary>
        /// Status abfrage ob das Kommando aktiv ist
        /// </summary>
        /// <param name="status"></param>
        [ActionStatus("VVpro.Antragspaket.Duplizieren")]
        public void OnAntragDuplizierenState(CommandStatusQueryResult status)
        {
            try
            {
                // Standardmäßig Kommando deaktivieren
                status.Executable = false;

                // This also uses the same selection rule. Duplicating needs at least one selected
                // row.
                if (this.gridPaketUebersicht.Selection != null && this.gridPaketUebersicht.Selection.Rows.Count > 0)
                    // Kommando aktivieren
                    status.Executable = true;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Wird von dem Command Manager Aufgruf wenn das Kommando aufgerufen wird VVpro.Antragspaket.Duplizieren
        /// </summary>
        [ActionTarget("VVpro.Antragspaket.Duplizieren")]
        public void OnAntragDuplizieren()
        {
            try
            {
                // This uses the same PossibleToOpen row-count gate as opening. A refused
                // duplication returns before any package is copied.
                if( !this.Controller.PossibleToOpen( this.gridPaketUebersicht.Selection.Rows.Count))
                {
                    return;
                }
                List<int> ListUrl = new List<int>();
                
                //Verifikation der angeklickten Zeilen
                foreach (GridRow Zeile in gridPaketUebersicht.Selection.Rows)
                {
                    //Wert der ID ermitteln
                    object SelectedElement = Zeile.GetCellValue(this.gridPaketUebersicht.GetColumn(0, "Id"));
                    //Convert ID to int32
                    int IdToInt32 = Convert.ToInt32(SelectedElement);
                    //Antragspaket zu duplizierende ID übergeben
                    ListUrl.Add(IdToInt32);
                }


                // Packages are duplicated one at a time. If one fails, the ones before it are
                // already duplicated and the rest are skipped, because the exception leaves the
                // loop.
                foreach(int antragspaketId in ListUrl)
                {
                    this.ActionForProgramStatistics.Execute("Torderel.EUVV.Antrag.KopieErzeugen");
                    this.controller.DuplicateAntragspaket(antragspaketId);
                }
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }


        #endregion Actions
        #endregion Duplizieren eines Antrags aus der View

        #region Actions OnOpenGridEinstellungenState,OnOpenGridEinstellungen 

        /// <summary>
        /// Status abfrage ob das Kommando aktiv ist
        /// </summary>
        /// <param name="status"></param>
        [ActionStatus("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungenState(CommandStatusQueryResult status)
        {
            //Aktion öffnen soll immer ausführbar sein
            status.Executable = true;
            }
            /// <summary>
            /// Wird von dem Command Manager Aufgruf wenn das Kommando aufgerufen wird Torderel.EUVV.GridEinstellungen.Open
            /// </summary>
        [ActionTarget("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungen()
        {
            try
            {
                gridPaketUebersicht.ShowGridSettingsDialog();
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }

        }

        #endregion Actions

        #region Neue Antragspakete

        #region Actions  OnAntragsPaket

        /// <summary>
        /// Status abfrage ob das Kommando aktiv ist
        /// </summary>
        /// <param name="status"></param>
        [ActionStatus("VVpro.Antragspaket.Neu")]
        public void OnAntragsPaketState(CommandStatusQueryResult status)
        {
            //Antragspaket neu erstellt kann immer Ausgeführt werden
            status.Executable = true;
            }
            /// <summary>
            /// Wird von dem Command Manager Aufgruf wenn das Kommando aufgerufen wird VVpro.Antragspaket.Neu
            /// </summary>
        [ActionTarget("VVpro.Antragspaket.Neu")]
        public void OnAntragsPaket()
        {
            try
            {
                ActionForProgramStatistics.Execute("Torderel.EUVV.Paket.Neu_Hauptseite_Link");
                FireNeuesPaketEvent();
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }


        #endregion Actions

        #endregion Neue Antragspakete

        /// <summary>
        /// Initialisiert das Kontextmenu der Grid.Antragspakete
        /// </summary>
        private void InitGridVATRefundApplicationPackageContextMenu()
        {
            // Menu entries appear in the order they are added. The default grid entries come after
            // the package commands.
            IContextMenuBuilder contextMenuBuilder = controller.WorkItem.Services.Get<IContextMenuBuilder>();
            contextMenuBuilder.AttachToGrid(this.gridPaketUebersicht, controller.WorkItem);
            contextMenuBuilder.AddMenuItem("VVpro.Antragspaket.Neu", false);
            contextMenuBuilder.AddMenuItem("VVpro.Antragspaket.Open", false);
            contextMenuBuilder.AddMenuItem("VVpro.Antragspaket.Duplizieren", false);
            contextMenuBuilder.AddMenuItem("VVpro.Antragspaket.Delete", true);
            contextMenuBuilder.AddDefaultGridMenuEntries();
        }

        /// <summary>
        /// Property des Controllers
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.NotAllowed)]
        public AntragspaketDarstellungController Controller
        {
            get { return this.controller; }
            set { this.controller = value; }
        }

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="e"></param>
        /// 
        protected override void OnLoad(EventArgs e)
        {
            // Base loading runs first so that the controls exist before the WorkItem-dependent
            // setup below.
            base.OnLoad(e);

            //WorkItem setzen
            //neue Antragspaket-Seite
            this.Filter_Label_Antragspakete.OwnerWorkItem = this.Controller.WorkItem;

            // title of "windowsmartPartInfo1" is changed dynamically
            windowSmartPartInfo1.Icon = this.controller.WorkItem.Services.Get<ITorderelManager>().ProgrammIcon;

            // refresh data
            FireRefreshSmartPartInfo();

            // The binding source raises CurrentItemChanged from the controller, which drives the
            // window title below.
            bindingSourceAntragspaketDarstellung.DataSource = this.controller;
            gridPaketUebersicht.OwnerWorkItem = this.controller.WorkItem;
            // The Key is the name under which ReadGridSettings and WriteGridSettings store the
            // layout. It must be set before ReadGridSettings runs, and changing it orphans layouts
            // already saved by users.
            gridPaketUebersicht.Key = "GridAntragspaketDarstellung_Pakete";
            gridPaketUebersicht.DefaultSettingsContextKey = "Torderel";
            // Keeping column captions prevents the grid from replacing them when settings are
            // applied.
            gridPaketUebersicht.ResetColumnCaption = false;
            gridPaketUebersicht.DataSource = this.controller.dsColNames;
            // The settings manager must be assigned before ReadGridSettings on the next lines,
            // because that method uses this field.
            this.settingsManager = this.controller.WorkItem.Services.Get<ISettingsManager>();

            ReadGridSettings();
            gridPaketUebersicht.GetColumn(0, 0).ColHeaderLines = 2;
            gridPaketUebersicht.GetColumn(0, 0).Visible = false;
            this.gridPaketUebersicht.GetColumn(0, 1).MinWidth = 18; // Breite des Icons

            //Initialisierung des Kontextmenus
            InitGridVATRefundApplicationPackageContextMenu();
            // This sets the label to the "Alle" presentation text, so IsActiveFilter reports
            // "Alle" as checked from the start. No filter event is raised here, so the
            // controller's initial data is shown as it is.
            this.InitFilterButton();
        }

        /// <summary>
        /// OnEnter-Event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Entering the view activates its action context, so the ActionStatus and ActionTarget
            // methods of this class take part in command routing. OnLeave deactivates it again.
            if (this.ActivateActionContext != null)
            {
                this.ActivateActionContext(this, new ActionContextEventArgs(this));
            }
        }

        /// <summary>
        /// OnLeave-Event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            if (this.DeactivateActionContext != null)
            {
                this.DeactivateActionContext(this, new ActionContextEventArgs(this));
            }
            // The layout is saved whenever focus leaves the view, so column changes persist
            // without an explicit save action.
            WriteGridSettings();
        }

        #region ISmartPartInfoProvider members
        /// <summary>
        /// Get the SmartPartInfo for this view
        /// </summary>
        /// <param name="smartPartInfoType">smartPartInfoType</param>
        /// <returns>smartPartInfo</returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }
        /// <summary>
        /// Refresh SmartPartInfo
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            // Copying the delegate to a local first means that a handler unsubscribing between the
            // null check and the call cannot cause a NullReferenceException.
            EventHandler tmp = this.RefreshSmartPartInfo;
            if (tmp != null) tmp(this, EventArgs.Empty);
        }

        #endregion ISmartPartInfoProvider members 
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antragspaket.Neu")]
        public event EventHandler neuesPaketEvent;

        public void FireNeuesPaketEvent()
            {
            EventHandler tmp = this.neuesPaketEvent;
            if (tmp != null)
            {
                // The sender is a fixed string rather than this view. Subscribers must not cast it
                // to the view.
                tmp("NeuesPaketEvent", EventArgs.Empty);
            }
        }

        /// <summary>
        /// Deklaration des Ereignisses
        /// 
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antragspaket.Anzeigen")]
        public event EventHandler<DataEventArgs<int>> AntragspaketAnzeigenEvent;

        public void FireAntragspaketAnzeigenEvent(int idVATRefundApplicationPackages)
        {
            EventHandler<DataEventArgs<int>> tmp = this.AntragspaketAnzeigenEvent;
                if (tmp != null)
                {
                DataEventArgs<int> eventArgs = new DataEventArgs<int>(idVATRefundApplicationPackages);
                    // The sender is a fixed string here too, and the package id travels in the
                    // event data.
                    tmp("AntragspaketAnzeigenEvent", eventArgs);
                }
            }

        /// <summary>
        /// Datclick-Option auf einem Element des Gridfelds 'gridPaketUebersicht'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridPaketUebersicht_DoubleClickSelectedRow_1(object sender, Torderel.Framework.Windows.Controls.DoubleClickEventArgs e)
        {
            ActionForProgramStatistics.Execute("Torderel.EUVV.Paket.Bearbeiten");
            // This reads column 0 by position, while the command handlers look up the column named
            // "Id". Both only work while the Id column stays first. The string round trip throws
            // FormatException for a value that is not numeric, and nothing in this handler catches
            // it.
            string TmpId = e.CurrentRow.GetCellValue(gridPaketUebersicht.GetColumn(0, 0)).ToString();
            var Id = Convert.ToInt32(TmpId);
            FireAntragspaketAnzeigenEvent(Id);
        }

        #region  Neue Pakete
        private void ellNeuesPaket_LinkClicked(object sender, EventArgs e)
        {
            ActionForProgramStatistics.Execute("Torderel.EUVV.Paket.Neu_Hauptseite_Link");
            FireNeuesPaketEvent();
        }

        #endregion

        /// <summary>
        /// Text im Filterfeld Aktualisieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridPaketUebersicht_RowsDeleted(object sender, EventArgs e)
    {
        this.gridPaketUebersicht.RefreshNoDataPrompt();
    }

        /// <summary>
        /// Text im Filterfeld Aktualisieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridPaketUebersicht_RowAdded(object sender, RowEventArgs e)
    {
        this.gridPaketUebersicht.RefreshNoDataPrompt();
    }

    #region - Filter Antragspaketeansicht
    #region - Action Status
    /// <summary>
    /// Filterfeld aktualisieren
    /// </summary>
    /// <param name="status"></param>
    [ActionStatus("Torderel.EUVV.Filter.Antragspakete.Alle")]
    [ActionStatus("Torderel.EUVV.Filter.Antragspakete.Uebermittelt")]
    [ActionStatus("Torderel.EUVV.Filter.Antragspakete.nichtUebermittelt")]
    public void OnStatusFilterMenuItems(CommandStatusQueryResult status)
    {
        // Prüfen ob der aktuell eingestellte Filter übereinstimmt
        // Wenn ja, das Kommando als aktiv markieren, ansonsten als inaktiv
        status.IsChecked = IsActiveFilter(status.CommandName);
    }
        /// <summary>
        /// Prüfung des ActionKeys auf den gesetzten Filter
        /// </summary>
        /// <param name="actionKey">ActionKey</param>
        /// <returns>True/False</returns>
    private bool IsActiveFilter(string actionKey)
    {
        IPresentationManager pManager =
            this.controller.WorkItem.Services.Get<IPresentationManager>();
            IPresentation presentation = pManager.GetPresentation(actionKey, this.controller.WorkItem);

            // The active filter is not stored anywhere. It is inferred by comparing the label text
            // with the presentation text of the action key, ignoring case. This only works while
            // every filter handler writes exactly that presentation text into the label.
            if (String.Compare(Filter_Label_Antragspakete.Text, presentation.Text,
            StringComparison.InvariantCultureIgnoreCase) == 0)
                return true;

        return false;
    }
        #endregion

        #region -FilterButton-Funktionen

        /// <summary>
        /// Setzen des Inits-Textes
        /// Filterfeld aktualisieren
        /// </summary>
        private void SetInitTextForFilterButtonLable()
        {
            IPresentationManager pManager = 
                this.controller.WorkItem.Services.Get<IPresentationManager>();
            IPresentation Presentation =
                pManager.GetPresentation("Torderel.EUVV.Filter.Antragspakete.Alle", this.Controller.WorkItem);

            this.Filter_Label_Antragspakete.Text = Presentation.Text;
            this.FilterButtonAntragspakete.OwnerWorkItem = this.Controller.WorkItem;
        }

        /// <summary>
        /// FilterButton 'FilterButtonAntragspakete' initialisieren
        /// </summary>
        private void InitFilterButton()
        {
            // The label text must come from the same presentation as the "Alle" action. Otherwise
            // the text comparison in IsActiveFilter never matches.
            SetInitTextForFilterButtonLable();

            //Hinzufügen der ControlTemplates
            FilterButtonAntragspakete.OwnerWorkItem = controller.WorkItem;

            ICommandBarControlTemplate MenuFilterTemplate =
                FilterButtonAntragspakete.CommandBarHost.AddNewControlTemplate(
                "Torderel.EUVV.Filter.Antragspakete.MenuBar",
                "Torderel.EUVV.Filter.Antragspakete.MenuBar", 
                    CommandBarControlTemplateStyle.TextAndImage
            );

            // Templates hinzufügen
            // "Alle"
            ICommandBarControlTemplate MenuFilterTemplate_Alle =
               FilterButtonAntragspakete.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Antragspakete.Alle", "Torderel.EUVV.Filter.Antragspakete.Alle", CommandBarControlTemplateStyle.Text);
            // "Übermittelt"
            ICommandBarControlTemplate MenuFilterTemplate_Uebermittelt =
                FilterButtonAntragspakete.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Antragspakete.Uebermittelt", "Torderel.EUVV.Filter.Antragspakete.Uebermittelt", CommandBarControlTemplateStyle.Text);
            // "Nicht Übertmittelt"
            ICommandBarControlTemplate MenuFilterTemplate_NichtUebermittelt =
                FilterButtonAntragspakete.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Antragspakete.nichtUebermittelt", "Torderel.EUVV.Filter.Antragspakete.nichtUebermittelt", CommandBarControlTemplateStyle.Text);

            // Buttons hinzufügen
            MenuFilterTemplate.AddControlTemplate(MenuFilterTemplate_Alle);
            // The menu lists "Nicht übermittelt" before "Übermittelt". This order is independent
            // of the filter numbers 2 and 3 that the handlers send.
            MenuFilterTemplate.AddControlTemplate(MenuFilterTemplate_NichtUebermittelt);
            MenuFilterTemplate.AddControlTemplate(MenuFilterTemplate_Uebermittelt);

            SetDropDownPopupItem(MenuFilterTemplate);
        }

        /// <summary>
        /// Clicked Button 'FilterButtonAntragspakete' und vorhandene ControlTemplates zuweisen
        /// </summary>
        /// <param name="menuFilterTemplate"></param>
        private void SetDropDownPopupItem(ICommandBarControlTemplate menuFilterTemplate)
        {
            // Reflection wird verwendet, da nur wpfControlContainer verwendet werden können
            // ergo muss das PopupItem vom darunterliegenden InnerControl gesetzt werden
            System.Reflection.PropertyInfo property =
                this.FilterButtonAntragspakete.InnerControl.GetType().GetProperty("PopupItem");
            // If the inner control has no PopupItem property, the filter button simply gets no
            // drop-down menu, and no error is raised.
            if (property != null)
            property.SetValue(this.FilterButtonAntragspakete.InnerControl, menuFilterTemplate.PlatformObject, null);
        }

        #region - Filter Ereignise ausführen
        /// <summary>
        /// Text im Filterfeld Aktualisieren
        /// </summary>
        [ActionTarget("Torderel.EUVV.Filter.Antragspakete.Alle")]
        public void FilterAntragspaketeAlleHandler()
        {
            try
            {
                IPresentationManager pManager =
                    this.controller.WorkItem.Services.Get<IPresentationManager>();

                IPresentation Presentation =
                    pManager.GetPresentation("Torderel.EUVV.Filter.Antragspakete.Alle", this.controller.WorkItem);

                this.Filter_Label_Antragspakete.Text =
                    Presentation.Text;
                // Filter-Event feuern
                this.FireGefiltertesAntragspaketeAnzeigenEvent(1);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }
        /// <summary>
        /// Text im Filterfeld Aktualisieren
        /// </summary>
        [ActionTarget("Torderel.EUVV.Filter.Antragspakete.Uebermittelt")]
        public void FilterAntragspaketeUebermitteltHandler()
        {
            try
            {
                IPresentationManager pManager =
                    this.controller.WorkItem.Services.Get<IPresentationManager>();

                IPresentation Presentation =
                    pManager.GetPresentation("Torderel.EUVV.Filter.Antragspakete.Uebermittelt", this.controller.WorkItem);

                this.Filter_Label_Antragspakete.Text =
                    Presentation.Text;

                // Filter-Event feuern
                this.FireGefiltertesAntragspaketeAnzeigenEvent(2);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }
        /// <summary>
        /// Text im Filterfeld Aktualisieren
        /// </summary>
        [ActionTarget("Torderel.EUVV.Filter.Antragspakete.nichtUebermittelt")]
        public void FilterAntragspaketeNichtUebermitteltHandler()
        {
            try
            {
                IPresentationManager pManager =
                    this.controller.WorkItem.Services.Get<IPresentationManager>();

                IPresentation Presentation =
                    pManager.GetPresentation("Torderel.EUVV.Filter.Antragspakete.nichtUebermittelt", this.controller.WorkItem);

                this.Filter_Label_Antragspakete.Text =
                    Presentation.Text;

                // Filter-Event feuern
                this.FireGefiltertesAntragspaketeAnzeigenEvent(3);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }


        #endregion

        #region - Event-Feuern und Resubscription
        /// <summary>
        ///  Event, zur Behandlung der Filter-Abfrage für das Grid & Kommunikation mit Controller
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Filter.FilterAntragspakete")]
        public event EventHandler<DataEventArgs<int>> filterAntragspaketeEvent;
        /// <summary>
        /// Typ des zu filternden Antrags im Grid wird geschickt
        /// </summary>
        /// <param name="filterTyp"></param>
        public void FireGefiltertesAntragspaketeAnzeigenEvent(int filterTyp)
        {
            EventHandler<DataEventArgs<int>> tmp = this.filterAntragspaketeEvent;
            if (tmp != null)
            {
                DataEventArgs<int> eventArgs = new DataEventArgs<int>(filterTyp);
                // The filter number travels in the event data, and the sender is a fixed string.
                tmp("FilterAntragspaketeEvent", eventArgs);
            }
        }
        /// <summary>
        /// Reaktion auf gefeuerte Events
        /// Aufrufen & Anzeigen des gefilterten Antrags im Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Key"></param>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterPaketeEvent")]
        public void OnAntragLaden(object sender, DataEventArgs<string> Key)
        {
            try
            {
            // The keys must match exactly, including case. Any other key is silently ignored and
            // leaves the current filter unchanged.
            switch (Key.Data)
            {
                case "Antragspaket.Alle":
                    this.FilterAntragspaketeAlleHandler();
                    break;
                case "Antragspaket.Uebermittelt":
                    this.FilterAntragspaketeUebermitteltHandler();
                    break;
                case "Antragspaket.NichtUebermittelt":
                    this.FilterAntragspaketeNichtUebermitteltHandler();
                    break;
            }
        }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }
        #endregion
        #endregion
        #endregion
    #region - Settings:Laden&Speichern des Grids
        /// <summary>
        /// Loads the data grid view settings saved in the user settings.
        /// </summary>
        private void ReadGridSettings()
        {
            // This loads the settings stored under the grid's Key and applies them to the grid's
            // current columns, so it must run after the DataSource has been set.
            GridSettings gridSettings = this.settingsManager.ReadSettings<GridSettings>(this.gridPaketUebersicht.Key);

            this.gridPaketUebersicht.LoadSettings(this.gridPaketUebersicht, gridSettings);
        }

        /// <summary>
        /// Writes the data grid view settings to the user settings.
        /// </summary>
        private void WriteGridSettings()
        {
            // The layout is stored through the shared helper with the same settings manager, so it
            // can be read back under the grid's Key.
            PresentationHelperFunctions.SaveGridSettings(this.gridPaketUebersicht, this.settingsManager);
        }
    #endregion

        private void bindingSourceAntragspaketDarstellung_CurrentItemChanged(object sender, EventArgs e)
        {
            // der Titel vom Windowsmartpartinfo kann dynamisch geändert werden
            if (this.windowSmartPartInfo1.Title != this.controller.Titel)
            {
                this.windowSmartPartInfo1.Title = this.controller.Titel;
                this.FireRefreshSmartPartInfo();
            }
        }

        /// <summary>
        /// Access to Datapackage collection grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridPaketUebersicht_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            // The Delete key calls the handler directly and skips the OnDeleteAntragspakete status
            // check. The handler therefore runs even when the grid reports no selection.
            this.OnDeleteAntragspaket();
        }
    }

        /// <summary>
        /// Access to Datapackage collection grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridPaketUebersicht_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
        {
            // The Enter key also calls the open handler directly and skips its status check.
            // PossibleToOpen inside the handler still applies.
            this.OnOpenAntragspaket();
        }

        #region
        /// <summary>
        /// Status abfrage ob das Kommando aktiv ist
        /// </summary>
        /// <param name="status"></param>
        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)
        {
            // Kommando immer aktiv
            status.Executable = true;
        }

        /// <summary>
        /// Status abfrage ob das Kommando aktiv ist
        /// </summary>
        /// <param name="status"></param>
        [ActionStatus("VVpro.CopySelection")]
        public void OnStateCopySelection(CommandStatusQueryResult status)
        {
            // Kommando immer aktiv
            status.Executable = true;
        }

        [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnTargetCopyAll()
        {
            try
            {
                IExtendedGridCommonFunctions commonFunctions = this.controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                commonFunctions.CopyAllEntriesToClipboard(this.gridPaketUebersicht);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionTarget("VVpro.CopySelection")]
        public void OnTargetCopySelection()
        {
            try
            {
                IExtendedGridCommonFunctions commonFunctions = this.controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                commonFunctions.CopySelectedEntriesToClipboard(this.gridPaketUebersicht);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }
        #endregion

        #region Vom Komponenten-Designer generierter Code

        private System.ComponentModel.IContainer components = null;
        private BindingSource bindingSourceAntragspaketDarstellung;
        private WindowSmartPartInfo windowSmartPartInfo1;
        private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private ExtendedLinkLabel ellNeuesPaket;
        private ExtendedGrid gridPaketUebersicht;
        private ExtendedDropDownButton FilterButtonAntragspakete;
        private Headline2 Filter_Label_Antragspakete;
        private SmartPartInfoProvider infoProvider;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The grid and other controls are
            // released by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialisierung der Steuerelemente
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AntragspaketDarstellungView));
            this.infoProvider = new SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new ExtendedTableLayoutPanel();
            this.gridPaketUebersicht = new ExtendedGrid();
            this.ellNeuesPaket = new ExtendedLinkLabel();
            this.FilterButtonAntragspakete = new ExtendedDropDownButton();
            this.Filter_Label_Antragspakete = new Headline2();
            this.bindingSourceAntragspaketDarstellung = new BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.bindingSourceAntragspaketDarstellung)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.Title = "{0}";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.BackColor = Color.FromArgb(243, 242, 239);
            this.extendedTableLayoutPanel1.ColumnCount = 5;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.gridPaketUebersicht, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.ellNeuesPaket, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.FilterButtonAntragspakete, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.Filter_Label_Antragspakete, 3, 1);
            this.extendedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 7;
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Size = new Size(850, 400);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // gridPaketUebersicht
            // 
            this.gridPaketUebersicht.ActiveCell = null;
            this.gridPaketUebersicht.ActiveRow = null;
            this.gridPaketUebersicht.AlphaNumericComparisonMode = default(AlphaNumericComparisonMode);
            this.gridPaketUebersicht.BodyContextMenuKey = null;
            this.gridPaketUebersicht.CalcFrequency = default(CalcFrequency);
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridPaketUebersicht, 3);
            this.gridPaketUebersicht.CommandBarHost = null;
            this.gridPaketUebersicht.DefaultSettings = null;
            this.gridPaketUebersicht.DefaultSettingsContextKey = null;
            this.gridPaketUebersicht.DeferredCalculationsEnabled = false;
            this.gridPaketUebersicht.Dock = DockStyle.Fill;
            this.gridPaketUebersicht.GotoSearchStrategy = null;
            this.gridPaketUebersicht.GridSettingsChanged = false;
            this.gridPaketUebersicht.GroupByRowContextMenuKey = null;
            this.gridPaketUebersicht.HeaderContextMenuKey = null;
            this.gridPaketUebersicht.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridPaketUebersicht.Key = null;
            this.gridPaketUebersicht.Location = new Point(10, 89);
            this.gridPaketUebersicht.Margin = new Padding(0);
            this.gridPaketUebersicht.MultiSelect = true;
            this.gridPaketUebersicht.Name = "gridPaketUebersicht";
            this.gridPaketUebersicht.NoDataPrompt = "";
            this.gridPaketUebersicht.OwnerWorkItem = null;
            this.gridPaketUebersicht.PrintTorderelIcon = false;
            this.gridPaketUebersicht.PrintFooter = false;
            this.gridPaketUebersicht.PrintHeader = false;
            this.gridPaketUebersicht.PrintOrientationLandscape = false;
            this.gridPaketUebersicht.ResetColumnCaption = true;
            this.gridPaketUebersicht.SelectedValue = null;
            this.gridPaketUebersicht.ShowNoDataPrompt = false;
            this.gridPaketUebersicht.SimpleSearchProvider = null;
            this.gridPaketUebersicht.Size = new Size(830, 301);
            this.gridPaketUebersicht.TabIndex = 2;
            this.gridPaketUebersicht.TabStop = true;
            this.gridPaketUebersicht.UniversalLayoutGridSettings = null;
            this.gridPaketUebersicht.UniversalLayoutGridSettingsContext = null;
            this.gridPaketUebersicht.UseCalcManager = false;
            this.gridPaketUebersicht.UseDefaultColors = true;
            this.gridPaketUebersicht.ValueMember = null;
            this.gridPaketUebersicht.DoubleClickSelectedRow += new EventHandler<DoubleClickEventArgs>(this.gridPaketUebersicht_DoubleClickSelectedRow_1);
            this.gridPaketUebersicht.KeyDown += new EventHandler<KeyEventArgs>(this.gridPaketUebersicht_KeyDown);
            this.gridPaketUebersicht.KeyCodeEnterSelectedRow += new EventHandler<KeyCodeEnterEventArgs>(this.gridPaketUebersicht_KeyCodeEnterSelectedRow);
            this.gridPaketUebersicht.RowAdded += new EventHandler<RowEventArgs>(this.gridPaketUebersicht_RowAdded);
            this.gridPaketUebersicht.RowsDeleted += new EventHandler<EventArgs>(this.gridPaketUebersicht_RowsDeleted);
            // 
            // ellNeuesPaket
            // 
            this.ellNeuesPaket.AccessibleName = "Neues Paket erstellen";
            this.ellNeuesPaket.AccessibleRole = AccessibleRole.Link;
            this.ellNeuesPaket.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.ellNeuesPaket, 3);
            this.ellNeuesPaket.HintContent = null;
            this.ellNeuesPaket.ImageContent = ((Image)(resources.GetObject("ellNeuesPaket.ImageContent")));
            this.ellNeuesPaket.Location = new Point(10, 56);
            this.ellNeuesPaket.Margin = new Padding(0);
            this.ellNeuesPaket.Name = "ellNeuesPaket";
            this.ellNeuesPaket.Size = new Size(132, 23);
            this.ellNeuesPaket.TabIndex = 1;
            this.ellNeuesPaket.TextContent = "Neues Paket erstellen";
            this.ellNeuesPaket.TextContentActivatedFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.ellNeuesPaket.TextContentActivatedHoverFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.ellNeuesPaket.TextContentFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ellNeuesPaket.TextContentForeColor = Color.FromArgb(15, 15, 15);
            this.ellNeuesPaket.TextContentHoverForeColor = Color.FromArgb(15, 15, 15);
            this.ellNeuesPaket.LinkClicked += new EventHandler(this.ellNeuesPaket_LinkClicked);
            // 
            // FilterButtonAntragspakete
            // 
            this.FilterButtonAntragspakete.AccessibleRole = AccessibleRole.SplitButton;
            this.FilterButtonAntragspakete.Image = ((Image)(resources.GetObject("FilterButtonAntragspakete.Image")));
            this.FilterButtonAntragspakete.Location = new Point(10, 10);
            this.FilterButtonAntragspakete.Margin = new Padding(0);
            this.FilterButtonAntragspakete.Name = "FilterButtonAntragspakete";
            this.FilterButtonAntragspakete.Size = new Size(42, 26);
            this.FilterButtonAntragspakete.TabIndex = 0;
            // 
            // Filter_Label_Antragspakete
            // 
            this.Filter_Label_Antragspakete.AutoSize = true;
            this.Filter_Label_Antragspakete.Dock = DockStyle.Fill;
            this.Filter_Label_Antragspakete.Location = new Point(62, 10);
            this.Filter_Label_Antragspakete.Margin = new Padding(0);
            this.Filter_Label_Antragspakete.Name = "Filter_Label_Antragspakete";
            this.Filter_Label_Antragspakete.OwnerWorkItem = null;
            this.Filter_Label_Antragspakete.Size = new Size(778, 26);
            this.Filter_Label_Antragspakete.TabIndex = 3;
            this.Filter_Label_Antragspakete.Text = "headline21";
            // 
            // bindingSourceAntragspaketDarstellung
            // 
            this.bindingSourceAntragspaketDarstellung.DataSource = typeof(AntragspaketDarstellungController);
            this.bindingSourceAntragspaketDarstellung.CurrentItemChanged += new EventHandler(this.bindingSourceAntragspaketDarstellung_CurrentItemChanged);
            // 
            // AntragspaketDarstellungView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(850, 400);
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.MinimumSize = new Size(300, 0);
            this.Name = "AntragspaketDarstellungView";
            this.Size = new Size(850, 400);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            this.extendedTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.bindingSourceAntragspaketDarstellung)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
