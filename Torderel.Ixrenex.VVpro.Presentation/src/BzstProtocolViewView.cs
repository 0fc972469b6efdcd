namespace Torderel.Ixrenex.VVpro.Presentation
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Torderel.Ixrenex.VVpro.Business;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Framework.ActionModel;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.PresentationModel.CommandBars;
    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.ResourceDataModel;
    using Torderel.Framework.SettingsModel;
    using Torderel.Framework.Windows.Controls;
    using Torderel.Framework.Windows.Forms;

    /// <summary>This UserControl displays the BZST-Protocol View</summary>
    [ActionContext("View")]
    [SmartPart("Torderel.Ixrenex.VVpro.BzstProtocolViewView")]
    public class BzstProtocolViewView : UserControl, ISmartPartInfoProvider
    {
        private BzstProtocolViewController controller;
        private IActionForProgramStatistics actionForProgramStatistics;
        private ISettingsManager settingsManager;

        private IActionForProgramStatistics ActionForProgramStatistics
        {
            get
            {
                // The service is resolved on the first double-click and cached for the lifetime of
                // the view.
                return actionForProgramStatistics ??
                       (actionForProgramStatistics = controller.WorkItem.Services.Get<IActionForProgramStatistics>(true));
            }
        }

        /// <summary>
        /// These four texts do two jobs. They are the display texts of the Status value list, and
        /// they are the values the column conditions match. Changing a text here changes both
        /// together, so keep each edit to this single place.
        /// </summary>
        private readonly string GridTexteStatusNotDownloaded = "Protokoll noch nicht abgerufen oder hinzugefügt (Status unbekannt)";
        private readonly string GridTexteStatusUnkown = "unbekannt - Prüfen Sie das Protokoll manuell";
        private readonly string GridTexteStatusError = "Antrag/Anträge wurde(n) vom BZSt zurückgewiesen";
        private readonly string GridTexteStatusOk = "Antrag/Anträge wurden an Erstattungsstaat(en) weitergeleitet";

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Default constructor</summary>
        public BzstProtocolViewView()
        {
            // Required for the Windows Forms Designer support
            InitializeComponent();
        }

        #region IActionManager

        /// <summary>Event raised when this control becomes active.</summary>
        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        /// <summary>Event raised when this control loses its active state.</summary>
        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

        #endregion

        #region AvailableEvents

        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterProtokolleButtonAusfuehren")]
        public void OnAntragLaden(object sender, DataEventArgs<string> Key)
        {
            // Keys other than the three listed are ignored without any message.
            switch (Key.Data)
            {
                case "Protokolle.Alle":
                    FilterProtokolleAlle();
                    break;
                case "Protokolle.Abgerufen":
                    FilterProtokolleAbgerufen();
                    break;
                case "Protokolle.NichtAbgerufen":
                    FilterProtokolleNichtAbgerufen();
                    break;
            }
        }

        #endregion

        #region Menübehandlung und Programmlogik

        /// <summary>
        /// Alle Protokolle filtern
        /// </summary>
        [ActionTarget("Torderel.EUVV.Filter.Protokoll.Alle")]
        public void FilterProtokolleAlle()
        {
            try
            {
                IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
                IPresentation FilterPresentation = presentationManager.GetPresentation("Torderel.EUVV.Filter.Protokoll.Alle", controller.WorkItem);
                // The label text must be set before the event fires. IsActiveFilter reads this
                // label to set the menu checkmarks.
                this.Filter_Label_Protocols.Text = FilterPresentation.Text;
                this.FireGefilterteProtokolleAnzeigenEvent("Torderel.EUVV.Filter.Protokoll.Alle");
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                // The error is traced and shown to the user first, then rethrown so the caller
                // still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Nur nicht abgerufene Protokolle filtern
        /// </summary>
        [ActionTarget("Torderel.EUVV.Filter.Protokoll.NichtAbgerufen")]
        public void FilterProtokolleNichtAbgerufen()
        {
            try
            {
                IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
                IPresentation FilterPresentation = presentationManager.GetPresentation("Torderel.EUVV.Filter.Protokoll.NichtAbgerufen", controller.WorkItem);
                this.Filter_Label_Protocols.Text = FilterPresentation.Text;
                this.FireGefilterteProtokolleAnzeigenEvent("Torderel.EUVV.Filter.Protokoll.NichtAbgerufen");
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Nur abgerufene Protokolle filtern
        /// </summary>
        [ActionTarget("Torderel.EUVV.Filter.Protokoll.Abgerufen")]
        public void FilterProtokolleAbgerufen()
        {
            try
            {
                IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
                IPresentation FilterPresentation = presentationManager.GetPresentation("Torderel.EUVV.Filter.Protokoll.Abgerufen", controller.WorkItem);
                this.Filter_Label_Protocols.Text = FilterPresentation.Text;
                this.FireGefilterteProtokolleAnzeigenEvent("Torderel.EUVV.Filter.Protokoll.Abgerufen");
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #endregion

        #region AvailableEvents

        [EventPublication("Torderel.Ixrenex.VVpro.Events.Filter.FilterProtokolleEvent")]
        public event EventHandler<DataEventArgs<string>> filterPaketEvent;

        /// <summary>
        /// anderen VVpro-Views teilen wir mit, welche Protokolle (alle, abgerufene oder nicht abgerufene) wir anzeigen wollen
        /// </summary>
        /// <param name="filterKey">Das ist der gewünschte Filter</param>
        public void FireGefilterteProtokolleAnzeigenEvent(string filterKey)
        {
            // The handler is copied to a local first. Unsubscribing between the null check and the
            // call then cannot cause a null invocation.
            EventHandler<DataEventArgs<string>> eventHandler = filterPaketEvent;

            if (eventHandler != null)
            {
                var dataEvent = new DataEventArgs<string>(filterKey);
                // Listeners receive the method name as the sender string instead of this control.
                eventHandler("FireGefilterteProtokolleAnzeigenEvent", dataEvent);
            }
        }

        #endregion

        /// <summary>_controller</summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.ThrowIfNotPresent)]
        public BzstProtocolViewController Controller
        {
            get { return this.controller; }
            set
            {
                this.controller = value;
                // The title is copied once, when the dependency is injected. Later changes to the
                // controller's title are not reflected.
                windowSmartPartInfo1.Title = this.controller.Titel;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //OwnerWorkItem setzen

            this.Filter_Label_Protocols.OwnerWorkItem = this.Controller.WorkItem;

            // The order here matters. The controller is bound first, so the grid has columns. The
            // settings key is set before ReadGridSettings uses it. Saved settings are loaded
            // before ConfigureGrid, so the captions, conditions and visibility set in
            // ConfigureGrid override whatever the stored layout contains.
            InitView();
            InitGridSettings();
            ReadGridSettings();
            // ConfigureGrid runs after the saved settings are loaded. Because of this, the
            // LfU-mode visibility of ZustellvertreterName always wins over a stored layout.
            ConfigureGrid();
            // The filter button starts showing "Alle". No filter event is fired here, so the text
            // only describes the expected initial state of the list.
            InitFilterButton();
        }

        #region Events

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            // Fire - DeactivateActionManager
            var eventHandler = DeactivateActionContext;
            if (eventHandler != null)
            {
                eventHandler(this, new ActionContextEventArgs(this));
            }

            // The grid layout is saved every time focus leaves the control, not only on close.
            // Changes made while the view is active are kept.
            this.WriteGridSettings();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Fire - ActivateActionManager
            var eventHandler = ActivateActionContext;
            if (eventHandler != null)
            {
                eventHandler(this, new ActionContextEventArgs(this));
            }
        }

        #endregion

        #region Init Functions

        private void InitGridSettings()
        {
            this.settingsManager = controller.WorkItem.Services.Get<ISettingsManager>();
            this.gridProtocolUebersicht.OwnerWorkItem = controller.WorkItem;
            // This key names the stored grid settings. ReadGridSettings depends on it being set
            // before it runs, and changing it orphans layouts that users have already saved.
            this.gridProtocolUebersicht.Key = "Torderel.Ixrenex.VVpro.BZStProtocolViewGrid";
            this.gridProtocolUebersicht.DefaultSettingsContextKey = "Torderel";
        }

        private void InitView()
        {
            this.bindingSourceBzstProtocolView.DataSource = controller;
        }

        private void ReadGridSettings()
        {
            var gridSettings = settingsManager.ReadSettings<GridSettings>(this.gridProtocolUebersicht.Key);
            this.gridProtocolUebersicht.LoadSettings(this.gridProtocolUebersicht, gridSettings);
        }

        /// <summary>
        /// Saving the Grid Settings
        /// </summary>
        private void WriteGridSettings()
        {
            PresentationHelperFunctions.SaveGridSettings(gridProtocolUebersicht, settingsManager);
        }

        #endregion

        #region Format Grid

        /// <summary>
        /// Grid konfigurieren
        /// </summary>
        private void ConfigureGrid()
        {
            this.SetConditionalColumns();
            this.ExcludeTechnicalColumns();
            this.FormatColumns();
            this.InitContextMenu();
            this.HideUnusedColumns();
        }

        [Dependency]
        public IEuvvLfUManager euvvLfUManager { get; set; }

        /// <summary>
        /// wird im LfU-Modus nicht benutzt -> ausblenden
        /// </summary>
        private void HideUnusedColumns()
        {
            // im LfU-Modus ausblenden und aus dem Einstelldialog ausschliessen
            if (this.euvvLfUManager.LfUModusAktiv)
            {
                // In LfU mode the column is also removed from the settings dialog, so a user
                // cannot make it visible again.
                this.gridProtocolUebersicht.GetColumn(0, "ZustellvertreterName").Visible = false;
                this.gridProtocolUebersicht.GetColumn(0, "ZustellvertreterName").ExcludeFromSettingsDialog = true;
            }
            // sonst einblenden
            else
            {
                // Outside LfU mode the visibility is reset explicitly, because a layout saved in
                // LfU mode could have the column hidden.
                this.gridProtocolUebersicht.GetColumn(0, "ZustellvertreterName").Visible = true;
                this.gridProtocolUebersicht.GetColumn(0, "ZustellvertreterName").ExcludeFromSettingsDialog = false;
            }
        }

        /// <summary>
        /// Kontextmenü erzeugen 
        /// </summary>
        private void InitContextMenu()
        {
            IContextMenuBuilder contextMenuBuilder = controller.WorkItem.Services.Get<IContextMenuBuilder>();
            contextMenuBuilder.AttachToGrid(gridProtocolUebersicht, controller.WorkItem);
            // Default entries are added after the menu is attached to the grid, so they belong to
            // this grid's menu.
            contextMenuBuilder.AddDefaultGridMenuEntries();
        }

        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)
        {
            // Copy is always enabled, even when the grid is empty.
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
                IExtendedGridCommonFunctions egCommonFunctions = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                egCommonFunctions.CopyAllEntriesToClipboard(gridProtocolUebersicht);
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
                IExtendedGridCommonFunctions egCommonFunctions = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                egCommonFunctions.CopySelectedEntriesToClipboard(gridProtocolUebersicht);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        private void FormatColumns()
        {
            #region Value List Einträge erzeugen
            var error = new ValueListItem("Error", GridTexteStatusError);
            var ok = new ValueListItem("Ok", GridTexteStatusOk);
            var unkown = new ValueListItem("Unkown", GridTexteStatusUnkown);
            var notDownloaded = new ValueListItem("NotDownloaded", GridTexteStatusNotDownloaded);
            #endregion

            #region Overall Status
            ValueListItem[] statusValueAreaList = new ValueListItem[] { error, ok, unkown, notDownloaded };
            // The stored values Error, Ok, Unkown and NotDownloaded appear on screen only as these
            // texts. A status value not in the list is shown as it is stored, and no condition
            // matches it.
            this.gridProtocolUebersicht.GetColumn(0, "Status").SetValueList(statusValueAreaList);
            #endregion

            #region Captions setzen
            this.gridProtocolUebersicht.GetColumn(0, "Status").Caption = "Paketstatus laut Protokoll";
            this.gridProtocolUebersicht.GetColumn(0, "PaketName").Caption = "Protokoll für Paket";         
            this.gridProtocolUebersicht.GetColumn(0, "ZustellvertreterName").Caption = "Verantwortlicher Zustellvertreter";
            this.gridProtocolUebersicht.GetColumn(0, "Datum").Caption = "Protokolldatum";
            this.gridProtocolUebersicht.GetColumn(0, "Dateiname").Caption = "Dateiname des Protokolls";
            #endregion

            #region Spalten linksbündig setzen
            this.gridProtocolUebersicht.GetColumn(0, "Status").DataAlignment = Alignment.Left;
            this.gridProtocolUebersicht.GetColumn(0, "PaketName").DataAlignment = Alignment.Left;
            this.gridProtocolUebersicht.GetColumn(0, "ZustellvertreterName").DataAlignment = Alignment.Left;
            this.gridProtocolUebersicht.GetColumn(0, "Datum").DataAlignment = Alignment.Left;
            this.gridProtocolUebersicht.GetColumn(0, "Dateiname").DataAlignment = Alignment.Left;
            #endregion
        }

        /// <summary>
        /// All technical fields are hidden in the grid and excluded from the grid settings dialog.
        /// </summary>
        private void ExcludeTechnicalColumns()
        {
            // These id and stream columns stay in the data source so that the row handlers can
            // read them. They are only hidden from the user and from the settings dialog.
            gridProtocolUebersicht.GetColumn(0, "ProtocollIdInDatabase").HideAndExcludeFromSettingsDialog();
            gridProtocolUebersicht.GetColumn(0, "IdReferredApplicationPackageId").HideAndExcludeFromSettingsDialog();
            gridProtocolUebersicht.GetColumn(0, "IdReferredRepresentativeId").HideAndExcludeFromSettingsDialog();
            gridProtocolUebersicht.GetColumn(0, "ProtocolStream").HideAndExcludeFromSettingsDialog();
            // The grid shows one level only, with no child bands.
            this.gridProtocolUebersicht.SingleBand = true;
        }

        #endregion

        #region Set Conditional Columns
        private void SetConditionalColumns()
        {
            // Status not OK
            GridColumnCondition statusErrorColumnCondition = GetColumConditionForStatusError();
            // Status UNKOWN
            GridColumnCondition statusUnkownColumnCondition = GetColumConditionForStatusUnkown();
            // Status NotDownloaded
            GridColumnCondition statusNotDownloadedColumnCondition = GetColumConditionForStatusNotDownloaded();

            // One condition is added per problem status. The Ok status has no condition and keeps
            // the plain format.
            gridProtocolUebersicht.AddColumnCondition(statusErrorColumnCondition);
            gridProtocolUebersicht.AddColumnCondition(statusUnkownColumnCondition);
            gridProtocolUebersicht.AddColumnCondition(statusNotDownloadedColumnCondition);
        }

        private GridColumnCondition GetColumConditionForStatusError()
        {
            GridColumn hasErrorColumn = gridProtocolUebersicht.GetColumn(0, "Status");
            IResourceDataManager resourceDataManager = controller.WorkItem.Services.Get<IResourceDataManager>(true);

            // The condition compares the Status cell with the display text of the value list, not
            // with the stored value "Error". This works because FormatColumns maps "Error" to the
            // same GridTexteStatusError constant. Both places must keep using one constant, or the
            // bold text and error icon stop appearing.
            var gridCondition = new OperatorCondition(ConditionOperator.Equal, GridTexteStatusError);
            var gridFormat = new GridFormattingObject { Bold = true, Image = resourceDataManager.Get<Image>("SI_Fehler") }; //$NON-NLS-1$
            return new GridColumnCondition(hasErrorColumn, gridCondition, gridFormat);
        }

        private GridColumnCondition GetColumConditionForStatusUnkown()
        {
            GridColumn hasErrorColumn = gridProtocolUebersicht.GetColumn(0, "Status");
            IResourceDataManager resourceDataManager = controller.WorkItem.Services.Get<IResourceDataManager>(true);

            var gridCondition = new OperatorCondition(ConditionOperator.Equal, GridTexteStatusUnkown);
            var gridFormat = new GridFormattingObject { Bold = true, Image = resourceDataManager.Get<Image>("warning") }; //$NON-NLS-1$
            return new GridColumnCondition(hasErrorColumn, gridCondition, gridFormat);
        }

        private GridColumnCondition GetColumConditionForStatusNotDownloaded()
        {
            GridColumn hasErrorColumn = gridProtocolUebersicht.GetColumn(0, "Status");
            IResourceDataManager resourceDataManager = controller.WorkItem.Services.Get<IResourceDataManager>(true);

            var gridCondition = new OperatorCondition(ConditionOperator.Equal, GridTexteStatusNotDownloaded);
            // Unlike the error and unknown conditions, this one is not bold; only the information
            // icon marks it.
            var gridFormat = new GridFormattingObject { Image = resourceDataManager.Get<Image>("information") }; //$NON-NLS-1$
            return new GridColumnCondition(hasErrorColumn, gridCondition, gridFormat);
        }
        #endregion

        #region Commands

        /// <summary>
        /// Set checkmarks on the item which is active
        ///  </summary>
        [ActionStatus("Torderel.EUVV.Filter.Protokoll.Alle")]
        [ActionStatus("Torderel.EUVV.Filter.Protokoll.Abgerufen")]
        [ActionStatus("Torderel.EUVV.Filter.Protokoll.NichtAbgerufen")]
        public void OnStatusFilterMenuItems(CommandStatusQueryResult status)
        {
            // This handler is called for all three filter commands. The command name selects the
            // presentation whose text is compared with the label.
            status.IsChecked = IsActiveFilter(status.CommandName);
        }

        private bool IsActiveFilter(string actionKey)
        {
            IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
            IPresentation filterPresentation = presentationManager.GetPresentation(actionKey, controller.WorkItem);

            // The filter label is the only record of which filter is active. A menu entry shows a
            // checkmark when its presentation text matches the label, ignoring case. Two filters
            // with the same presentation text would both show as checked.
            if (String.Compare(this.Filter_Label_Protocols.Text, filterPresentation.Text, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region ISmartPartInfoProvider Member

        /// <summary>
        /// Returns an <see cref="ISmartPartInfo"/> instance with context-specific information about the smart part.
        /// These info could be used by the parent form or a workspace where the smart part is displayed to reflect the
        /// current content.
        /// </summary>
        /// <param name="smartPartInfoType"></param>
        /// <returns></returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Info is delegated to the designer-created provider, which holds both window infos.
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        /// <summary>
        /// normally not used.
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            // Raised only if someone subscribes; nothing in this view calls it.
            if (RefreshSmartPartInfo != null) RefreshSmartPartInfo(this, EventArgs.Empty);
        }

        #endregion

        #region Filter-Button
        private void SetInitTextForFilterButtonLable()
        {
            IPresentationManager presentationManager = controller.WorkItem.Services.Get<IPresentationManager>();
            // This shares the "Alle" key with FilterProtokolleAlle, so the initial label matches
            // that menu entry and it appears checked.
            IPresentation filterPresentation = presentationManager.GetPresentation("Torderel.EUVV.Filter.Protokoll.Alle", controller.WorkItem);
            this.Filter_Label_Protocols.Text = filterPresentation.Text;
        }
        private void InitFilterButton()
        {
            SetInitTextForFilterButtonLable();
            FilterButtonProtocols.OwnerWorkItem = controller.WorkItem;
            // Filter-Button
            ICommandBarControlTemplate menuFilterTemplate =
                        FilterButtonProtocols.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Protokoll.MenuBar", "Torderel.EUVV.Filter.Protokoll.MenuBar",
                        CommandBarControlTemplateStyle.Popup);
            ICommandBarControlTemplate menuEntryAlleTemplate = FilterButtonProtocols.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Protokoll.Alle",
                        "Torderel.EUVV.Filter.Protokoll.Alle", CommandBarControlTemplateStyle.ImageAndText);
            ICommandBarControlTemplate menuEntryAbgerufeneTemplate = FilterButtonProtocols.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Protokoll.Abgerufen",
                        "Torderel.EUVV.Filter.Protokoll.Abgerufen", CommandBarControlTemplateStyle.ImageAndText);
            ICommandBarControlTemplate menuEntryNichtAbgerufeneTemplate = FilterButtonProtocols.CommandBarHost.AddNewControlTemplate("Torderel.EUVV.Filter.Protokoll.NichtAbgerufen",
                        "Torderel.EUVV.Filter.Protokoll.NichtAbgerufen", CommandBarControlTemplateStyle.ImageAndText);
          
            // The order of these calls sets the order of the entries in the popup menu.
            menuFilterTemplate.AddControlTemplate(menuEntryAlleTemplate);
            menuFilterTemplate.AddControlTemplate(menuEntryAbgerufeneTemplate);
            menuFilterTemplate.AddControlTemplate(menuEntryNichtAbgerufeneTemplate);
            SetDropDownPopupItem(menuFilterTemplate);
        }
        private void SetDropDownPopupItem(ICommandBarControlTemplate menuFilterTemplate)
        {
            // PopupItem is looked up by reflection on whatever control sits inside the drop-down
            // button. If that control has no such property, the filter menu is never attached and
            // no error is raised.
            System.Reflection.PropertyInfo property = this.FilterButtonProtocols.InnerControl.GetType().GetProperty("PopupItem");

            if (property != null)
                property.SetValue(FilterButtonProtocols.InnerControl, menuFilterTemplate.PlatformObject, null);
        }
        #endregion


        private void gridProtocolUebersicht_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            try
            {
                // In den Abrufen-Workflow simulieren - die Statusanzeige ist zu speziell, als dass man wieder eine Method in IActionForApplicationPackages packen würde
                ActionForProgramStatistics.Execute("Torderel.EUVV.Protokoll.Abrufen_UeberHauptseite");

                // The package id column is hidden by ExcludeTechnicalColumns, but it is still
                // bound, so its value can be read here. Convert.ToInt32 throws if the cell text is
                // not a whole number, and the exception reaches the catch below.
                string idStr = e.CurrentRow.GetCellValue(gridProtocolUebersicht.GetColumn(0, "IdReferredApplicationPackageId")).ToString();
                int idToShow = Convert.ToInt32(idStr);
                // The package is opened only through the published event. Nothing happens if no
                // view has subscribed.
                FireAntragspaketAnzeigenUndProtokollAbrufenEvent(idToShow);
            }
            catch (System.Exception ex)
            {   
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #region Events

        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antragspaket.AnzeigenUndProtokollAbrufen")]
        public event EventHandler<DataEventArgs<Int32>> AntragspaketAnzeigenUndProtokollAbrufen;

        /// <summary>
        /// Benachrichtigung an alle, dass das AntragsPaket mit ID <c>idVATRefundApplicationPackages</c> angezeigt werden und das Protokoll abgerufen werden soll.
        /// </summary>
        /// <param name="idVATRefundApplicationPackages">Antragspaket ID.</param>
        public void FireAntragspaketAnzeigenUndProtokollAbrufenEvent(int idVATRefundApplicationPackages)
        {
            EventHandler<DataEventArgs<int>> eventHandler = AntragspaketAnzeigenUndProtokollAbrufen;

            if (eventHandler != null)
            {
                DataEventArgs<int> dataEvent = new DataEventArgs<int>(idVATRefundApplicationPackages);
                eventHandler("FireAntragspaketAnzeigenUndProtokollAbrufenEvent", dataEvent);
            }
        }

        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antragspaket.AntragspaketAnzeigenUndProtokollOeffnen")]
        public event EventHandler<DataEventArgs<Int32>> AntragspaketAnzeigenUndProtokollOeffnen;

        /// <summary>
        /// Benachrichtigung an alle, dass das AntragsPaket mit ID <c>idVATRefundApplicationPackages</c> angezeigt werden und das Protokoll geöffnet werden soll.
        /// </summary>
        /// <param name="idVATRefundApplicationPackages">Antragspaket ID.</param>
        public void FireAntragspaketAnzeigenUndProtokollOeffnenEvent(int idVATRefundApplicationPackages)
        {
            EventHandler<DataEventArgs<int>> eventHandler = AntragspaketAnzeigenUndProtokollOeffnen;

            if (eventHandler != null)
            {
                DataEventArgs<int> dataEvent = new DataEventArgs<int>(idVATRefundApplicationPackages);
                eventHandler("AntragspaketAnzeigenUndProtokollOeffnen", dataEvent);
            }
        }

        #endregion

        #region Vom Designer generierter Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Services taken from the WorkItem are
            // not released by this view.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BzstProtocolViewView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.windowSmartPartInfo2 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.gridProtocolUebersicht = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.uebermittlungsProtokolleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceBzstProtocolView = new System.Windows.Forms.BindingSource(this.components);
            this.smartPartInfoProvider1 = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FilterButtonProtocols = new Torderel.Framework.Windows.Controls.ExtendedDropDownButton();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.Filter_Label_Protocols = new Torderel.Framework.Windows.Controls.Headline2();
            ((System.ComponentModel.ISupportInitialize)(this.uebermittlungsProtokolleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBzstProtocolView)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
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
            // windowSmartPartInfo2
            // 
            this.windowSmartPartInfo2.AcceptButton = null;
            this.windowSmartPartInfo2.CancelButton = null;
            this.windowSmartPartInfo2.Description = "";
            this.windowSmartPartInfo2.Title = "{0}";
            this.infoProvider.Items.Add(this.windowSmartPartInfo2);
            // 
            // gridProtocolUebersicht
            // 
            this.gridProtocolUebersicht.ActiveCell = null;
            this.gridProtocolUebersicht.ActiveRow = null;
            this.gridProtocolUebersicht.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.Name;
            this.gridProtocolUebersicht.BodyContextMenuKey = null;
            this.gridProtocolUebersicht.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.AllowUserInput;
            this.tableLayoutPanel1.SetColumnSpan(this.gridProtocolUebersicht, 7);
            this.gridProtocolUebersicht.CommandBarHost = null;
            this.gridProtocolUebersicht.DataSource = this.uebermittlungsProtokolleBindingSource;
            this.gridProtocolUebersicht.DataSourceChangedOption = Torderel.Framework.Windows.Controls.DataSourceChangedOptions.ApplicationSettings;
            this.gridProtocolUebersicht.DefaultSettings = null;
            this.gridProtocolUebersicht.DefaultSettingsContextKey = null;
            this.gridProtocolUebersicht.DeferredCalculationsEnabled = false;
            this.gridProtocolUebersicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProtocolUebersicht.GridSettingsChanged = false;
            this.gridProtocolUebersicht.GroupByRowContextMenuKey = null;
            this.gridProtocolUebersicht.HeaderContextMenuKey = null;
            this.gridProtocolUebersicht.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridProtocolUebersicht.Key = null;
            this.gridProtocolUebersicht.Location = new System.Drawing.Point(10, 92);
            this.gridProtocolUebersicht.Margin = new System.Windows.Forms.Padding(0);
            this.gridProtocolUebersicht.MultiSelect = true;
            this.gridProtocolUebersicht.Name = "gridProtocolUebersicht";
            this.gridProtocolUebersicht.NoDataPrompt = "";
            this.gridProtocolUebersicht.OwnerWorkItem = null;
            this.gridProtocolUebersicht.PrintTorderelIcon = false;
            this.gridProtocolUebersicht.PrintFooter = false;
            this.gridProtocolUebersicht.PrintHeader = false;
            this.gridProtocolUebersicht.PrintOrientationLandscape = false;
            this.gridProtocolUebersicht.ResetColumnCaption = true;
            this.gridProtocolUebersicht.SelectedValue = null;
            this.gridProtocolUebersicht.ShowNoDataPrompt = false;
            this.gridProtocolUebersicht.SimpleSearchProvider = null;
            this.gridProtocolUebersicht.Size = new System.Drawing.Size(785, 332);
            this.gridProtocolUebersicht.TabIndex = 4;
            this.gridProtocolUebersicht.TabStop = true;
            this.gridProtocolUebersicht.UniversalLayoutGridSettings = null;
            this.gridProtocolUebersicht.UniversalLayoutGridSettingsContext = null;
            this.gridProtocolUebersicht.UseCalcManager = false;
            this.gridProtocolUebersicht.UseDefaultColors = true;
            this.gridProtocolUebersicht.ValueMember = null;
            this.gridProtocolUebersicht.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridProtocolUebersicht_DoubleClickSelectedRow);
            // 
            // uebermittlungsProtokolleBindingSource
            // 
            this.uebermittlungsProtokolleBindingSource.DataMember = "UebermittlungsProtokolle";
            this.uebermittlungsProtokolleBindingSource.DataSource = this.bindingSourceBzstProtocolView;
            // 
            // bindingSourceBzstProtocolView
            // 
            this.bindingSourceBzstProtocolView.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.BzstProtocolViewController);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(242)))), ((int)(((byte)(239)))));
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34502F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.32749F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.32749F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.gridProtocolUebersicht, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.FilterButtonProtocols, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Filter_Label_Protocols, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(810, 466);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // FilterButtonProtocols
            // 
            this.FilterButtonProtocols.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.FilterButtonProtocols.Image = ((System.Drawing.Image)(resources.GetObject("FilterButtonProtocols.Image")));
            this.FilterButtonProtocols.Location = new System.Drawing.Point(10, 10);
            this.FilterButtonProtocols.Margin = new System.Windows.Forms.Padding(0);
            this.FilterButtonProtocols.Name = "FilterButtonProtocols";
            this.FilterButtonProtocols.Size = new System.Drawing.Size(42, 26);
            this.FilterButtonProtocols.TabIndex = 0;
            // 
            // extendedLabel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 8);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel1.Location = new System.Drawing.Point(10, 46);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.tableLayoutPanel1.SetRowSpan(this.extendedLabel1, 2);
            this.extendedLabel1.Size = new System.Drawing.Size(800, 46);
            this.extendedLabel1.TabIndex = 10;
            this.extendedLabel1.Text = resources.GetString("extendedLabel1.Text");
            // 
            // Filter_Label_Protocols
            // 
            this.Filter_Label_Protocols.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.Filter_Label_Protocols, 5);
            this.Filter_Label_Protocols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Filter_Label_Protocols.Location = new System.Drawing.Point(62, 10);
            this.Filter_Label_Protocols.Margin = new System.Windows.Forms.Padding(0);
            this.Filter_Label_Protocols.Name = "Filter_Label_Protocols";
            this.Filter_Label_Protocols.OwnerWorkItem = null;
            this.Filter_Label_Protocols.Size = new System.Drawing.Size(733, 26);
            this.Filter_Label_Protocols.TabIndex = 11;
            this.Filter_Label_Protocols.Text = "headline21";
            // 
            // BzstProtocolViewView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BzstProtocolViewView";
            this.Size = new System.Drawing.Size(810, 466);
            ((System.ComponentModel.ISupportInitialize)(this.uebermittlungsProtokolleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBzstProtocolView)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSourceBzstProtocolView;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridProtocolUebersicht;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedDropDownButton FilterButtonProtocols;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo2;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider smartPartInfoProvider1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private System.Windows.Forms.BindingSource uebermittlungsProtokolleBindingSource;
        private Torderel.Framework.Windows.Controls.Headline2 Filter_Label_Protocols;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;

        #endregion
    }


}
