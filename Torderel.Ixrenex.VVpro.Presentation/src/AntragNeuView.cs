using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Controls.ExtenderProviders;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart( "Torderel.Ixrenex.VVpro.Presentation.AntragNeuView" )]
    [ActionContext( "View" )]
    public partial class AntragNeuView : UserControl, ISmartPartInfoProvider, ITrackChangesView
    {
        private IEuvvLfUManager euvvLfUManager;
        private AntragNeuController controller;
        private ISettingsManager settingsManager;
        private ITorderelManager torderelManager;
        private IMessageService messageService;
        private BindingSource bindingSourceAntragNeu;
        private WindowSmartPartInfo windowSmartPartInfo1;
        private ErrorProvider errorProviderValidation;
        private Button btnSpeichernNeuLeer;
        private Button btnSpeichernSchliessen;
        private Button btnSpeichern;
        private MarkerProvider markerProvider1;
        private ExtendedTableLayoutPanel extendedTableLayoutPanel2;
        private ExtendedTableLayoutPanel tableLayoutPanel1;
        private ExtendedCollapsiblePanel extendedCollapsiblePanel1;
        private ExtendedTableLayoutPanel tableLayoutPanel3;
        private ExtendedTextBox rtxtNotiz;
        private ExtendedLabel extendedLabel8;
        private ExtendedLabel extendedLabel6;
        private ExtendedTextBox txtAntragsart;
        private ExtendedLabel extendedLabel7;
        private ExtendedTextBox txtReferenzNummer;
        private ExtendedLabel extendedLabel4;
        private ExtendedTextBox txtStatus;
        private ExtendedLabel extendedLabel5;
        private ExtendedTextBox txtSentDateTime;
        private ExtendedCollapsiblePanel extendedCollapsiblePanel2;
        private ExtendedTableLayoutPanel tableLayoutPanel2;
        private ExtendedLabel extendedLabel1;
        private ExtendedGroupBox extendedGroupBox4;
        private ExtendedGroupBox extendedGroupBox3;
        private ExtendedLabel extendedLabel9;
        private ExtendedGridComboBox gridcomboBankAccounts;
        private ExtendedCheckBox cbErklaerung4;
        private ExtendedCheckBox cbErklaerung3;
        private ExtendedCheckBox cbErklaerung2;
        private ExtendedCheckBox cbErklaerung1;
        private ExtendedLabel extendedLabel13;
        private ExtendedBusinessCard bcRepresentative;
        private Button btnKontoSpeichernAendern;
        private ExtendedLinkLabel ellHinzufuegen;
        private ExtendedGrid gridBusinessDescriptions;
        private ExtendedTextBox datetimeRefundPeriodStart;
        private ExtendedTextBox datetimeRefundPeriodEnd;
        private ExtendedLabel extendedLabel14;
        private ExtendedGridComboBox comboRefundCountry;
        private ExtendedLabel extendedLabel19;
        private ExtendedLabel extendedLabel21;
        private ExtendedGroupBox extendedGroupBox5;
        private ExtendedGroupBox extendedGroupBox6;
        private ExtendedGroupBox extendedGroupBox1;
        private ExtendedGroupBox extendedGroupBox2;
        private ExtendedCollapsiblePanel extendedCollapsiblePanel3;
        private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private ExtendedGrid gridVVBelege;
        private ExtendedLinkLabel ellAddVVBeleg;
        private Button btnAuswertungErstellen;
        private SaveFileDialog saveFileDialog1;
        private BindingSource belegeIdsBindingSource;
        private ExtendedGridComboBox gridcomboZustellvertreter;
        private ExtendedBusinessCard bcApplicant;
        private ToolTip toolTip1;
        private ExtendedLabel extendedLabel2;
        private ExtendedLabel extendedLabel3;
        private ExtendedLabel extendedLabel10;
        private ExtendedTextBox etbIBAN;
        private ExtendedTextBox etbKontowaehrung;
        private ExtendedTextBox etbKontoinhaber;
        private Button btnKontoNeu;
        private SmartPartInfoProvider infoProvider;

        [ActionStatus( "Torderel.EUVV.Validate" )]
        public void FileNewState( CommandStatusQueryResult status )
        { status.Executable = true; }

        [ActionTarget( "Torderel.EUVV.Validate" )]
        public void OnValidateAntrag()
        {
            try
            {
                // Moving focus off the input fields first lets any pending edit in the focused
                // control commit, so the save below works on current values.
                extendedGroupBox4.Focus();
                if ( this.MandatoryFieldsOk() )
                {
                    // The application is saved before validation so the controller checks the
                    // persisted state, not stale data.
                    this.controller.SaveVATRefundApplication( true );
                    this.controller.ValidateAntrag();
                    messageService.ShowModal( torderelManager.IRWPlugInModeEnabled, "EVV00102" );
                }
                else
                {
                    // On failure MandatoryFieldsOk has already focused the first empty required
                    // field; only the message is shown here.
                    this.Controller.ShowMandatoryErrorMessage();
                }
            }
            catch ( Exception e )
            {
                EuvvExceptionHandler.TraceAndShowException( e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung" );
                // The exception is shown to the user and then rethrown, so callers still see the
                // failure.
                throw;
            }
        }

        private System.ComponentModel.IContainer components = null;

        [InjectionConstructor]
        public AntragNeuView( [ServiceDependency] ITorderelManager torderelManager, [ServiceDependency] ISettingsManager sm,
            [ServiceDependency] IMessageService messageService, IEuvvLfUManager euvvLfUManager )
        {
            InitializeComponent();
            this.torderelManager = torderelManager;
            settingsManager = sm;
            this.messageService = messageService;
            this.euvvLfUManager = euvvLfUManager;
        }

        [EventSubscription( "Torderel.Ixrenex.VVpro.Events.TabSaveAndClose", ThreadOption.UserInterface )]
        public void OnTabSaveAndClose( object sender, EventArgs e )
        {
            btnSpeichernSchliessen.PerformClick();
        }

        [EventPublication( "topic://IActionManager/ActivateActionContext" )]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext = null;

        [EventPublication( "topic://IActionManager/DeactivateActionContext" )]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext = null;

        [ActionStatus( "VVpro.Antrag.BelegVerknuepufung.Delete" )]
        public void OnDeleteVVBelegeState( CommandStatusQueryResult status )
        {
            try
            {
                status.Executable = false;
                // Deleting receipts is offered only when at least one row is selected and the
                // application has not been sent.
                if( gridVVBelege.Selection!=null&&gridVVBelege.Selection.Rows.Count>0&&!this.controller.IsSent )
                {
                    status.Executable=true;
                }
            }
            catch ( Exception e )
            {
                EuvvExceptionHandler.TraceException( e, "Torderel.Ixrenex.VVpro.TraceCategory" );
                throw;
            }
        }

        [ActionTarget( "VVpro.Antrag.BelegVerknuepufung.Delete" )]
        public void OnDeleteVVBelege()
        {
            try
            {
                List<int> idsToRemove = new List<int>();
                foreach( GridRow row in this.gridVVBelege.Selection.Rows )
                {
                    // The hidden "Id" column holds the receipt key; Convert.ToInt32 throws if a
                    // selected row has no numeric Id.
                    GridColumn bwin = this.gridVVBelege.GetColumn( 0, "Id" );
                    int id = Convert.ToInt32( row.GetCellValue( bwin ) );
                    idsToRemove.Add( id );
                }

                // For a correction application receipts are not removed but have their amounts set
                // to zero; other kinds delete the rows.
                if( this.controller.Antragsart=="Korrekturantrag" )
                {
                    this.controller.SetVVBelegeToZero( idsToRemove );
                }
                else
                {
                    Controller.DeleteVVBeleg( idsToRemove );
                }
            }
            catch ( Exception e )
            {
                EuvvExceptionHandler.TraceAndShowException( e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung" );
                throw;
            }
        }

        [ActionStatus( "Torderel.EUVV.Nace.Remove" )]
        public void OnRemoveNaceState( CommandStatusQueryResult status )
        {
            try
            {
                status.Executable = false;
                // Removing activities follows the same rule as receipts: a selection is needed and
                // a sent application stays read-only.
                if( gridBusinessDescriptions.Selection!=null&&gridBusinessDescriptions.Selection.Rows.Count>0&&!this.controller.IsSent )
                {
                    status.Executable=true;
                }
            }
            catch ( Exception e )
            {
                 EuvvExceptionHandler.TraceException( e, "Torderel.Ixrenex.VVpro.TraceCategory" );
                throw;
            }
        }

        [ActionTarget( "Torderel.EUVV.Nace.Remove" )]
        public void OnRemoveNace()
        {
            try
            {
                List<string> idsToRemove = new List<string>();
                foreach( GridRow row in this.gridBusinessDescriptions.Selection.Rows )
                {
                    object idCell = row.GetCellValue( this.gridBusinessDescriptions.GetColumn( 0, "Id" ) );
                    // ToString throws if the Id cell is null, so each selected row is expected to
                    // carry an Id.
                    string id = idCell.ToString();
                    idsToRemove.Add( id );
                }
                this.controller.RemoveNace( idsToRemove );
                // Grid settings are written before the data source is replaced and read back
                // afterwards, so column layout survives the rebind; the first column is hidden
                // again because rebinding makes it visible.
                this.WriteGridSettings();
                this.gridBusinessDescriptions.DataSource = this.controller.dsNace;
                this.ReadGridSettings();
                this.gridBusinessDescriptions.GetColumn( 0, 0 ).Visible = false;
            }
            catch ( Exception e )
            {
                EuvvExceptionHandler.TraceAndShowException( e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung" );
                throw;
            }
        }

        [ActionStatus( "Torderel.EUVV.GridEinstellungenNACE.Open" )]
        public void OnOpenGridEinstellungenNACEState( CommandStatusQueryResult status )
        {
            status.Executable = true;
        }

        [ActionTarget( "Torderel.EUVV.GridEinstellungenNACE.Open" )]
        public void OnOpenGridEinstellungenNACE()
        {
            try
            {
                this.gridBusinessDescriptions.ShowGridSettingsDialog();
            }
            catch ( Exception e )
            {
                EuvvExceptionHandler.TraceAndShowException( e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung" );
                throw;
            }
        }

        [ActionStatus( "Torderel.EUVV.GridEinstellungenBelege.Open" )]
        public void OnOpenGridEinstellungenBelegeState( CommandStatusQueryResult status )
        {
            status.Executable = true;
        }

        [ActionTarget( "Torderel.EUVV.GridEinstellungenBelege.Open" )]
        public void OnOpenGridEinstellungenBelege()
        {
            try
            {
                this.gridVVBelege.ShowGridSettingsDialog();
            }
            catch ( Exception e )
            {
                EuvvExceptionHandler.TraceAndShowException( e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung" );
                throw;
            }
        }

        private void InitGridVVBelegeContextMenu()
        {
            // The delete entry comes first, then the shared default grid entries.
            IContextMenuBuilder menuBuilder = this.controller.WorkItem.Services.Get<IContextMenuBuilder>();
            menuBuilder.AttachToGrid( this.gridVVBelege, this.controller.WorkItem );
            menuBuilder.AddMenuItem("VVpro.Antrag.BelegVerknuepufung.Delete", false);
            menuBuilder.AddDefaultGridMenuEntries();
        }

        private void InitGridNaceContextMenu()
        {
            this.gridBusinessDescriptions.OwnerWorkItem = this.controller.WorkItem;
            ICommandBarHost commandBarHost = this.gridBusinessDescriptions.CommandBarHost;
            string contextMenuName = "vvNaceContextMenu";
            // The group template becomes the body context menu under the same key set below; both
            // actions are added to it.
            ICommandBarControlTemplate contextMenu = commandBarHost.AddNewControlTemplate( contextMenuName, contextMenuName, CommandBarControlTemplateStyle.Group );
            ICommandBarControlTemplate removeNaceTemplate = commandBarHost.AddNewControlTemplate( "Torderel.EUVV.Nace.Remove", "Torderel.EUVV.Nace.Remove", CommandBarControlTemplateStyle.Action );
            ICommandBarControlTemplate openGridSettingsTemplate = commandBarHost.AddNewControlTemplate( "Torderel.EUVV.GridEinstellungenNACE.Open", "Torderel.EUVV.GridEinstellungenNACE.Open", CommandBarControlTemplateStyle.Action );
            removeNaceTemplate.Text = "Unternehmensaktivität(en) entfernen";
            openGridSettingsTemplate.Text = "Einstellungen Liste...";
            contextMenu.AddControlTemplate( removeNaceTemplate );
            contextMenu.AddControlTemplate( openGridSettingsTemplate );
            this.gridBusinessDescriptions.BodyContextMenuKey = contextMenuName;
        }

        [Dependency( NotPresentBehavior = NotPresentBehavior.CreateNew )]
        public AntragNeuController Controller
        {
            get
            {
                return this.controller;
            }
            set
            {
                this.controller = value;
                // The window title is taken from the controller as soon as it is injected, before
                // OnLoad runs.
                this.windowSmartPartInfo1.Title = this.controller.Titel;
            }
        }

        private void SetDataElementsToFields()
        {
            this.txtReferenzNummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtReferenzNummer.DEProjectInventoryKey = @"Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtReferenzNummer.DataElementId = 10006L;

            this.rtxtNotiz.OwnerWorkItem = this.controller.WorkItem;
            this.rtxtNotiz.DEProjectInventoryKey = @"Torderel.Ixrenex.VVpro.ProjectInventory";
            this.rtxtNotiz.DataElementId = 9L;
        }

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );
            SetzeOberflaechenTexteFuerKanzleiUndUnternehmensversion();
            this.gridBusinessDescriptions.OwnerWorkItem = this.controller.WorkItem;
            this.gridBusinessDescriptions.Key = "GridAntragNeu_Businessdescription";
            this.gridBusinessDescriptions.DefaultSettingsContextKey = "Torderel";
            this.gridBusinessDescriptions.ResetColumnCaption = false;
            this.gridBusinessDescriptions.DataSource = this.controller.dsNace;
            this.gridBusinessDescriptions.GetColumn( 0, 0 ).Visible = false;

            // The country combo stores the short code ("Kürzel") and shows the country name; the
            // code column stays hidden in the drop-down.
            this.comboRefundCountry.ValueMember = "Kürzel";
            this.comboRefundCountry.DisplayMember = "Land";
            this.comboRefundCountry.ColumnHeadersVisible = false;
            this.comboRefundCountry.DataSource = this.controller.dsRefundCountrys;
            this.comboRefundCountry.DropDownControl.GetColumn( 0, "Kürzel" ).Visible = false;

            this.gridVVBelege.OwnerWorkItem = this.controller.WorkItem;
            this.gridVVBelege.Key = "GridAntragNeu_Belege";
            this.gridVVBelege.DefaultSettingsContextKey = "Torderel";
            this.gridVVBelege.ResetColumnCaption = false;
            this.gridVVBelege.DataSource = this.controller.dsColNamesBeleg;

            // Saved layouts are read before columns are adjusted, so the hidden Id column and the
            // custom sort comparers apply on top of the stored settings.
            this.ReadGridSettings();

            this.gridVVBelege.GetColumn( 0, 0 ).Visible = false;
            this.gridVVBelege.GetColumn( 0, 0 ).ColHeaderLines = 2;
            this.gridVVBelege.GetColumn( 0, 0 ).Visible = false;
            // Amount columns hold an amount with a currency, so they sort with
            // SortComparerBetragMitWaehrung; the names must match the column captions exactly,
            // including the line breaks.
            this.gridVVBelege.GetColumn( 0, "Bemessungsgrundlage\n(Nettobetrag)" ).SortComparer = new SortComparerBetragMitWaehrung();
            this.gridVVBelege.GetColumn( 0, "ausgewiesener\nUmsatzsteuerbetrag" ).SortComparer = new SortComparerBetragMitWaehrung();
            this.gridVVBelege.GetColumn( 0, "erstattungsfähiger\nVorsteuerbetrag" ).SortComparer = new SortComparerBetragMitWaehrung();
            this.gridVVBelege.GetColumn( 0, "erstattungsfähiger Vorsteuerbetrag\n(nach Pro-rata-Satz)" ).SortComparer = new SortComparerBetragMitWaehrung();

            this.gridcomboBankAccounts.ColumnHeadersVisible = true;
            this.gridcomboBankAccounts.ValueMember           = "Id";
            this.gridcomboBankAccounts.DataSource            = Controller.Bankverbindungen;
            this.gridcomboBankAccounts.SetSearchColumns( new string[] { "Kontoinhaber" } );
            this.gridcomboBankAccounts.SetDisplayMembers( new string[] { "BLZ", "Bezeichnung", "BIC" }, " - " );
            this.gridcomboBankAccounts.DropDownControl.GetColumn( 0, "Id" ).Visible = false;

            this.gridcomboZustellvertreter.ColumnHeadersVisible = true;
            this.gridcomboZustellvertreter.ValueMember          = "Id";
            this.gridcomboZustellvertreter.DataSource           = controller.dsRepresentatives;
            this.gridcomboZustellvertreter.DropDownControl.GetColumn( 0, "Id" ).Visible = false;
            this.gridcomboZustellvertreter.SetDisplayMembers( new string[] { "Name" }, string.Empty );
            
            // -1 means no bank account is selected in detail; any other value switches the button
            // to "Ändern".
            if( this.controller.IdDetailedBankAccount != -1 )
            {
                this.btnKontoSpeichernAendern.Text = "&Ändern";
            }

            this.InitGridVVBelegeContextMenu();
            this.InitGridNaceContextMenu();
            this.SetDataElementsToFields();

            // In LfU mode no delivery representative is used, so its group, combo and card are
            // hidden; MandatoryFieldsOk skips the check for it then as well.
            if( euvvLfUManager.LfUModusAktiv )
            {
                extendedGroupBox5.Visible = false;
                gridcomboZustellvertreter.Visible = false;
                bcRepresentative.Visible = false;
            }
            
            // Binding to the controller comes last, once all combos and grids are set up, because
            // binding raises CurrentItemChanged, which rebinds the grids.
            this.bindingSourceAntragNeu.DataSource = this.controller;

            // The business cards shown, again for each representative chosen (once its binding has taken it over).
            this.gridcomboZustellvertreter.SelectedValueChanged += ( sender, args ) => this.FireUpdateBusinessCardsEvent();
            this.FireUpdateBusinessCardsEvent();
        }

        private void SetzeOberflaechenTexteFuerKanzleiUndUnternehmensversion()
        {
            if( euvvLfUManager.LfUModusAktiv )
            {
                extendedCollapsiblePanel2.Caption = "Angaben zum Antragsteller";
            }
            else
            {
                extendedCollapsiblePanel2.Caption = "Angaben zum Antragsteller und Zustellvertreter";
            }

        }

        protected override void OnEnter( EventArgs e )
        {
            base.OnEnter( e );

            // The handler is copied to a local before the null check so an unsubscribe between the
            // check and the call cannot cause a null call.
            EventHandler<ActionContextEventArgs> handler = ActivateActionContext;
            if ( handler != null )
            {
                handler( this, new ActionContextEventArgs( this ) );
            }
        }

        protected override void OnLeave( EventArgs e )
        {
            base.OnLeave( e );

            EventHandler<ActionContextEventArgs> handler = DeactivateActionContext;
            if ( handler != null )
            {
                handler( this, new ActionContextEventArgs( this ) );
            }
        }

        #region ISmartPartInfoProvider Members
        public Framework.PresentationModel.SmartParts.ISmartPartInfo GetSmartPartInfo( Type smartPartInfoType )
        {
            return this.infoProvider.GetSmartPartInfo( smartPartInfoType );
        }

        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            if ( RefreshSmartPartInfo != null )
                RefreshSmartPartInfo( this, EventArgs.Empty );
        }
        #endregion

        private void linkAddVVBeleg_LinkClicked( object sender, EventArgs e )
        {
            // Receipts cannot be added to a correction application.
            if( this.controller.Antragsart != "Korrekturantrag" )
            {
                this.controller.AdditionalChangedDirtyFlag = true;

                // A refund country is required first, because the receipt selection is filtered by
                // it.
                if( string.IsNullOrEmpty( this.controller.RefundCountry ) )
                {
                    controller.ShowNoRefundCountryErrorMessage();
                    this.comboRefundCountry.Focus();
                }
                else
                {
                    // Writing this state key is what opens the receipt selection; its value is the
                    // refund country code.
                    this.controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.ShowAuswahlBelege"] = this.controller.RefundCountry;
                }
            }
            else
            {
                controller.ShowNoAddErrorMessage();
            }
        }

        private void bindingSourceAntragNeu_CurrentItemChanged( object sender, EventArgs e )
        {
            this.bcApplicant.TextArea.DataSource = this.controller.ApplicantData;
            this.gridcomboBankAccounts.DropDownControl.GetColumn( 0, 0 ).Visible = false;
            this.gridBusinessDescriptions.OwnerWorkItem = this.controller.WorkItem;
            this.gridBusinessDescriptions.Key = "GridAntragNeu_Businessdescription";
            this.WriteGridSettings();
            this.gridBusinessDescriptions.DataSource = this.controller.dsNace;
            this.ReadGridSettings();

            if( this.windowSmartPartInfo1.Title != this.controller.Titel )
            {
                this.windowSmartPartInfo1.Title = this.controller.Titel;
                FireRefreshSmartPartInfo();
            }

            // Once sent, every input in the three panels is disabled, then buttons, grids, cards,
            // reference number and note are enabled again. Grids stay enabled for scrolling; their
            // delete actions are already blocked by IsSent.
            if( this.controller.IsSent )
            {
                foreach( System.Windows.Forms.Control c in this.tableLayoutPanel2.Controls )
                {
                    c.Enabled = false;
                }

                foreach( Control c in this.tableLayoutPanel3.Controls )
                {
                    c.Enabled = false;
                }

                foreach( Control c in this.extendedTableLayoutPanel1.Controls )
                {
                    c.Enabled = false;
                }

                this.btnSpeichern.Enabled = true;
                this.btnSpeichernNeuLeer.Enabled = true;
                this.btnSpeichernSchliessen.Enabled = true;
                this.gridVVBelege.Enabled = true;
                this.gridBusinessDescriptions.Enabled = true;
                this.bcApplicant.Enabled = true;
                this.bcRepresentative.Enabled = true;
                this.txtReferenzNummer.Enabled = true;
                this.rtxtNotiz.Enabled = true;

                // With the inputs disabled, focus and tab stops move to the collapsible panels so
                // the screen can still be navigated by keyboard.
                this.extendedCollapsiblePanel2.Select();
                this.extendedCollapsiblePanel1.TabStop = true;
                this.extendedCollapsiblePanel2.TabStop = true;
                this.extendedCollapsiblePanel3.TabStop = true;
                this.gridcomboZustellvertreter.Visible = false;
            }
        }

        [StateChanged( "SaveAndCloseView", ThreadOption.UserInterface )]
        public void OnSaveAndCloseView( object sender, StateChangedEventArgs e )
        {
            btnSpeichernSchliessen_Click( this, new EventArgs() );
        }

        private void btnSpeichernSchliessen_Click( object sender, EventArgs e )
        {
            if( this.MandatoryFieldsOk() )
            {
                this.controller.SaveVATRefundApplication( false );
                // NoCloseError means the save asked to keep the view open; it is reset here so the
                // next save-and-close can close again.
                if( !this.controller.NoCloseError )
                {
                    this.controller.Close();
                }
                else
                {
                    this.controller.NoCloseError = false;
                }
            }
            else
            {
                this.Controller.ShowMandatoryErrorMessage();
                // bMandatoryOk tells the controller the close was refused because required fields
                // are missing.
                this.controller.bMandatoryOk = false;
            }
        }

        /// <summary>
        /// The checks run in screen order and focus the first missing field: country, period start,
        /// period end, then the representative.
        /// </summary>
        private bool MandatoryFieldsOk()
        {
            if( this.comboRefundCountry.SelectedValue == null )
            {
                this.comboRefundCountry.Focus();
                return false;
            }

            if( string.IsNullOrEmpty( this.datetimeRefundPeriodStart.Text ) )
            {
                this.datetimeRefundPeriodStart.Focus();
                return false;
            }

            if( string.IsNullOrEmpty( this.datetimeRefundPeriodEnd.Text ) )
            {
                this.datetimeRefundPeriodEnd.Focus();
                return false;
            }

            if( !euvvLfUManager.LfUModusAktiv )
            {
                // The representative is required only outside LfU mode and only while the
                // application has no sent date.
                if( this.gridcomboZustellvertreter.SelectedValue == null && string.IsNullOrEmpty( this.controller.SentDate ) )
                {
                    this.gridcomboZustellvertreter.Focus();
                    return false;
                }
            }

            return true;
        }

        private void ellHinzufuegen_LinkClicked( object sender, EventArgs e )
        {
            // No more activities are added once the controller's maximum is reached; the dirty
            // flag is then left unchanged.
            if( controller.MaxNaceReached() )
            {
                return;
            }

            this.controller.AdditionalChangedDirtyFlag = true;
            // The state key opens the activity selection and passes the current count, so the
            // selection knows how many may still be added.
            this.controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.ShowNACEBelege"] = this.controller.GetNaceCount();
            this.gridBusinessDescriptions.OwnerWorkItem = this.controller.WorkItem;
            this.gridBusinessDescriptions.Key = "GridAntragNeu_Businessdescription";
            this.WriteGridSettings();
            this.gridBusinessDescriptions.DataSource = this.controller.dsNace;
            this.ReadGridSettings();
            this.gridBusinessDescriptions.GetColumn( 0, 0 ).Visible = false;
        }

        private void btnSpeichern_Click( object sender, EventArgs e )
        {
            if( this.MandatoryFieldsOk() )
            {
                this.controller.SaveVATRefundApplication( false );
            }
            else
                Controller.ShowMandatoryErrorMessage();
        }

        [EventSubscription( "Torderel.Ixrenex.VVpro.Events.UpdateAntraege" )]
        public void OnUpdateAntraege( object sender, EventArgs e )
        {
            try
            {
                // The selected bank account and representative are saved before UpdateAntraege
                // reloads the data, then restored afterwards.
                int? bankAcc = null;
                string representative="";
                // bZVRueckfrage is switched off while the representative is restored and back on
                // at the end; if an exception is thrown it stays off.
                controller.bZVRueckfrage=false;

                if( this.gridcomboBankAccounts.SelectedValue != null )
                {
                    bankAcc = (int?)this.gridcomboBankAccounts.SelectedValue;
                }

                if( this.gridcomboZustellvertreter.SelectedValue != null )
                {
                    representative = gridcomboZustellvertreter.SelectedValue.ToString();
                }

                this.controller.UpdateAntraege();

                gridcomboZustellvertreter.DataSource = controller.dsRepresentatives;
                this.bcApplicant.TextArea.DataSource = controller.ApplicantData;
                this.bcRepresentative.TextArea.DataSource = controller.RepresentativeData;

                // The old representative is selected again only if its Id still exists in the
                // reloaded list; otherwise the combo stays unselected.
                foreach( DataRow r in controller.dsRepresentatives.Tables[0].Rows )
                {
                    if( r["Id"].ToString()==representative )
                    {
                        int Id = 0;

                        if( int.TryParse( representative, out Id ) )
                        {
                            gridcomboZustellvertreter.SelectedValue = Id;
                        }
                        break;
                    }
                }

                controller.bZVRueckfrage = true;
                this.gridcomboBankAccounts.SelectedValue = bankAcc;
            }
            catch ( Exception ex )
            {
                EuvvExceptionHandler.TraceAndShowException( ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung" );
                throw;
            }
        }

        private void btnSpeichernNeuLeer_Click( object sender, EventArgs e )
        {
            // PossibleToOpen is checked before saving, so nothing is saved if a new application
            // cannot be opened.
            if( !controller.PossibleToOpen() )
                return;

            if( this.MandatoryFieldsOk() )
            {
                this.torderelManager.ActionForProgramStatistics.Execute( "Torderel.EUVV.Antrag.SpeichernNeu_LeereMaske" );
                this.controller.SaveVATRefundApplication( false );
                // The new application is created before this view closes; with false it starts
                // with an empty form.
                this.controller.CreateNewAntrag( false );
                this.controller.Close();
            }
            else
                Controller.ShowMandatoryErrorMessage();
        }

        /// <summary>
        /// The start of the refund period is moved to the first day of its month, for example
        /// 17.03. becomes 01.03. of the same year. Text that cannot be parsed is left as it is.
        /// </summary>
        private void SetCorrecRefundPeriondStart()
        {
            try
            {
                string tempResult  = this.datetimeRefundPeriodStart.Text;

                if( !string.IsNullOrEmpty(tempResult) )
                {
                    DateTime testParse;

                    if( DateTime.TryParse( tempResult, out testParse ) )
                    {
                        DateTime tempDate = controller.GetFirstDayOfMonth( testParse );
                        this.datetimeRefundPeriodStart.Text = tempDate.ToShortDateString();
                    }
                }
            }
            catch( Exception ex )
            {
                EuvvExceptionHandler.TraceAndShowException( ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung" );
                throw;
            }
        }

        /// <summary>
        /// The end of the refund period is moved to the last day of its month, for example
        /// 05.02.2024 becomes 29.02.2024 in a leap year. Text that cannot be parsed is left as it
        /// is.
        /// </summary>
        private void SetCorrecRefundPeriondEnd()
        {
            try
            {
                string tempResult  = this.datetimeRefundPeriodEnd.Text;

                if( !string.IsNullOrEmpty( tempResult ) )
                {
                    DateTime testParse;

                    if( DateTime.TryParse( tempResult, out testParse ) )
                    {
                        DateTime tempDate = controller.GetLastDayOfMonth( testParse );
                        this.datetimeRefundPeriodEnd.Text = tempDate.ToShortDateString();
                    }
                }
            }
            catch( Exception ex )
            {
                EuvvExceptionHandler.TraceAndShowException( ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung" );
                throw;
            }
        }
    }
}
