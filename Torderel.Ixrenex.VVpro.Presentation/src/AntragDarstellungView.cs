using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.WorkItemModel;
using System.Reflection;
using System.ComponentModel;
using Torderel.Ixrenex.DDMA.External.Interface;


namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Overview of EU input-tax refund applications: the grid lists them, the actions open, copy,
    /// correct and delete them, and the layout is stored per user under the grid's key.
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.Presentation.AntragDarstellungView")]
    [ActionContext("View")]
    public class AntragDarstellungView : UserControl, ISmartPartInfoProvider
    {
        #region Felder

        private AntragDarstellungController controller;
        private ISettingsManager settingsManager;
        private IActionForProgramStatistics actionForProgramStatistics;

        #endregion

        public AntragDarstellungView()
        {
            InitializeComponent();
        }

        #region ActionHandler

        [ActionTarget("Torderel.EUVV.Validate")]
        public void OnValidateAntraege()
        {
            try
            {
                // Actionsaufruf Plugin
                controller.ValidateAntraege();
            }
            catch (Exception ex)
            {
                // The error is shown and logged, then thrown again, so the caller still sees the
                // failure.
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionStatus("Torderel.EUVV.Validate")]
        public void FileNewState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        /// <summary>
        /// Interner Getter fuer das IActionForProgramStatistics-Service.
        /// </summary>
        private IActionForProgramStatistics ActionForProgramStatistics
        {
            get
            {
                // The service is fetched on first use and then kept; passing true makes Get fail
                // when the service is not registered, instead of returning null.
                if (actionForProgramStatistics == null)
                    actionForProgramStatistics = controller.WorkItem.Services.Get<IActionForProgramStatistics>(true);

                return actionForProgramStatistics;
            }
        }

        #endregion

        /// <summary>
        /// Activation Event
        /// </summary>
        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        /// <summary>
        /// Deactivation Event
        /// </summary>
        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

        #region Events

        [ActionStatus("VVpro.Antrag.Delete.OhneBelege")]
        public void OnDeleteVATRefundAppState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;

                // wenn wenigstens ein Antrag in der Grid markiert ist, dann ist der contextmenu eintrag "löschen" aktiv.
                if (gridAntragsUebersicht.Selection != null && gridAntragsUebersicht.Selection.Rows.Count > 0)
                    status.Executable = true;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        [ActionTarget("VVpro.Antrag.Delete.OhneBelege")]
        public void OnDeleteVATRefundApp()
        {
            try
            {
                // löschen der selektierten Antragszeilen
                List<int> selectedIDs = new List<int>();

                // bereitstellen der selektierten Antragszeilen
                foreach (GridRow objRow in gridAntragsUebersicht.Selection.Rows)
                {
                    // The Id is read by header name; Convert.ToInt32 throws for a cell whose value
                    // is not numeric.
                    object antragsid = objRow.GetCellValue(gridAntragsUebersicht.GetColumn(0, "Id"));
                    int antragsId = Convert.ToInt32(antragsid);
                    selectedIDs.Add(antragsId);
                }
                // The second argument false marks this as the deletion without the linked
                // receipts; the "MitBelege" handler passes true.
                controller.SelectedAntragForDelete(selectedIDs, false);

                // Layout in die Grid Settings schreiben
                WriteGridSettings();

                // andere Datenquelle für Grid-Aufbau setzen
                gridAntragsUebersicht.DataSource = controller.dsColNames;

                // Layout aus den Grid Settings lesen
                ReadGridSettings();

                // These three column settings repeat the ones in OnLoad, because LoadSettings
                // after a rebind would otherwise leave the Id column visible and the header on one
                // line.
                gridAntragsUebersicht.GetColumn(0, 0).ColHeaderLines = 2; //ab Create-EXE V2.7.101.1
                // Column 0 holds the application Id; it stays hidden but is still read by the
                // delete, open and double-click handlers.
                gridAntragsUebersicht.GetColumn(0, 0).Visible = false;
                gridAntragsUebersicht.GetColumn(0, 1).MinWidth = 18;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionStatus("VVpro.Antrag.Delete.MitBelege")]
        public void OnDeleteVATRefundAppWithVVBelegeState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;

                // wenn wenigstens ein Antrag in der Grid markiert ist, dann ist der contextmenu eintrag "löschen" aktiv.
                if (gridAntragsUebersicht.Selection != null && gridAntragsUebersicht.Selection.Rows.Count > 0)
                    status.Executable = true;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        [ActionTarget("VVpro.Antrag.Delete.MitBelege")]
        public void OnDeleteVATRefundAppWithVVBelege()
        {
            try
            {
                // löschen der selektierten Antragszeilen
                List<int> selectedIDs = new List<int>();

                // bereitstellen der selektierten Antragszeilen
                foreach (GridRow objRow in gridAntragsUebersicht.Selection.Rows)
                {
                    object antragsid = objRow.GetCellValue(gridAntragsUebersicht.GetColumn(0, "Id"));
                    int antragsId = Convert.ToInt32(antragsid);
                    selectedIDs.Add(antragsId);
                }
                // The second argument true deletes the linked receipts along with the
                // applications.
                controller.SelectedAntragForDelete(selectedIDs, true);

                // Layout in die Grid Settings schreiben
                WriteGridSettings();

                // andere Datenquelle für Grid-Aufbau setzen
                gridAntragsUebersicht.DataSource = controller.dsColNames;

                // Layout aus den Grid Settings lesen
                ReadGridSettings();

                // These repeat the column settings from OnLoad after the rebind.
                gridAntragsUebersicht.GetColumn(0, 0).ColHeaderLines = 2; //ab Create-EXE V2.7.101.1
                gridAntragsUebersicht.GetColumn(0, 0).Visible = false;
                gridAntragsUebersicht.GetColumn(0, 1).MinWidth = 18;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionStatus("VVpro.Antrag.Open")]
        public void OnOpenVATRefundAppState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;

                // wenn wenigstens ein Antrag in der Grid markiert ist, dann ist der contextmenu eintrag "offnen" aktiv.
                if (gridAntragsUebersicht.Selection != null && gridAntragsUebersicht.Selection.Rows.Count > 0)
                    status.Executable = true;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        [ActionTarget("VVpro.Antrag.Open")]
        public void OnOpenVATRefundApp()
        {
            try
            {
                // maximale Anzahl an anzeigbaren Anträgen ist überschritten, dann Abbruch
                if (controller.PossibleToOpen(gridAntragsUebersicht.Selection.Rows.Count) == false) return;

                // aktuell nur einzelne Anzeige implementiert, der Zustand der for-Schleife könnte beim Umstieg auf AntragViewForm
                // direkt genutzt werden
                List<int> selectedAntragsIDs = new List<int>();
                // bereitstellen der selektierten Antragszeilen
                foreach (GridRow objRow in gridAntragsUebersicht.Selection.Rows)
                {
                    object antragsid = objRow.GetCellValue(gridAntragsUebersicht.GetColumn(0, "Id"));
                    int antragsId = Convert.ToInt32(antragsid);
                    selectedAntragsIDs.Add(antragsId);
                }

                // One statistics entry and one display event are fired per selected application,
                // so opening three rows records three "Bearbeiten" actions.
                foreach (int antragsId4Open in selectedAntragsIDs)
                {
                    ActionForProgramStatistics.Execute("Torderel.EUVV.Antrag.Bearbeiten");

                    FireAntragAnzeigenEvent(antragsId4Open);
                }
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionStatus("VVpro.Antrag.CreateKorrektur")]
        public void OnCreateKorrekturAntragState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;

                // wenn wenigstens ein Antrag in der Grid markiert ist, dann ist der contextmenu eintrag "offnen" aktiv.
                if (gridAntragsUebersicht.Selection != null && gridAntragsUebersicht.Selection.Rows.Count > 0)
                    status.Executable = true;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        [ActionTarget("VVpro.Antrag.CreateKorrektur")]
        public void OnCreateKorrekturAntrag()
        {
            try
            {
                GridSelection gridSel = gridAntragsUebersicht.Selection;

                // Selection is only checked for null, not for being empty; with an empty selection
                // Rows[0] throws and ends up in the catch below.
                if (gridSel != null)
                {
                    // Only the first selected row is read, and it is read before the count check,
                    // so a multi-selection still looks up row 0 before the error message is shown.
                    object antragsid = gridSel.Rows[0].GetCellValue(gridAntragsUebersicht.GetColumn(0, "Id"));
                    // The "<offen>" string is compared literally below, so a row not yet sent must
                    // carry exactly this text in the column; any other placeholder lets a
                    // correction be created for it.
                    string uebermitteltam = gridSel.Rows[0].GetCellValue(gridAntragsUebersicht.GetColumn(0, "Übermittelt\nam")).ToString();
                    int antragsId = Convert.ToInt32(antragsid);

                    if (gridSel.Rows.Count > 1)
                    {
                        controller.ShowKorrekturAntragErrorMessage();
                    }
                    else if (uebermitteltam == "<offen>")
                    {
                        controller.ShowNotSentErrorMessage();
                    }
                    else
                    {
                        ActionForProgramStatistics.Execute("Torderel.EUVV.Antrag.KorrekturantragErzeugen");

                        FireKorrekturAntragErzeugenEvent(antragsId);
                    }
                }
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionStatus("VVpro.Antrag.Duplizieren")]
        public void OnAntragDuplizierenState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;

                // wenn wenigstens ein Antrag in der Grid markiert ist, dann ist der contextmenu eintrag "offnen" aktiv.
                if (gridAntragsUebersicht.Selection != null && gridAntragsUebersicht.Selection.Rows.Count > 0)
                    status.Executable = true;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        [ActionTarget("VVpro.Antrag.Duplizieren")]
        public void OnAntragDuplizieren()
        {
            try
            {
                // maximale Anzahl an anzeigbaren Anträgen ist überschritten, dann Abbruch
                if (Controller.PossibleToOpen(gridAntragsUebersicht.Selection.Rows.Count) == false) return;

                // aktuell nur einzelne Anzeige implementiert, der Zustand der for-Schleife könnte beim Umstieg auf AntragViewForm
                // direkt genutzt werden
                List<int> selectedAntragsIDs = new List<int>();
                // bereitstellen der selektierten Antragszeilen
                foreach (GridRow objRow in gridAntragsUebersicht.Selection.Rows)
                {
                    object antragsid = objRow.GetCellValue(gridAntragsUebersicht.GetColumn(0, "Id"));
                    int antragsId = Convert.ToInt32(antragsid);
                    selectedAntragsIDs.Add(antragsId);
                }

                // Each selected application is duplicated separately by the controller, in the
                // order the grid returns the selection.
                foreach (int antragsId4Open in selectedAntragsIDs)
                {
                    controller.DuplicateAntrag(antragsId4Open);
                }
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionStatus("VVpro.Antrag.New")]
        public void OnAntragNeuState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionTarget("VVpro.Antrag.New")]
        public void OnAntragNeu()
        {
            try
            {
                ActionForProgramStatistics.Execute("Torderel.EUVV.Antrag.Neu_Hauptseite_Grid");

                FireNeuerAntragEvent();
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// ContextmenuMethode
        /// </summary>
        private void InitGridVATRefundApplicationContextMenu()
        {
            // The second argument of AddMenuItem sets whether a separator comes before the entry;
            // this groups open/new, copy, correction and the two deletions.
            var contextMenuHandler = controller.WorkItem.Services.Get<IContextMenuBuilder>();
            contextMenuHandler.AttachToGrid(gridAntragsUebersicht, controller.WorkItem);

            contextMenuHandler.AddMenuItem("VVpro.Antrag.Open", false);
            contextMenuHandler.AddMenuItem("VVpro.Antrag.New", false);

            contextMenuHandler.AddMenuItem("VVpro.Antrag.Duplizieren", true);

            contextMenuHandler.AddMenuItem("VVpro.Antrag.CreateKorrektur", false);

            contextMenuHandler.AddMenuItem("VVpro.Antrag.Delete.OhneBelege", true);
            contextMenuHandler.AddMenuItem("VVpro.Antrag.Delete.MitBelege", false);

            contextMenuHandler.AddDefaultGridMenuEntries();
        }

        /// <summary>
        /// ContextmenuMethode
        /// </summary>
        private void InitGridVATRefundApplicationContextMenu_()
        {
            gridAntragsUebersicht.OwnerWorkItem = controller.WorkItem;

            // das gridAntragsUebersicht-eigene CommandbarCollection
            ICommandBarHost CBHost = gridAntragsUebersicht.CommandBarHost;

            string streamID = "vvAntragContextMenu";

            // Ebene 1
            ICommandBarControlTemplate cbtParentMenu = CBHost.AddNewControlTemplate(streamID, streamID, CommandBarControlTemplateStyle.Menu);
            // Ebene 2
            ICommandBarControlTemplate del1ControlTemplate = CBHost.AddNewControlTemplate("Antrag.Delete", "Antrag.Delete", CommandBarControlTemplateStyle.Button);
            ICommandBarControlTemplate del2ControlTemplate = CBHost.AddNewControlTemplate("AntragBeleg.Delete", "AntragBeleg.Delete", CommandBarControlTemplateStyle.Button);
            ICommandBarControlTemplate openControlTemplate = CBHost.AddNewControlTemplate("Antrag.Open", "Antrag.Open", CommandBarControlTemplateStyle.Button);
            ICommandBarControlTemplate KorrekturantragControlTemplate = CBHost.AddNewControlTemplate("KorrekturAntrag.Create", "KorrekturAntrag.Create", CommandBarControlTemplateStyle.Button);
            ICommandBarControlTemplate AntragsDuplizierenControlTemplate = CBHost.AddNewControlTemplate("AntragDuplizieren.Create", "AntragDuplizieren.Create", CommandBarControlTemplateStyle.Button);
            ICommandBarControlTemplate gridAntragsEinstellungenControlTemplate = CBHost.AddNewControlTemplate("Torderel.EUVV.GridEinstellungen.Open", "Torderel.EUVV.GridEinstellungen.Open", CommandBarControlTemplateStyle.Button);

            ICommandBarControlTemplate neuControlTemplate = CBHost.AddNewControlTemplate("Antrag.Neu", "Antrag.Neu", CommandBarControlTemplateStyle.Button);

            //Eintrag bearbeiten
            del1ControlTemplate.Text = "Antrag/Anträge löschen";
            del2ControlTemplate.Text = "Antrag/Anträge inkl. verknüpfter Belege löschen";
            openControlTemplate.Text = "Antrag/Anträge bearbeiten";
            KorrekturantragControlTemplate.Text = "Korrekturantrag erzeugen";
            AntragsDuplizierenControlTemplate.Text = "Antragskopie(n) erzeugen";
            gridAntragsEinstellungenControlTemplate.Text = "Einstellungen Liste...";
            neuControlTemplate.Text = "Neuer Antrag";

            // Ebene 1 --> Ebene 2
            cbtParentMenu.AddControlTemplate(neuControlTemplate);
            cbtParentMenu.AddControlTemplate(openControlTemplate);
            cbtParentMenu.AddControlTemplate(del1ControlTemplate);
            cbtParentMenu.AddControlTemplate(del2ControlTemplate);
            cbtParentMenu.AddControlTemplate(KorrekturantragControlTemplate);
            cbtParentMenu.AddControlTemplate(AntragsDuplizierenControlTemplate);
            cbtParentMenu.AddControlTemplate(gridAntragsEinstellungenControlTemplate);

            // die Darstellung mit dem folgenden Eintrag ist nun aktiv
            gridAntragsUebersicht.BodyContextMenuKey = streamID;
        }

        #endregion

        /// <summary>
        /// The setter reads controller.Titel right away, so the injected controller must not be
        /// null and must already carry its title when it is assigned.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public AntragDarstellungController Controller
        {
            set
            {
                controller = value;
                // The smart part title is taken once at assignment; a later change of the
                // controller's title does not reach the window.
                windowSmartPartInfo1.Title = controller.Titel;
            }

            get
            {
                return controller;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // OnLoad relies on the controller having been injected before the control loads, since
            // every step here goes through its WorkItem.
            Filter_Label_Antraege.OwnerWorkItem = Controller.WorkItem;

            bindingSourceAntragDarstellung.DataSource = controller;
            gridAntragsUebersicht.OwnerWorkItem = controller.WorkItem;

            gridAntragsUebersicht.Key = "GridAntragDarstellung_Antraege";
            gridAntragsUebersicht.DefaultSettingsContextKey = "Torderel";
            gridAntragsUebersicht.ResetColumnCaption = false;

            // neue Datenquelle für Grid-Aufbau setzen
            gridAntragsUebersicht.DataSource = controller.dsColNames;

            // settingsManager is first assigned here; ReadGridSettings and WriteGridSettings
            // depend on it, so neither may run before OnLoad.
            settingsManager = controller.WorkItem.Services.Get<ISettingsManager>();
            // Gridlayout aus den Grid Settings lesen
            ReadGridSettings();

            gridAntragsUebersicht.GetColumn(0, 0).ColHeaderLines = 2; //ab Create-EXE V2.7.101.1
            gridAntragsUebersicht.GetColumn(0, 0).Visible = false;
            gridAntragsUebersicht.GetColumn(0, 1).MinWidth = 18;

            // These lookups go by header text, so renaming a column in dsColNames breaks them;
            // "Übermittelt\nam" includes a line break in the caption.
            gridAntragsUebersicht.GetColumn(0, "Summe Vergütungsbeträge").SortComparer = new SortComparerBetragMitWaehrung();
            gridAntragsUebersicht.GetColumn(0, "Übermittelt\nam").SortComparer = new SortComparerUebermitteltAm();
            gridAntragsUebersicht.GetColumn(0, "Vergütungszeitraum").SortComparer = new SortComparerVerguetungszeitraum();

            // The context menu and the filter button need the controller's WorkItem and are
            // therefore built here and not in the constructor.
            InitGridVATRefundApplicationContextMenu();
            InitFilterButton();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Aktivierung der zum View gehörende Actions
            EventHandler<ActionContextEventArgs> activated = ActivateActionContext;

            if (activated != null)
            {
                activated(this, new ActionContextEventArgs(this));
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            // Deaktivierung der zum View gehörende Actions
            EventHandler<ActionContextEventArgs> deactivated = DeactivateActionContext;

            if (deactivated != null)
            {
                deactivated(this, new ActionContextEventArgs(this));
            }

            // The layout is saved every time the view loses focus, so a user's column changes
            // survive even when the view is closed without a further action.
            WriteGridSettings();
        }

        #region ISmartPartInfoProvider Implementation

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        #endregion

        #region Events

        #region Docking
        /// <summary>
        /// Event zum aktualisieren der InfoProvider
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            var handler = RefreshSmartPartInfo;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Neuer Antrag
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antrag.Neu")]
        public event EventHandler neuerAntragEvent;

        public void FireNeuerAntragEvent()
        {
            EventHandler handler = neuerAntragEvent;
            if (handler != null)
            {
                // A string is passed as sender here instead of this; subscribers must not cast the
                // sender to the view.
                handler("NeuerAntragEvent", EventArgs.Empty);
            }
        }

        /// <summary>
        /// bestehenden Antrag anzeigen
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antrag.Anzeigen")]
        public event EventHandler<DataEventArgs<int>> antragAnzeigenEvent;

        public void FireAntragAnzeigenEvent(int idVATRefundApplication)
        {
            EventHandler<DataEventArgs<int>> handler = antragAnzeigenEvent;
            if (handler != null)
            {
                DataEventArgs<int> args = new DataEventArgs<int>(idVATRefundApplication);
                // The sender is the string "AntragAnzeigenEvent", and the application Id travels
                // in DataEventArgs.
                handler("AntragAnzeigenEvent", args);
            }
        }

        /// <summary>
        /// Korrekturantrag erstellen und anzeigen
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antrag.KorrekturAntragErzeugen")]
        public event EventHandler<DataEventArgs<int>> korrekturAntragEvent;

        public void FireKorrekturAntragErzeugenEvent(int idVATRefundApplication)
        {
            EventHandler<DataEventArgs<int>> handler = korrekturAntragEvent;
            if (handler != null)
            {
                DataEventArgs<int> args = new DataEventArgs<int>(idVATRefundApplication);
                handler("KorrekturAntragErzeugenEvent", args);
            }
        }

        private void ellNeuerAntrag_LinkClicked(object sender, EventArgs e)
        {
            ActionForProgramStatistics.Execute("Torderel.EUVV.Antrag.Neu_Hauptseite_Link");
            // der Link Text "Neuen Antrag erfassen"
            FireNeuerAntragEvent();
        }

        private void extendedGrid1_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            ActionForProgramStatistics.Execute("Torderel.EUVV.Antrag.Bearbeiten");

            // diese Ereignis wird ausgelöst wenn in der Antragsgrid 
            // ein Doppelklick auf eine Zeile durchgeführt wird
            string idText = e.CurrentRow.GetCellValue(gridAntragsUebersicht.GetColumn(0, 0)).ToString();
            int antragsId = Convert.ToInt32(idText);

            FireAntragAnzeigenEvent(antragsId);
        }

        private void gridAntragsUebersicht_RowAdded(object sender, RowEventArgs e)
        {
            // The prompt shown when the grid has no data is refreshed whenever rows are added or
            // deleted, so it disappears or appears again with the rows.
            gridAntragsUebersicht.RefreshNoDataPrompt();
        }

        private void gridAntragsUebersicht_RowsDeleted(object sender, EventArgs e)
        {
            gridAntragsUebersicht.RefreshNoDataPrompt();
        }

        private void gridAntragsUebersicht_Enter(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Neues Antragspaket
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antragspaket.Neu")]
        public event EventHandler neuesPaketEvent;

        public void FireNeuesPaketEvent()
        {
            EventHandler handler = neuesPaketEvent;
            if (handler != null)
            {
                handler("NeuesPaketEvent", EventArgs.Empty);
            }
        }

        private void btnNeuesPaket_Click(object sender, EventArgs e)
        {
            ActionForProgramStatistics.Execute("Torderel.EUVV.Paket.Neu_Antragseite_Button");
            FireNeuesPaketEvent();
        }

        /// <summary>
        /// Teil des Filterbutton
        /// </summary>
        private void SetInitTextForFilterButtonLable()
        {
            // Hier wird das Filelable mit den 'Alle'-Text gesetzt
            IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
            // The label starts out with the "all" text, so IsActiveFilter shows "all" as checked
            // until the user picks another filter.
            IPresentation presStatusAlle = presentationManager.GetPresentation("Torderel.EUVV.Filter.Antraege.Alle",
                                                                               controller.WorkItem);
            Filter_Label_Antraege.Text = presStatusAlle.Text;

            FilterButtonAntraege.OwnerWorkItem = controller.WorkItem;
        }

        /// <summary>
        /// Teil des Filterbutton
        /// </summary>
        private void InitFilterButton()
        {
            SetInitTextForFilterButtonLable();

            FilterButtonAntraege.OwnerWorkItem = controller.WorkItem;
            ICommandBarControlTemplate menuFilterTemplate =
                FilterButtonAntraege.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Antraege.MenuBar",
                                                                          "Torderel.EUVV.Filter.Antraege.MenuBar",
                                                                          CommandBarControlTemplateStyle.Menu);

            ICommandBarControlTemplate menuFilterAlleTemplate =
                FilterButtonAntraege.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Antraege.Alle",
                                                                          "Torderel.EUVV.Filter.Antraege.Alle",
                                                                          CommandBarControlTemplateStyle.
                                                                              RadioButtonHost);
            ICommandBarControlTemplate menuFilterUebermitteltTemplate =
                FilterButtonAntraege.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Antraege.Uebermittelt",
                                                                          "Torderel.EUVV.Filter.Antraege.Uebermittelt",
                                                                          CommandBarControlTemplateStyle.
                                                                              RadioButtonHost);
            ICommandBarControlTemplate menuFilterNichtUebermitteltTemplate =
                FilterButtonAntraege.CommandBarHost.AddNewControlTemplate(
                    "Torderel.EUVV.Filter.Antraege.nichtUebermittelt", "Torderel.EUVV.Filter.Antraege.nichtUebermittelt",
                    CommandBarControlTemplateStyle.RadioButtonHost);

            menuFilterTemplate.AddControlTemplate(menuFilterAlleTemplate);
            menuFilterTemplate.AddControlTemplate(menuFilterNichtUebermitteltTemplate);
            menuFilterTemplate.AddControlTemplate(menuFilterUebermitteltTemplate);

            // Setzen des Properties PopupItem für das ExtendedDropDownButton
            SetDropDownPopupItem(menuFilterTemplate);
        }

        /// <summary>
        /// Prüfung ob der übergebene Menüeintrag in der Filterdatenbank in entsprechendem Text gesetzt ist.
        /// </summary>
        private bool IsActiveFilter(string actionKey)
        {
            // The active filter is not stored as a flag; it is inferred by comparing the label
            // text with the text of the given action, ignoring case.
            IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
            IPresentation presFilterSelected = presentationManager.GetPresentation(actionKey, controller.WorkItem);

            // Two filters with the same presentation text would both show as checked.
            if (string.Compare(Filter_Label_Antraege.Text, presFilterSelected.Text, StringComparison.InvariantCultureIgnoreCase) == 0)
                return true;

            return false;
        }


        #region Filterbuttonereignisse

        [ActionStatus("Torderel.EUVV.Filter.Antraege.Uebermittelt")]
        [ActionStatus("Torderel.EUVV.Filter.Antraege.nichtUebermittelt")]
        [ActionStatus("Torderel.EUVV.Filter.Antraege.Alle")]
        public void OnStatusFilterMenuItems(CommandStatusQueryResult status)
        {
            // The same status handler serves all three filter entries, and the action key in
            // CommandName is used to check the matching radio button.
            status.IsChecked = IsActiveFilter(status.CommandName);
        }

        [ActionTarget("Torderel.EUVV.Filter.Antraege.Alle")]
        public void FilterAntraegeAlleHandler()
        {
            try
            {
                IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
                IPresentation presReferenceTypePersoenlich =
                    presentationManager.GetPresentation("Torderel.EUVV.Filter.Antraege.Alle", controller.WorkItem);
                Filter_Label_Antraege.Text = presReferenceTypePersoenlich.Text;

                // Filter type 1 is "all"; 2 is "sent" and 3 is "not sent", as set in the two
                // handlers below. The subscriber must use the same numbering.
                FireGefiltertenAntragAnzeigenEvent(1);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Setzen des Properties PopupItem für das ExtendedDropDownButton
        /// </summary>
        /// <param name="menuFilterTemplate">Menü-Template das als Popup angezeigt werden soll.</param>
        private void SetDropDownPopupItem(ICommandBarControlTemplate menuFilterTemplate)
        {
            // PopupItem is set through reflection on the inner control; if that type has no such
            // property, the filter button is left without a drop-down and no error is raised.
            PropertyInfo pInfo = FilterButtonAntraege.InnerControl.GetType().GetProperty("PopupItem");
            if (pInfo != null)
                pInfo.SetValue(FilterButtonAntraege.InnerControl, menuFilterTemplate.PlatformObject, null);
        }

        [ActionTarget("Torderel.EUVV.Filter.Antraege.Uebermittelt")]
        public void FilterAntraegeUebermitteltHandler()
        {
            try
            {
                IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
                IPresentation presFeherhaft_unbestaetigt =
                    presentationManager.GetPresentation("Torderel.EUVV.Filter.Antraege.Uebermittelt", controller.WorkItem);
                Filter_Label_Antraege.Text = presFeherhaft_unbestaetigt.Text;

                FireGefiltertenAntragAnzeigenEvent(2);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [ActionTarget("Torderel.EUVV.Filter.Antraege.nichtUebermittelt")]
        public void FilterAntraegeNichtUebermitteltHandler()
        {
            try
            {
                IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
                IPresentation presFeherhaft_unbestaetigt =
                    presentationManager.GetPresentation("Torderel.EUVV.Filter.Antraege.nichtUebermittelt", controller.WorkItem);
                Filter_Label_Antraege.Text = presFeherhaft_unbestaetigt.Text;

                FireGefiltertenAntragAnzeigenEvent(3);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        [EventPublication("Torderel.Ixrenex.VVpro.Events.Filter.FilterAntraege")]
        public event EventHandler<DataEventArgs<int>> filterAntraegeEvent;

        public void FireGefiltertenAntragAnzeigenEvent(int filterTyp)
        {
            EventHandler<DataEventArgs<int>> handler = filterAntraegeEvent;
            if (handler != null)
            {
                DataEventArgs<int> args = new DataEventArgs<int>(filterTyp);
                handler("FilterAntraegeEvent", args);
            }
        }

        /// <summary>
        ///   Setzt den Filterparameter anhand des übergebenen Schlüssels, welcher zuvor im AntragController gesetzt wurde.
        ///   set the filterparameter with the passed key (which is in registered in AntragController before)
        /// </summary>
        /// <param name="key">Enthält den Namen für den zu setzenden Status. (Set status name to.)</param>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterAntraegeEvent")]
        public void OnAntragLaden(object sender, DataEventArgs<string> Key)
        {
            // Calling the filter handlers from here sets the label text and fires
            // filterAntraegeEvent again, so the list is reloaded with the filter the controller
            // asked for.
            try
            {
                //	LadeModus Parameter setzen
                switch (Key.Data)
                {
                    case "Antraege.Alle":
                        FilterAntraegeAlleHandler();
                        break;
                    case "Antraege.Uebermittelt":
                        FilterAntraegeUebermitteltHandler();
                        break;
                    case "Antraege.NichtUebermittelt":
                        FilterAntraegeNichtUebermitteltHandler();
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

        #region Gridfunktionen

        private void ReadGridSettings()
        {
            // einlesen der BenutzerGridsettings': das Identifikationsmerkmal ergibt sich aus dem
            // gridAntragsUebersicht.Key
            GridSettings gridSettings = settingsManager.ReadSettings<GridSettings>(gridAntragsUebersicht.Key);

            // vorgenommene Einstellugen des Grids auf das extendedGrid anwenden
            gridAntragsUebersicht.LoadSettings(gridAntragsUebersicht, gridSettings);
        }

        private void WriteGridSettings()
        {
            // in einem Hilfsservice gekapselt
            PresentationHelperFunctions.SaveGridSettings(gridAntragsUebersicht, settingsManager);
        }

        private void gridAntragsUebersicht_KeyDown(object sender, KeyEventArgs e)
        {
            // Löschtaste erkennen
            if (e.KeyCode == Keys.Delete)
            {
                // OnDeleteVATRefundApp does not check the selection itself; it relies on Selection
                // not being null when the key is pressed.
                OnDeleteVATRefundApp();
            }
        }

        private void gridAntragsUebersicht_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
        {
            // Enter opens the selected rows the same way the "open" menu entry does, including the
            // limit on how many may be opened.
            OnOpenVATRefundApp();
        }

        #region CopyActions

        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionStatus("VVpro.CopySelection")]
        public void OnStateCopySelection(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnTargetCopyAll()
        {
            try
            {
                // Passing true makes a missing grid helper service throw, which the catch shows to
                // the user.
                IExtendedGridCommonFunctions gridHelperFunctions = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                gridHelperFunctions.CopyAllEntriesToClipboard(gridAntragsUebersicht);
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
                IExtendedGridCommonFunctions gridHelperFunctions = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                gridHelperFunctions.CopySelectedEntriesToClipboard(gridAntragsUebersicht);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.BindingSource bindingSourceAntragDarstellung;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellNeuerAntrag;
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridAntragsUebersicht;
        private System.Windows.Forms.Button btnNeuesPaket;
        private Torderel.Framework.Windows.Controls.ExtendedDropDownButton FilterButtonAntraege;
        private Torderel.Framework.Windows.Controls.Headline2 Filter_Label_Antraege;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AntragDarstellungView));
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FilterButtonAntraege = new Torderel.Framework.Windows.Controls.ExtendedDropDownButton();
            this.gridAntragsUebersicht = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.ellNeuerAntrag = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.btnNeuesPaket = new System.Windows.Forms.Button();
            this.Filter_Label_Antraege = new Torderel.Framework.Windows.Controls.Headline2();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.bindingSourceAntragDarstellung = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAntragDarstellung)).BeginInit();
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(242)))), ((int)(((byte)(239)))));
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.FilterButtonAntraege, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gridAntragsUebersicht, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.ellNeuerAntrag, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnNeuesPaket, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.Filter_Label_Antraege, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(850, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // FilterButtonAntraege
            // 
            this.FilterButtonAntraege.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.FilterButtonAntraege.Image = ((System.Drawing.Image)(resources.GetObject("FilterButtonAntraege.Image")));
            this.FilterButtonAntraege.Location = new System.Drawing.Point(10, 10);
            this.FilterButtonAntraege.Margin = new System.Windows.Forms.Padding(0);
            this.FilterButtonAntraege.Name = "FilterButtonAntraege";
            this.FilterButtonAntraege.Size = new System.Drawing.Size(42, 26);
            this.FilterButtonAntraege.TabIndex = 0;
            // 
            // gridAntragsUebersicht
            // 
            this.gridAntragsUebersicht.ActiveCell = null;
            this.gridAntragsUebersicht.ActiveRow = null;
            this.gridAntragsUebersicht.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.NameOrFirstNumber;
            this.gridAntragsUebersicht.BodyContextMenuKey = null;
            this.gridAntragsUebersicht.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.AsTheyClose;
            this.tableLayoutPanel1.SetColumnSpan(this.gridAntragsUebersicht, 4);
            this.gridAntragsUebersicht.CommandBarHost = null;
            this.gridAntragsUebersicht.DefaultSettings = null;
            this.gridAntragsUebersicht.DefaultSettingsContextKey = null;
            this.gridAntragsUebersicht.DeferredCalculationsEnabled = false;
            this.gridAntragsUebersicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAntragsUebersicht.GotoSearchStrategy = null;
            this.gridAntragsUebersicht.GridSettingsChanged = true;
            this.gridAntragsUebersicht.GroupByRowContextMenuKey = null;
            this.gridAntragsUebersicht.HeaderContextMenuKey = null;
            this.gridAntragsUebersicht.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridAntragsUebersicht.Key = null;
            this.gridAntragsUebersicht.Location = new System.Drawing.Point(10, 89);
            this.gridAntragsUebersicht.Margin = new System.Windows.Forms.Padding(0);
            this.gridAntragsUebersicht.MultiSelect = true;
            this.gridAntragsUebersicht.Name = "gridAntragsUebersicht";
            this.gridAntragsUebersicht.NoDataPrompt = "";
            this.gridAntragsUebersicht.OwnerWorkItem = null;
            this.gridAntragsUebersicht.PrintTorderelIcon = false;
            this.gridAntragsUebersicht.PrintFooter = false;
            this.gridAntragsUebersicht.PrintHeader = false;
            this.gridAntragsUebersicht.PrintOrientationLandscape = false;
            this.gridAntragsUebersicht.ResetColumnCaption = true;
            this.gridAntragsUebersicht.SelectedValue = null;
            this.gridAntragsUebersicht.ShowNoDataPrompt = false;
            this.gridAntragsUebersicht.SimpleSearchProvider = null;
            this.gridAntragsUebersicht.Size = new System.Drawing.Size(830, 263);
            this.gridAntragsUebersicht.TabIndex = 2;
            this.gridAntragsUebersicht.TabStop = true;
            this.gridAntragsUebersicht.UniversalLayoutGridSettings = null;
            this.gridAntragsUebersicht.UniversalLayoutGridSettingsContext = null;
            this.gridAntragsUebersicht.UseCalcManager = false;
            this.gridAntragsUebersicht.UseDefaultColors = true;
            this.gridAntragsUebersicht.ValueMember = null;
            this.gridAntragsUebersicht.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.extendedGrid1_DoubleClickSelectedRow);
            this.gridAntragsUebersicht.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridAntragsUebersicht_KeyDown);
            this.gridAntragsUebersicht.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridAntragsUebersicht_KeyCodeEnterSelectedRow);
            this.gridAntragsUebersicht.RowAdded += new System.EventHandler<Torderel.Framework.Windows.Controls.RowEventArgs>(this.gridAntragsUebersicht_RowAdded);
            this.gridAntragsUebersicht.RowsDeleted += new System.EventHandler<System.EventArgs>(this.gridAntragsUebersicht_RowsDeleted);
            this.gridAntragsUebersicht.Enter += new System.EventHandler(this.gridAntragsUebersicht_Enter);
            // 
            // ellNeuerAntrag
            // 
            this.ellNeuerAntrag.AccessibleName = "Neuen Antrag erfassen";
            this.ellNeuerAntrag.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.ellNeuerAntrag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel1.SetColumnSpan(this.ellNeuerAntrag, 4);
            this.ellNeuerAntrag.HintContent = null;
            this.ellNeuerAntrag.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellNeuerAntrag.ImageContent")));
            this.ellNeuerAntrag.Location = new System.Drawing.Point(10, 56);
            this.ellNeuerAntrag.Margin = new System.Windows.Forms.Padding(0);
            this.ellNeuerAntrag.Name = "ellNeuerAntrag";
            this.ellNeuerAntrag.Size = new System.Drawing.Size(136, 23);
            this.ellNeuerAntrag.TabIndex = 1;
            this.ellNeuerAntrag.TextContent = "Neuen Antrag erfassen";
            this.ellNeuerAntrag.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ellNeuerAntrag.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ellNeuerAntrag.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ellNeuerAntrag.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.ellNeuerAntrag.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.ellNeuerAntrag.LinkClicked += new System.EventHandler(this.ellNeuerAntrag_LinkClicked);
            // 
            // btnNeuesPaket
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnNeuesPaket, 4);
            this.btnNeuesPaket.Location = new System.Drawing.Point(10, 362);
            this.btnNeuesPaket.Margin = new System.Windows.Forms.Padding(0);
            this.btnNeuesPaket.Name = "btnNeuesPaket";
            this.btnNeuesPaket.Size = new System.Drawing.Size(220, 23);
            this.btnNeuesPaket.TabIndex = 3;
            this.btnNeuesPaket.Text = "&Nächster Schritt: Neues Paket erstellen";
            this.btnNeuesPaket.UseVisualStyleBackColor = true;
            this.btnNeuesPaket.Click += new System.EventHandler(this.btnNeuesPaket_Click);
            // 
            // Filter_Label_Antraege
            // 
            this.Filter_Label_Antraege.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.Filter_Label_Antraege, 2);
            this.Filter_Label_Antraege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Filter_Label_Antraege.Location = new System.Drawing.Point(62, 10);
            this.Filter_Label_Antraege.Margin = new System.Windows.Forms.Padding(0);
            this.Filter_Label_Antraege.Name = "Filter_Label_Antraege";
            this.Filter_Label_Antraege.OwnerWorkItem = null;
            this.Filter_Label_Antraege.Size = new System.Drawing.Size(778, 26);
            this.Filter_Label_Antraege.TabIndex = 4;
            this.Filter_Label_Antraege.Text = "headline21";
            // 
            // bindingSourceAntragDarstellung
            // 
            this.bindingSourceAntragDarstellung.DataSource = typeof(AntragDarstellungController);
            // 
            // AntragDarstellungView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(850, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AntragDarstellungView";
            this.Size = new System.Drawing.Size(850, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAntragDarstellung)).EndInit();
            this.ResumeLayout(false);
           

        }
        #endregion
    }
}
