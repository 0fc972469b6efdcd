namespace Torderel.Ixrenex.VVpro.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Torderel.Framework;
    using Torderel.Framework.ActionModel;
    using Torderel.Framework.EventModel;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PresentationModel.CommandBars;
    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.SettingsModel;
    using Torderel.Framework.StateModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Framework.Windows.Controls;
    using Torderel.Framework.Windows.Controls.ExtenderProviders;
    using Torderel.Ixrenex.VVpro.Interface;

    [SmartPart("Torderel.Ixrenex.VVpro.Presentation.AntragspaketNeuView")]
    [ActionContext("View")]
    public partial class AntragspaketNeuView : UserControl, ISmartPartInfoProvider, ITrackChangesView
    {
        #region private fields
        private AntragspaketNeuController controller;
        ISettingsManager settingsManager;
        private IActionForProgramStatistics actionForProgramStatistics;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="AntragspaketNeuView"/> class.
        /// </summary>
        public AntragspaketNeuView()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the controller for this view.
        /// </summary>
        /// <value>The controller.</value>
        [Dependency(NotPresentBehavior = NotPresentBehavior.ApplicationError)]
        public AntragspaketNeuController Controller
        {
            get { return this.controller; }
            set
            {
                this.controller = value;
                // The title is copied when the controller is injected, so the window caption is
                // right before OnLoad runs.
                this.windowSmartPartInfo1.Title = this.controller.Titel;
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Load"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The field behaviour needs the controller's WorkItem. The Controller dependency is
            // injected before OnLoad, which this relies on.
            SetDataElementsToFields();

            // The designer bound this source to the controller type only. This assignment attaches
            // the live controller instance, so the bindings start showing data here.
            this.bindingSourceAntragspaketNeu.DataSource = this.Controller;

            this.gridAntraege.OwnerWorkItem = this.controller.WorkItem;
            // The grid key also names the settings entry read in ReadGridSettings and written on
            // leave. Changing it loses every user's stored layout for this grid.
            this.gridAntraege.Key = "GridEinstellungenLieferanten_Lieferanten"; // 9.0! Immer beibehalten!
            this.gridAntraege.DefaultSettingsContextKey = "Torderel";
            this.gridAntraege.ResetColumnCaption = false;

            // Settings are applied after the data source is set, and the columns below are looked
            // up by caption. Renaming a caption in dsColNames breaks GetColumn at these lines.
            this.gridAntraege.DataSource = this.controller.dsColNames;
            this.settingsManager = this.controller.WorkItem.Services.Get<ISettingsManager>();
            this.ReadGridSettings();
            // Two header lines are needed because some captions contain a line break, such as
            // "Übermittelt\nam".
            this.gridAntraege.GetColumn(0, 0).ColHeaderLines = 2;
            this.gridAntraege.GetColumn(0, 0).Visible = false;
            // Custom comparers are used because these columns hold formatted text, such as an
            // amount with its currency, which would sort wrongly as plain strings.
            this.gridAntraege.GetColumn(0, "Summe Vergütungsbeträge").SortComparer = new SortComparerBetragMitWaehrung();
            this.gridAntraege.GetColumn(0, "Übermittelt\nam").SortComparer = new SortComparerUebermitteltAm();
            this.gridAntraege.GetColumn(0, "Vergütungszeitraum").SortComparer = new SortComparerVerguetungszeitraum();

            this.gridProtokoll.DataSource = this.controller.dsProtokoll;
            this.gridProtokoll.GetColumn(0, 0).ColHeaderLines = 1;
            this.gridProtokoll.GetColumn(0, 0).Visible = false;

            InitGridApplicationsContextMenu();
            InitGridProtokollContextMenu();
        }

        /// <summary>
        /// This method defines the DataElements to use for the field beheviour. 
        /// </summary>
        private void SetDataElementsToFields()
        {

            this.txtPaketname.OwnerWorkItem = this.controller.WorkItem;
            this.txtPaketname.DataElementId = 30;
            this.txtPaketname.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
        }

        #region Framework

        /// <summary>
        /// The validate action is always executable.
        /// </summary>
        /// <param name="status">Status of Workflow</param>
        [ActionStatus("Torderel.EUVV.Validate")]
        public void FileNewState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        /// <summary>
        /// This Action Target saves pending changes and validates the package.
        /// </summary>
        [ActionTarget("Torderel.EUVV.Validate")]
        public void OnValidate()
        {
            try
            {
                // Moving focus away from the input fields ends editing first, so values are pushed
                // through the bindings before the mandatory check and the dirty check run.
                this.extendedLabel1.Focus();
                if (this.MandatoryFieldsOk())
                {
                    // Unsaved changes are saved before validation so the stored package is what
                    // gets validated.
                    if (this.controller.CheckDirty())
                        this.btnSpeichern.PerformClick();

                    this.controller.ValidatePackage();

                    this.controller.ShowValidationDoneMessage();
                }
                else
                    this.Controller.ShowMandatoryErrorMessage();
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                // The exception is shown to the user and then rethrown, so callers and the action
                // framework still see the failure.
                throw;
            }
        }

        /// <summary>
        /// Gets ActionForProgramStatistics
        /// </summary>
        IActionForProgramStatistics ActionForProgramStatistics =>
            this.actionForProgramStatistics ?? (this.actionForProgramStatistics = this.controller.WorkItem.Services.Get<IActionForProgramStatistics>(true));
        #endregion

        #region Framework Events und Handling
        /// <summary>
        /// Occurs when [activate action context].
        /// </summary>
        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;

        /// <summary>
        /// Occurs when [deactivate action context].
        /// </summary>
        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

        /// <summary>
        /// Called on save and close view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Torderel.Framework.StateModel.StateChangedEventArgs"/> instance containing the event data.</param>
        [StateChanged("SaveAndCloseView", Thread = ThreadOption.UserInterface)]
        public void OnSaveAndCloseView(object sender, StateChangedEventArgs e)
        {
            this.btnSpeichernSchliessen_Click(this, new System.EventArgs()); 
        }

        /// <summary>
        /// <see cref="E:System.Windows.Forms.Control.Enter"/> of the 
        /// <see cref="T:System.Windows.Forms.UserControl"/>.        
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        /// <remarks>Fires the <see cref="E:Torderel.Framework.Applications.ContextActivatedEvent"/>.</remarks>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            if (ActivateActionContext != null)
                ActivateActionContext(this, new ActionContextEventArgs(this));
        }

        /// <summary>
        /// <see cref="E:System.Windows.Forms.Control.Leave"/> of the 
        /// <see cref="T:System.Windows.Forms.UserControl"/>.        
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        /// <remarks>Fires the <see cref="E:Torderel.Framework.Applications.ContextDeactivatedEvent"/>.</remarks>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            if (DeactivateActionContext != null)
                DeactivateActionContext(this, new ActionContextEventArgs(this));

            // Grid layout is stored each time focus leaves the view, not only when it closes.
            this.WriteGridSettings();
        }

        /// <summary>
        /// Gets the smart part info.
        /// </summary>
        /// <param name="smartPartInfoType">Type of the smart part info.</param>
        /// <returns>The smart part info instance.</returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        /// <summary>
        /// Is being raised if the <see cref="SmartPartInfo"/> items of this
        /// provider change.
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            if (this.RefreshSmartPartInfo != null)
                this.RefreshSmartPartInfo(this, EventArgs.Empty);
        }
        #endregion

        #region Grid Context Menu
        /// <summary>
        /// Called when [copy all].
        /// </summary>
        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        /// <summary>
        /// Called when [copy selection].
        /// </summary>
        [ActionStatus("VVpro.CopySelection")]
        public void OnStateCopySelection(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }
        #endregion

        #region Copy
        /// <summary>
        /// Called when [copy all].
        /// </summary>
        [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnTargetCopyAll()
        {
            try
            {
                var commonFunctions = this.controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                commonFunctions.CopyAllEntriesToClipboard(this.gridAntraege);
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Called when [copy selection].
        /// </summary>
        [ActionTarget("VVpro.CopySelection")]
        public void OnTargetCopySelection()
        {
            try
            {
                var commonFunctions = this.controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                commonFunctions.CopySelectedEntriesToClipboard(this.gridAntraege);
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }
        #endregion

        #region ITrackChangesView Members

        /// <summary>
        /// Is the unique key of tabCtrl.SmartPart, to find tabs by this unique key
        /// </summary>
        public string SmartPartKey
        {
            get
            {
                // Without a change-tracking WorkItem the key is empty, so the tab cannot be found
                // by it.
                ITrackChangesWorkItem item = Controller.WorkItem as ITrackChangesWorkItem;
                if (item == null)
                    return string.Empty;
                return item.GetSmartPartKey();
            }
        }

        #endregion

        #region Delete Grid Rows

        [ActionStatus("VVpro.Paket.AntragVerknuepfung.Delete")]
        public void OnDeleteVVBelegeState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;

                // Removing applications is offered only while something is selected and the
                // package has not been sent.
                if (this.gridAntraege.Selection != null && this.gridAntraege.Selection.Rows.Count > 0 && !this.controller.IsSent)
                    status.Executable = true;
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceException(exception, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        [ActionTarget("VVpro.Paket.AntragVerknuepfung.Delete")]
        public void OnDeleteApplications()
        {
            try
            {
                // The dirty flag is set before the Ids are collected, so a failure while reading a
                // row still leaves the package marked as changed.
                this.controller.AdditionalChangedDirtyFlag = true;
                List<int> lIdsAntraege = new List<int>();

                foreach (GridRow row in this.gridAntraege.Selection.Rows)
                {
                    // Ids come from the hidden "Id" column, which is column 0 and is hidden in
                    // OnLoad. Convert.ToInt32 throws if a cell holds something that cannot be
                    // converted.
                    GridColumn column = this.gridAntraege.GetColumn(0, "Id");
                    int idAntrag = Convert.ToInt32(row.GetCellValue(column));
                    lIdsAntraege.Add(idAntrag);
                }

                this.Controller.DeleteApplication(lIdsAntraege);
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #endregion

        #region GridEinstellungen

        [ActionStatus("Torderel.EUVV.GridEinstellungenAntrag.Open")]
        public void OnOpenGridEinstellungenAntragState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionTarget("Torderel.EUVV.GridEinstellungenAntrag.Open")]
        public void OnOpenGridEinstellungenAntrag()
        {
            try
            {
                this.gridAntraege.ShowGridSettingsDialog();
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        private void InitGridApplicationsContextMenu()
        {
            // The shared builder adds the delete entry without a separate template and then
            // appends the standard grid entries.
            IContextMenuBuilder grdAllContextMenu = this.controller.WorkItem.Services.Get<IContextMenuBuilder>();
            grdAllContextMenu.AttachToGrid(this.gridAntraege, this.controller.WorkItem);

            grdAllContextMenu.AddMenuItem("VVpro.Paket.AntragVerknuepfung.Delete", false);

            grdAllContextMenu.AddDefaultGridMenuEntries();
        }

        #endregion

        #region Delete Grid Rows

        [ActionStatus("Torderel.EUVV.Protokoll.Delete")]
        public void OnDeleteProtokollState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;

                if (this.gridProtokoll.Selection != null && this.gridProtokoll.Selection.Rows.Count > 0)
                    status.Executable = true;
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceException(exception, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        [ActionTarget("Torderel.EUVV.Protokoll.Delete")]
        public void OnDeleteProtokoll()
        {
            try
            {
                this.controller.AdditionalChangedDirtyFlag = true;
                List<int> lIdsProtokoll = new List<int>();

                foreach (GridRow row in this.gridProtokoll.Selection.Rows)
                {
                    GridColumn column = this.gridProtokoll.GetColumn(0, "Id");
                    int idPrakol = Convert.ToInt32(row.GetCellValue(column));
                    lIdsProtokoll.Add(idPrakol);
                }

                this.Controller.DeleteProtokoll(lIdsProtokoll);
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #endregion

        #region GridEinstellungen

        [ActionStatus("Torderel.EUVV.GridEinstellungenProtokoll.Open")]
        public void OnOpenGridEinstellungenProtokollState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionTarget("Torderel.EUVV.GridEinstellungenProtokoll.Open")]
        public void OnOpenGridEinstellungenProtokoll()
        {
            try
            {
                this.gridProtokoll.ShowGridSettingsDialog();
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        private void InitGridProtokollContextMenu()
        {
            this.gridProtokoll.OwnerWorkItem = this.controller.WorkItem;

            ICommandBarHost cbHost = this.gridProtokoll.CommandBarHost;

            // The template keys are built from this prefix. The two item keys must match the
            // ActionStatus and ActionTarget names above for the menu entries to work.
            string prefix = "vvProtokoll";
            string bodyContextMenuKey = prefix + "bodyContextMenu";
            ICommandBarControlTemplate bodyContextMenu = cbHost.AddNewControlTemplate(bodyContextMenuKey, bodyContextMenuKey, CommandBarControlTemplateStyle.Popup);

            string menuItemDeleteProtokollKey = "Torderel.EUVV.Protokoll.Delete";
            string menuItemGridEinstellungenKey = "Torderel.EUVV.GridEinstellungenProtokoll.Open";
            ICommandBarControlTemplate menuItemDeleteProtokoll = cbHost.AddNewControlTemplate(menuItemDeleteProtokollKey, menuItemDeleteProtokollKey, CommandBarControlTemplateStyle.Text);
            ICommandBarControlTemplate menuItemGridEinstellungenCTP = cbHost.AddNewControlTemplate(menuItemGridEinstellungenKey, menuItemGridEinstellungenKey, CommandBarControlTemplateStyle.Text);
            menuItemDeleteProtokoll.Text = "Protokoll entfernen";
            menuItemGridEinstellungenCTP.Text = "Einstellungen Liste...";

            bodyContextMenu.AddControlTemplate(menuItemDeleteProtokoll);
            bodyContextMenu.AddControlTemplate(menuItemGridEinstellungenCTP);

            this.gridProtokoll.BodyContextMenuKey = bodyContextMenuKey;
        }
        #endregion
        /// <summary>
        /// Button zum Hinzufügen der Anträge, die im Workspace erfasst wurden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkPaketHinzufuegen_LinkClicked(object sender, EventArgs e)
        {
            this.controller.AdditionalChangedDirtyFlag = true;
            // The dirty flag is set on click, before any application is actually chosen in the
            // selection dialog opened through this state key.
            this.controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.ShowAntragAuswaehlen"] = true;
        }

        /// <summary>
        /// Saves pending changes and requests the creation of the package XML for sending.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSenden_Click(object sender, EventArgs e)
        {
            if (this.MandatoryFieldsOk())
            {
                // Pending edits are saved before the send request so the package XML is built from
                // stored data. If the save is refused because the name is not unique, the request
                // below is not raised.
                if (this.controller.CheckDirty())
                {
                    bool nameUnique = PaketNameUnique();
                    this.btnSpeichern.PerformClick();
                    if (!nameUnique)
                        return;
                }

                    // The package Id is turned into a string and back into an int before being put
                    // into the state entry. Convert.ToInt32 throws if the text is not a valid
                    // Int32.
                    string referenceNumberPackage = this.controller.AntragPaketMaske.Id.ToString();
                    int refPackage = Convert.ToInt32(referenceNumberPackage);
                    // Writing the package Id into this WorkItem state key is the only step here
                    // that asks for the XML to be created. The view itself never sends anything.
                    // A package failing its validation gets no XML; its findings stand in the message window.
                    this.controller.WorkItem.State[Business.VVproBusinessLogic.ValidationResultKey] = null;
                    this.controller.WorkItem.State["Torderel.Ixrenex.VVpro.Events.Antragspaket.XMLErstellen"] = refPackage;
                    if (Equals(this.controller.WorkItem.State[Business.VVproBusinessLogic.ValidationResultKey], validationResults.WithErrors))
                        this.controller.ShowValidationDoneMessage();
            }
            else
                this.Controller.ShowMandatoryErrorMessage();
            
        }

        private void bindingSourceAntragspaketNeu_CurrentItemChanged(object sender, EventArgs e)
        {
            this.gridAntraege.RefreshNoDataPrompt();
            // The window title follows the controller title. The refresh event is raised only when
            // the title really changes, so the host re-reads the smart part info only then.
            if (this.windowSmartPartInfo1.Title != this.Controller.Titel)
            {
                this.windowSmartPartInfo1.Title = this.Controller.Titel;
                this.FireRefreshSmartPartInfo();
            }

            // A stored package is headed by its title (its name), not as a new one.
            if (this.controller.AntragPaketMaske.Id > 0)
            {
                this.extendedCollapsiblePanel1.Caption = this.Controller.Titel;
            }
            // Once the package is sent, every control in the inner layout is disabled first. Only
            // the items re-enabled below stay usable, so a new control added to that panel is
            // locked after sending unless it is listed here.
            if (this.controller.IsSent)
            {
                foreach (Control ctrl in this.extendedTableLayoutPanel2.Controls)
                {
                    ctrl.Enabled = false;
                }
                this.btnSenden.Enabled = true;
                this.btnSpeichern.Enabled = true;
                this.btnSpeichernSchliessen.Enabled = true;
                this.btnAuswertung.Enabled = true;
                this.linkProtokollAnhaengen.Enabled = true;
                this.gridProtokoll.Enabled = true;
                this.rtxtNotiz.Enabled = true;
                this.gridAntraege.Enabled = true;
                // Taking reference numbers is offered only for a sent package that has a
                // transmission log attached.
                this.ellUpdateReferenceNumbers.Enabled = this.controller.HatProtokoll;
                // Focus is moved to the panel so it does not stay on a control that has just been
                // disabled.
                this.extendedCollapsiblePanel1.Select();
                this.extendedCollapsiblePanel1.TabStop = true;
            }
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            if (this.MandatoryFieldsOk() && PaketNameUnique())
            {
                controller.SaveVATRefundApplicationPackage(false);
                return;
            }

            // This message is also shown when the name is filled but already used by another
            // package.
            this.Controller.ShowMandatoryErrorMessage();
        }

        private bool MandatoryFieldsOk()
        {

            if (string.IsNullOrEmpty(this.txtPaketname.Text))
            {
                this.txtPaketname.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles the OnTabSaveAndClose event of a TabSmartPart.
        /// </summary>
        /// <param name="sender">Object which has fired the event.</param>
        /// <param name="e">new empty EventArgs object.</param>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.TabSaveAndClose", Thread = ThreadOption.UserInterface)]
        public void OnTabSaveAndClose(object sender, EventArgs e)
        {
            this.btnSpeichernSchliessen.PerformClick();
        }

        /// <summary>
        /// Saves the package and closes the tab.
        /// </summary>
        /// <param name="sender">Button fired the event</param>
        /// <param name="e">Event Args</param>
        private void btnSpeichernSchliessen_Click(object sender, EventArgs e)
        {

            if (this.MandatoryFieldsOk() && PaketNameUnique())
            {
                this.controller.SaveVATRefundApplicationPackage(true);
                // The view is closed only after the save call returns. A save that throws leaves
                // the tab open.
                this.controller.Close();
                return;
            }

            this.Controller.ShowMandatoryErrorMessage();
            // On a failed check the controller is told that the mandatory fields are not OK. A
            // caller of save and close can read this flag to keep the tab open.
            this.controller.bMandatoryOk = false;
        }

        /// <summary>
        /// Die Methode prüft, ob bereits ein Paket mit dem angegebenen Paket-Namen exisitert
        /// </summary>
        /// <returns>true, wenn Paket-Name noch nicht vorhanden ist, sonst false</returns>
        private bool PaketNameUnique()
        { 
            return this.controller.PaketNameUnique();
        }

        /// <summary>
        /// Is raised if the user doubleclicks an Antrag in the grid.
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Antrag.Anzeigen")]
        public event EventHandler<DataEventArgs<int>> antragAnzeigenEvent;

        /// <summary>
        /// Raises the AntragAnzeigen event.
        /// </summary>
        /// <param name="idVATRefundApplication">The VAT refund application Id that needs to be shown.</param>
        public void FireAntragAnzeigenEvent(int idVATRefundApplication)
        {
            EventHandler<DataEventArgs<int>> handler = this.antragAnzeigenEvent;
            if (handler != null)
            {
                DataEventArgs<int> data = new DataEventArgs<int>(idVATRefundApplication);
                handler("AntragAnzeigenEvent", data);
            }
        }
        /// <summary>
        /// Occurs when the grid with the attached Antraege is double-clicked.
        /// </summary>
        /// <param name="sender">The grid.</param>
        /// <param name="e">Event arguments.</param>
        private void gridAntraege_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            this.ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.Bearbeiten_UeberPaket");
            string idAntragStr;
            // The Id is read from column 0, which is the hidden "Id" column. A null cell would
            // throw here on ToString.
            idAntragStr = e.CurrentRow.GetCellValue(this.gridAntraege.GetColumn(0, 0)).ToString();
            int idAntrag = Convert.ToInt32(idAntragStr);
            this.FireAntragAnzeigenEvent(idAntrag);
        }

        private void btnAuswertung_Click(object sender, EventArgs e)
        {
            if (this.MandatoryFieldsOk())
            {
                // Unsaved edits are written first so the report reflects what is on screen. The
                // save click can still refuse on a duplicate name, and the report is produced
                // regardless.
                if (this.controller.CheckDirty())
                    this.btnSpeichern.PerformClick();

                string strPath = "";

                // The suggested file name is built from the bound package name, which
                // MandatoryFieldsOk has just checked to be non-empty through the text box.
                this.saveFileDialog2.FileName = this.controller.Name + ".htm"; ;
                if (this.saveFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    strPath = this.saveFileDialog2.FileName;

                    int i = strPath.LastIndexOf('.');
                    // A LastIndexOf result of -1 means the chosen name has no dot at all, so the
                    // HTML extension is added unconditionally.
                    if (i == -1)
                    {
                        strPath += ".htm";
                    }
                    else
                    {
                        // Substring(i) is the tail from the last dot, so "report.htm" and
                        // "report.html" are kept as they are, while "report.txt" becomes
                        // "report.txt.htm". A name whose only dot sits in a folder name, such as
                        // "C:\a.b\report", also counts as having an extension and gets ".htm"
                        // appended.
                        if (!strPath.Substring(i).Contains(".htm"))
                            strPath += ".htm";
                    }
                    this.Controller.ErzeugeAuswertung(strPath);
                }
            }
            else
            {
                this.Controller.ShowMandatoryErrorMessage();
            }
        }

        private void gridAntraege_RowAdded(object sender, RowEventArgs e)
        {
            this.gridAntraege.RefreshNoDataPrompt();
        }

        private void gridAntraege_RowsDeleted(object sender, EventArgs e)
        {
            this.gridAntraege.RefreshNoDataPrompt();
        }

        private void gridProtokoll_RowsDeleted(object sender, EventArgs e)
        {
            this.gridProtokoll.RefreshNoDataPrompt();
        }

        private void gridProtokoll_RowAdded(object sender, RowEventArgs e)
        {
            this.gridProtokoll.RefreshNoDataPrompt();
        }

        private void gridAntraege_Enter(object sender, EventArgs e)
        {
            // An empty grid would trap the tab order, so focus jumps on to the next usable
            // control.
            if (this.gridAntraege.VisibleRowCount == 0)
                this.linkProtokollAnhaengen.Focus();
        }

        private void gridProtokoll_Enter(object sender, EventArgs e)
        {
            if (this.gridProtokoll.VisibleRowCount == 0)
                this.btnSenden.Focus();
        }

        /// <summary>
        /// Öffnet den Dialog zem Hochladen von Protokoll-XML-Dateien vom angewählten Antrag zum anwählen von Protokolldateien
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkProtokollAnhaengen_LinkClicked(object sender, EventArgs e)
        {
            this.ActionForProgramStatistics.Execute("Torderel.EUVV.Protokoll.Abrufen_UeberAntrag");
            // Putting the package Id under this state key starts fetching the log for this
            // package.
            this.controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.Protokoll.RunProtokollAufruf"] = this.controller.AntragPaketMaske.Id;
        }

        private void gridProtokoll_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            this.controller.OpenProtokoll(false);
        }

        private void ReadGridSettings()
        {
            GridSettings gridSettings = this.settingsManager.ReadSettings<GridSettings>(this.gridAntraege.Key);
            this.gridAntraege.LoadSettings(this.gridAntraege, gridSettings);
        }

        private void WriteGridSettings()
        {
            PresentationHelperFunctions.SaveGridSettings(this.gridAntraege, this.settingsManager);
        }

        private void gridAntraege_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key follows the same sent-package rule as the context-menu status, so it
            // cannot bypass it.
            if ((e.KeyCode == Keys.Delete) && !this.controller.IsSent)
            {
                this.OnDeleteApplications();
            }
        }

        private void gridAntraege_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
        {
            string idAntragStr;
            // This reads the same hidden Id column as the double-click handler. Here the
            // statistics call comes after the conversion, so a bad Id skips the statistics entry.
            idAntragStr = e.CurrentRow.GetCellValue(this.gridAntraege.GetColumn(0, 0)).ToString();
            int idAntrag = Convert.ToInt32(idAntragStr);
            this.ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.Bearbeiten_UeberPaket");
            this.FireAntragAnzeigenEvent(idAntrag);
        }
        private void gridProtokoll_KeyDown(object sender, KeyEventArgs e)
        {
            // Log rows can be deleted with the key even after sending, because the log delete
            // status does not check IsSent.
            if (e.KeyCode == Keys.Delete)
            {
                this.OnDeleteProtokoll();
            }
        }

        private void gridProtokoll_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
        {
            this.controller.OpenProtokoll(false);
        }

        private void ellUpdateReferenceNumbers_LinkClicked(object sender, EventArgs e)
        {
            this.controller.UpdateReferenceNumbers();
        }

        private void ecbIgnoreValidationWarnings_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox value is published through WorkItem state instead of the controller, so
            // validation elsewhere can read it.
            this.controller.WorkItem.State["IgnoreValidationWarning"] =
                ecbIgnoreValidationWarnings.Checked;
        }
    }
}
