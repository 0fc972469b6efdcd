using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.Presentation.BelegDarstellungView")]
    [ActionContext("View")]
    public partial class BelegDarstellungView : UserControl, ISmartPartInfoProvider
    {
        #region fields

        /// <summary>
        /// Assigned only through the Controller property, which the dependency attribute fills
        /// before OnLoad runs; every handler reads WorkItem from it.
        /// </summary>
        private BelegDarstellungController controller;
        private ISettingsManager settingsManager;
        private IActionForProgramStatistics actionForProgramStatistics;

        #endregion

        #region private properties
        /// <summary>
        /// Looked up lazily on first use and cached, so the service is fetched from the work item
        /// only once per view.
        /// </summary>
        private IActionForProgramStatistics ActionForProgramStatistics
        {
            get { return actionForProgramStatistics ?? (actionForProgramStatistics = controller.WorkItem.Services.Get<IActionForProgramStatistics>(true)); }
        }
        #endregion
        #region constructor & Dispose
        
        /// <summary>
        /// Controls exist after InitializeComponent, but nothing bound to the controller is set
        /// here; that happens in OnLoad.
        /// </summary>
        public BelegDarstellungView()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion

        #region targets & states

        [ActionStatus("File.PrintGrid")]
        public void OnActionStatusPrintGrid(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }


        /// <summary>
        /// Prints the grid as shown, including the user's column layout, and opens a print preview
        /// instead of printing directly.
        /// </summary>
        [ActionTarget("File.PrintGrid")]
        public void OnActionPrintGrid()
        {
            try
            {
                var pageHeader = new PrintPageHeaderFooter("EU-Vorsteuervergütung");
                pageHeader.TextAlignment = Alignment.Center;
                pageHeader.DocumentName = "EU-Vorsteuervergütung";

                // Tabs split the footer into three parts: the date, the page part and the user
                // name.
                var pageFooter = new PrintPageHeaderFooter(DateTime.Now.ToShortDateString() + "\tSeite <#>\t" + Environment.UserName);

                gridBelegUebersicht.Print(pageHeader, pageFooter, GridPrintMode.PrintPreview);
            }
            catch (Exception e)
            {
                // The error is shown to the user and then rethrown, so callers still see the
                // failure; the same pattern runs through all action targets.
                e.TraceAndShowException();
                throw;
            }
        }

        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;
        #endregion

        #region ContetxMenuActionsHandler


        [ActionStatus("VVpro.Beleg.Copy")]
        public void OnCopyVVBelegeState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;
                // Copy is enabled only when at least one row is selected; a null Selection
                // disables it.
                if ((gridBelegUebersicht.Selection != null) && (gridBelegUebersicht.Selection.Rows.Count > 0))
                    status.Executable = true;
            }
            catch (Exception e)
            {
                e.TraceException();
                throw;
            }
        }

        [ActionStatus("VVpro.Beleg.Delete")]
        public void OnDeleteVVBelegeState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;
                if ((gridBelegUebersicht.Selection != null) && (gridBelegUebersicht.Selection.Rows.Count > 0))
                    status.Executable = true;
            }
            catch (Exception e)
            {
                e.TraceException();
                throw;
            }
        }

        /// <summary>
        /// Collects the Id of every selected row and hands the whole list to the controller in one
        /// call.
        /// </summary>
        [ActionTarget("VVpro.Beleg.Copy")]
        public void OnCopyVVBelege()
        {
            try
            {
                // The controller decides from the number of selected rows whether the action may
                // go ahead; when it refuses, nothing is copied.
                if (!Controller.PossibleToOpen(gridBelegUebersicht.Selection.Rows.Count))
                    return;

                var kennung = new List<int>();
                foreach (GridRow rows in gridBelegUebersicht.Selection.Rows)
                {
                    // Rows are read by the column caption "Id", so renaming or reordering columns
                    // does not change which value is taken.
                    var a = rows.GetCellValue(gridBelegUebersicht.GetColumn(0, "Id"));
                    var idA = Convert.ToInt32(a);
                    kennung.Add(idA);
                }
                controller.SelectedBelegeForCopy(kennung);
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }

        /// <summary>
        /// Deleting rebinds the grid, so the column layout has to be saved before and restored
        /// after.
        /// </summary>
        [ActionTarget("VVpro.Beleg.Delete")]
        public void OnDeleteVVBelege()
        {
            try
            {
                // Delete has no PossibleToOpen check, so any number of selected rows is passed on.
                var kennung = new List<int>();
                foreach (GridRow rows in gridBelegUebersicht.Selection.Rows)
                {
                    var a = rows.GetCellValue(gridBelegUebersicht.GetColumn(0, "Id"));
                    var idA = Convert.ToInt32(a);
                    kennung.Add(idA);
                }
                // The grid settings must be written before the rebind below; the new data source
                // resets all columns, and settings read afterwards would otherwise be the stale
                // ones.
                controller.SelectedBelegeForDelete(kennung);
                //Alle Spalten werden zurüchgesetzt und müssen erneut ausgeschaltet werden
                WriteGridSettings();

                //Unterschiedliche Anzahl Spalten führt zu Problemen beim manuellen Einstellen der Spalten
                gridBelegUebersicht.DataSource = controller.dsColNames;

                // Must run after the rebind so the saved widths and visibility apply to the new
                // columns.
                ReadGridSettings();

                // The Id column is hidden after the settings are loaded, because restored settings
                // could otherwise make it visible again.
                gridBelegUebersicht.GetColumn(0, 0).ColHeaderLines = 2;
                gridBelegUebersicht.GetColumn(0, 0).Visible = false;   //spalte id
                // Column 1 holds the button column; this is the same limit OnLoad sets by caption
                // " ".
                gridBelegUebersicht.GetColumn(0, 1).MinWidth = 18;
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }

         [ActionStatus("VVpro.Beleg.Open")]
        public void OnOpenVVBelegeState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;
                if ((gridBelegUebersicht.Selection != null) && (gridBelegUebersicht.Selection.Rows.Count > 0))
                    status.Executable = true;
            }
            catch (Exception e)
            {
                e.TraceException();
                throw;
            }
        }

        [ActionTarget("VVpro.Beleg.Open")]
        public void OnOpenVVBelege()
        {
            try
            {
                // With several rows selected, each receipt is opened one after another once the
                // controller allows the count.
                if (!controller.PossibleToOpen(gridBelegUebersicht.Selection.Rows.Count))
                    return;

                var kennung = new List<int>();
                foreach (GridRow rows in gridBelegUebersicht.Selection.Rows)
                {
                    var a = rows.GetCellValue(gridBelegUebersicht.GetColumn(0, "Id"));
                    var idA = Convert.ToInt32(a);
                    kennung.Add(idA);
                }

                // One statistics entry and one open event are raised per selected receipt, so
                // three rows give three entries and three events.
                foreach (int idBeleg in kennung)
                {
                    ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.Bearbeiten");
                    FireBelegAnzeigenEvent(idBeleg);
                }
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }

        [ActionStatus("VVpro.Beleg.New")]
        public void OnBelegNeuState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionTarget("VVpro.Beleg.New")]
        public void OnBelegNeu()
        {
            try
            {
                //neuen Beleg direkt anlegen - id = -1

                ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.Neu");
                // Id -1 tells subscribers to create a receipt rather than load one;
                // ellNeuerBeleg_LinkClicked sends the same value.
                FireBelegAnzeigenEvent(-1);
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }

        /// <summary>
        /// The order of AddMenuItem calls is the order of the menu entries; the second argument is
        /// passed as true for Copy and Delete, the entries that need a selection.
        /// </summary>
        private void InitGridVVBelegeContextMenu()
        {
            var contextMenuBuilder = controller.WorkItem.Services.Get<IContextMenuBuilder>();
            contextMenuBuilder.AttachToGrid(gridBelegUebersicht, controller.WorkItem);

            contextMenuBuilder.AddMenuItem("VVpro.Beleg.New", false);
            contextMenuBuilder.AddMenuItem("VVpro.Beleg.Copy", true);
            contextMenuBuilder.AddMenuItem("VVpro.Beleg.Open", false);
            contextMenuBuilder.AddMenuItem("VVpro.Beleg.Delete", true);
            contextMenuBuilder.AddDefaultGridMenuEntries();
        }
        #endregion

        #region  Properties

        /// <summary>
        /// If no controller is registered, the container creates one, so the setter always receives
        /// an instance.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public BelegDarstellungController Controller
        {
            get { return controller; }
            set
            {
                controller = value;
                // The window title comes from the controller and is set as soon as the controller
                // is assigned, before the view is loaded.
                windowSmartPartInfo1.Title = controller.Titel;
            }
        }

        #endregion

        #region overrides

        /// <summary>
        /// The setup order matters: the grid needs its Key and DataSource before ReadGridSettings,
        /// and the columns must exist before they are looked up by caption.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Filter_Label_Belege.OwnerWorkItem = Controller.WorkItem;

            //IRW Leistungen anzeigen
            ellImportIRW.Visible = controller.WorkItem.Services.Get<ITorderelManager>().HasIrwLeistungen();

            bindingSourceBelegDarstellung.DataSource = controller;

            gridBelegUebersicht.OwnerWorkItem = controller.WorkItem;
            // This key names the stored grid settings; changing it makes existing user layouts
            // load no more.
            gridBelegUebersicht.Key = "GridBelegDarstellung_Belege";
            gridBelegUebersicht.DefaultSettingsContextKey = "Torderel";
            // Captions must stay as given by the data source, because the columns below are found
            // by their exact captions, including the line breaks.
            gridBelegUebersicht.ResetColumnCaption = false;
            gridBelegUebersicht.DataSource = controller.dsColNames;


            settingsManager = controller.WorkItem.Services.Get<ISettingsManager>();
            ReadGridSettings();
            gridBelegUebersicht.GetColumn(0, 0).ColHeaderLines = 2;
            gridBelegUebersicht.GetColumn(0, 0).Visible = false;   //spalte id
            // Found by the caption " "; this is the same column that
            // gridBelegUebersicht_DataSourceChanged reaches by index 1.
            gridBelegUebersicht.GetColumn(0, " ").MinWidth = 18; //Button ein pixel zu schmal, wird verkleinert
            // Amounts are shown with their currency, so plain text sorting would order "100,00
            // EUR" before "9,00 EUR"; this comparer sorts them as amounts.
            gridBelegUebersicht.GetColumn(0, "Bemessungsgrundlage\n(Nettobetrag)").SortComparer = new SortComparerBetragMitWaehrung();
            gridBelegUebersicht.GetColumn(0, "ausgewiesener\nUmsatzsteuerbetrag").SortComparer = new SortComparerBetragMitWaehrung();
            gridBelegUebersicht.GetColumn(0, "erstattungsfähiger\nVorsteuerbetrag").SortComparer = new SortComparerBetragMitWaehrung();
            // The transmission date column gets its own comparer so it does not sort as plain
            // text.
            gridBelegUebersicht.GetColumn(0, "Übermittelt\nam").SortComparer = new SortComparerUebermitteltAm();

            // The context menu and the filter button both need the controller's work item, so they
            // are set up last.
            InitGridVVBelegeContextMenu();
            InitFilterButton();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Activating the context lets the action manager route the menu and status queries of
            // this view to the ActionStatus and ActionTarget methods.
            ActivateActionContext?.Invoke(this, new ActionContextEventArgs(this));
        }

        /// <summary>
        /// The action context is released first, then the user's column layout is saved each time
        /// focus leaves the view.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            DeactivateActionContext?.Invoke(this, new ActionContextEventArgs(this));

            WriteGridSettings();
        }
        #endregion

        #region ISmartPartInfoProvider Members

        public Torderel.Framework.PresentationModel.SmartParts.ISmartPartInfo GetSmartPartInfo(System.Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        // RefreshSmartPartInfo event
        public event EventHandler RefreshSmartPartInfo;

        // Method for raising the RefreshSmartPartInfo event
        private void FireRefreshSmartPartInfo()
        {
            if (RefreshSmartPartInfo != null)
                RefreshSmartPartInfo(this, EventArgs.Empty);
        }

        #endregion

        #region ActionManager

        // Target
        [ActionTarget("Torderel.EUVV.Validate")]
        public void OnValidate()
        {
            try
            {
                controller.ValidateBelege();
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }

        // Status
        [ActionStatus("Torderel.EUVV.Validate")]
        public void FileNewState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }
        #endregion

        #region Events

        [EventPublication("Torderel.Ixrenex.VVpro.Events.Beleg.Neu")]
        public event EventHandler neuerBelegEvent;
        /// <summary>
        /// Methode zum Auslösen des NeuerBelegEvents
        /// </summary>
        public void FireNeuerBelegEvent()
        {
            if (neuerBelegEvent != null)
            {
                // The event name string is passed as sender instead of this view; subscribers must
                // not rely on the sender being the view.
                neuerBelegEvent("NeuerBelegEvent", EventArgs.Empty);
            }
        }

        /// <summary>
        /// Methode zum Auslösen des BelegImportIRWEvents
        /// </summary>
        public void FireBelegImportIRWEvent()
        {
            if (belegImportIRWEvent != null)
            {
                belegImportIRWEvent("BelegImportIRWEvent", EventArgs.Empty);
            }
        }

        [EventPublication("Torderel.Ixrenex.VVpro.Events.Beleg.Anzeigen")]
        public event EventHandler<DataEventArgs<int>> belegAnzeigenEvent;
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Beleg.BelegImportIRW")]
        public event EventHandler belegImportIRWEvent;

        /// <summary>
        /// Methode zum Auslösen des BelegAnzeigenEvents
        /// </summary>
        public void FireBelegAnzeigenEvent(int idVVBeleg)
        {
            if (belegAnzeigenEvent != null)
            {
                var data = new DataEventArgs<int>(idVVBeleg);
                belegAnzeigenEvent("BelegAnzeigenEvent", data);
            }
        }
        #endregion

        #region eventHanlder

        /// <summary>
        /// Aktion für das Klicken auf den Belegling "Neuen Beleg erfassen"
        /// Triggert das auslösen des Events 'FireBelegAnzeigenEvent', dabei wird die neue Id -1 mit übergeben.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ellNeuerBeleg_LinkClicked(object sender, EventArgs e)
        {
            var id = -1;
            ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.NeuHauptseite_Link");
            FireBelegAnzeigenEvent(id);
        }
        /// <summary>
        /// Zeile im Grid gridBelegUebersicht doppel angeklickt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void extendedGrid1_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.Bearbeiten");
            // Column 0 is the hidden Id column; a value that is not a number throws here.
            string kennung = e.CurrentRow.GetCellValue(gridBelegUebersicht.GetColumn(0, 0)).ToString();
            var id = Convert.ToInt32(kennung);
            FireBelegAnzeigenEvent(id);
        }

       

        /// <summary>
        /// Aktion für das Klicken auf den Belegling 'Belege aus Rechnungswesen'
        /// Triggert das auslösen des Events 'FireBelegImportIRWEvent'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ellImportIRW_LinkClicked(object sender, EventArgs e)
        {
            ActionForProgramStatistics.Execute("Torderel.EUVV.IRW.AufrufImportBelege");
            FireBelegImportIRWEvent();
        }

        /// <summary>
        /// Änderung der Daten des Grids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridBelegUebersicht_DataSourceChanged(object sender, EventArgs e)
        {
            // Runs on every rebind, because a new data source resets the column widths.
            gridBelegUebersicht.GetColumn(0, 1).MinWidth = 18; //Button ein pixel zu schmal, wird verkleinert
        }

        private void gridBelegUebersicht_Enter(object sender, EventArgs e)
        {
        }

        #endregion

        #region präsenz
        /// <summary>
        /// Button 'nächsten Schritt Neuer Antrag' gedrückt
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antrag.Neu")]
        public event EventHandler neuerAntragEvent;
        /// <summary>
        /// Methode zum Auslösen des NeuerAntragEvents
        /// </summary>
        public void FireNeuerAntragEvent()
        {
            if (neuerAntragEvent != null)
            {
                neuerAntragEvent("NeuerAntragEvent", EventArgs.Empty);
            }
        }


        private void btnNeuerAntrag_Click(object sender, EventArgs e)
        {
            ActionForProgramStatistics.Execute("Torderel.EUVV.Antrag.Neu_Belegseite_Button");
            FireNeuerAntragEvent();
        }
        #endregion

        /// <summary>
        /// The filter state is kept only in the label text: a filter counts as active when the
        /// label equals its menu text, case-insensitively.
        /// </summary>
        private bool IsActiveFilter(string actionKey)
        {
            var service = controller.WorkItem.Services.Get<IPresentationManager>();
            var menuTemplate = service.GetPresentation(actionKey, controller.WorkItem);
            if (string.Compare(Filter_Label_Belege.Text, menuTemplate.Text, StringComparison.InvariantCultureIgnoreCase) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// The menu entries appear in the order added: all, not transmitted, transmitted.
        /// </summary>
        private void InitFilterButton()
        {
            // Initialen Text für Filter-Button setzen
            SetInitTextForFilterButtonLable();

            // Dropdown-Button initialisieren (Steuerelementbasiert)
            FilterButtonBelege.OwnerWorkItem = controller.WorkItem;

            var menuFilter = FilterButtonBelege.CommandBarHost.
                AddNewControlTemplate("Torderel.EUVV.Filter.Belege.MenuBar", "Torderel.EUVV.Filter.Belege.MenuBar",
                    CommandBarControlTemplateStyle.ContextMenuStrip);
            var menuItemFilterAlle = FilterButtonBelege.CommandBarHost.
                AddNewControlTemplate("Torderel.EUVV.Filter.Belege.Alle", "Torderel.EUVV.Filter.Belege.Alle",
                    CommandBarControlTemplateStyle.ToolStripMenuItem);
            var menuItemFilterUebermittelt = FilterButtonBelege.CommandBarHost.
                AddNewControlTemplate("Torderel.EUVV.Filter.Belege.Uebermittelt", "Torderel.EUVV.Filter.Belege.Uebermittelt",
                    CommandBarControlTemplateStyle.ToolStripMenuItem);
            var menuItemFilterNichtUebermittelt = FilterButtonBelege.CommandBarHost.
                AddNewControlTemplate("Torderel.EUVV.Filter.Belege.nichtUebermittelt",
                    "Torderel.EUVV.Filter.Belege.nichtUebermittelt", CommandBarControlTemplateStyle.ToolStripMenuItem);

            menuFilter.AddControlTemplate(menuItemFilterAlle);
            menuFilter.AddControlTemplate(menuItemFilterNichtUebermittelt);
            menuFilter.AddControlTemplate(menuItemFilterUebermittelt);

            // Klick-Event auf Button "menuFilter" setzen
            SetDropDownPopupItem(menuFilter);
        }


        private void SetInitTextForFilterButtonLable()
        {
            var menuManager = controller.WorkItem.Services.Get<IPresentationManager>();
            var menuTemplate = menuManager.GetPresentation("Torderel.EUVV.Filter.Belege.Alle", controller.WorkItem);
            Filter_Label_Belege.Text = menuTemplate.Text;

            FilterButtonBelege.OwnerWorkItem = controller.WorkItem;
        }


        private void SetDropDownPopupItem(ICommandBarControlTemplate menuFilterTemplate)
        {
            // The inner control is reached through reflection; if it has no PopupItem property,
            // the button stays without a drop-down and no error is raised.
            var propInfo = FilterButtonBelege.InnerControl.GetType().GetProperty("PopupItem");

            if (!(propInfo is null))
                propInfo.SetValue(FilterButtonBelege.InnerControl, menuFilterTemplate.PlatformObject, null);
        }

        /// <summary>
        /// Action-Status
        /// </summary>
        [Torderel.Framework.ActionModel.ActionStatus("Torderel.EUVV.Filter.Belege.Alle")]
        [Torderel.Framework.ActionModel.ActionStatus("Torderel.EUVV.Filter.Belege.Uebermittelt")]
        [Torderel.Framework.ActionModel.ActionStatus("Torderel.EUVV.Filter.Belege.nichtUebermittelt")]
        public void OnStatusFilterMenuItems(CommandStatusQueryResult status)
        {
            // Called for each of the three filter commands; only the one whose text matches the
            // label is checked.
            status.IsChecked = IsActiveFilter(status.CommandName);
        }


        /// <summary>
        /// Action-Target
        /// </summary>
        [Torderel.Framework.ActionModel.ActionTarget("Torderel.EUVV.Filter.Belege.Alle")]
        public void FilterAntraegeAlleHandler()
        {
            try
            {
                var menuManager = controller.WorkItem.Services.Get<IPresentationManager>();
                var menuTemplate = menuManager.GetPresentation("Torderel.EUVV.Filter.Belege.Alle", controller.WorkItem);
                // The label is updated before the event fires, so the checked state in the menu
                // follows the chosen filter.
                Filter_Label_Belege.Text = menuTemplate.Text;
                // Filter type 1 means all receipts, 2 transmitted, 3 not transmitted; subscribers
                // of the filter event depend on these numbers.
                FireGefiltertenBelegAnzeigenEvent(1);
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }


        /// <summary>
        /// Action-Target
        /// </summary>
        [Torderel.Framework.ActionModel.ActionTarget("Torderel.EUVV.Filter.Belege.Uebermittelt")]
        public void FilterAntraegeUebermitteltHandler()
        {
            try
            {
                var menuManager = controller.WorkItem.Services.Get<IPresentationManager>();
                var menuTemplate = menuManager.GetPresentation("Torderel.EUVV.Filter.Belege.Uebermittelt", controller.WorkItem);
                Filter_Label_Belege.Text = menuTemplate.Text;
                FireGefiltertenBelegAnzeigenEvent(2);
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }


        /// <summary>
        /// Action-Target
        /// </summary>
        [Torderel.Framework.ActionModel.ActionTarget("Torderel.EUVV.Filter.Belege.nichtUebermittelt")]
        public void FilterAntraegeNichtUebermitteltHandler()
        {
            try
            {
                var menuManager = controller.WorkItem.Services.Get<IPresentationManager>();
                var menuTemplate = menuManager.GetPresentation("Torderel.EUVV.Filter.Belege.nichtUebermittelt", controller.WorkItem);
                Filter_Label_Belege.Text = menuTemplate.Text;
                FireGefiltertenBelegAnzeigenEvent(3);
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }



        /// <summary>
        /// EventHandler für das Event FilterBelegeEvent
        /// </summary>
        [Torderel.Framework.EventModel.EventPublication("Torderel.Ixrenex.VVpro.Events.Filter.FilterBelege")]
        public event EventHandler<DataEventArgs<int>> filterBelegeEvent;


        /// <summary>
        /// Methode zum Auslösen des GefiltertenBelegAnzeigenEvent
        /// </summary>
        public void FireGefiltertenBelegAnzeigenEvent(int filterTyp)
        {
            if (filterBelegeEvent != null)
            {
                var data = new DataEventArgs<int>(filterTyp);
                filterBelegeEvent("FilterBelegeEvent", data);
            }
        }

        /// <summary>
        /// Lets other parts of the program set the filter by a string key; unknown keys are
        /// ignored.
        /// </summary>
        [Torderel.Framework.EventModel.EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterBelegeEvent")]
        public void OnAntragLaden(object sender, Torderel.Framework.EventModel.DataEventArgs<string> Key)
        {
            try
            {
                switch (Key.Data)
                {

                    case "Belege.Alle":
                        FilterAntraegeAlleHandler();
                        break;
                    case "Belege.Uebermittelt":
                        FilterAntraegeUebermitteltHandler();
                        break;
                    case "Belege.NichtUebermittelt":
                        FilterAntraegeNichtUebermitteltHandler();
                        break;
                    // Reloads all receipts with filter type 1 but leaves the label, and with it
                    // the checked menu entry, unchanged.
                    case "Belege.AlleNeu":
                        FireGefiltertenBelegAnzeigenEvent(1);
                        break;
                }
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }


        #region GridSettings

        /// <summary>
        /// Gridsettings einlesen
        /// </summary>
        private void ReadGridSettings()
        {
            // The settings are stored under the grid's Key, so Key must be set before this is
            // called.
            var gridSetting = settingsManager.ReadSettings<GridSettings>(gridBelegUebersicht.Key);
            gridBelegUebersicht.LoadSettings(gridBelegUebersicht, gridSetting);
        }


        /// Gridsettings schreiben
        private void WriteGridSettings()
        {
            Torderel.Ixrenex.VVpro.Interface.PresentationHelperFunctions.SaveGridSettings(gridBelegUebersicht, settingsManager);
        }

        #endregion


        /// <summary>
        /// gridBelegUebersicht delete Tastendruck
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridBelegUebersicht_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key takes the same path as the menu command, including saving and
            // restoring the column layout.
            if (e.KeyCode == Keys.Delete && (gridBelegUebersicht.Selection != null) && (gridBelegUebersicht.Selection.Rows.Count > 0))
            {
                OnDeleteVVBelege();
            }
        }


        /// <summary>
        /// gridBelegUebersicht entertaste Tastendruck
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridBelegUebersicht_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
        {
            OnOpenVVBelege();
        }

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
                IExtendedGridCommonFunctions actionHandler = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                actionHandler.CopyAllEntriesToClipboard(gridBelegUebersicht);
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }

        [ActionTarget("VVpro.CopySelection")]
        public void OnTargetCopySelection()
        {
            try
            {
                IExtendedGridCommonFunctions actionHandler = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                actionHandler.CopySelectedEntriesToClipboard(gridBelegUebersicht);
            }
            catch (Exception e)
            {
                e.TraceAndShowException();
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
