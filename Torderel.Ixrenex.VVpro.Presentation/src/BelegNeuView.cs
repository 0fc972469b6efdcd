using System.Data;
using MarkerProvider = Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.DDMA.External.Interface;
using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Business;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using GridRow = Torderel.Framework.Windows.Controls.GridRow;

namespace Torderel.Ixrenex.VVpro.Presentation
{
	[SmartPart("Torderel.Ixrenex.VVpro.Presentation.BelegNeuView")]
	[ActionContext("View")]
	public partial class BelegNeuView : UserControl, ISmartPartInfoProvider, ITrackChangesView
	{
		#region Attribute

		private BelegNeuController controller = null;
		private ISettingsManager settingsManager = null;
		private IMessageService messageService = null;
		private IActionForProgramStatistics actionForProgramStatistics;
		private IResourceDataManager resourceDataManager = null;
		private UIWorkItem workItem = null;

        #endregion

        /// <summary>
        /// Runs a full save before validation, so the validation step works on the values currently
        /// shown on screen. If a required field is empty, nothing is saved or validated, and the
        /// missing-field message is shown instead.
        /// </summary>
        [ActionTargetAttribute("Torderel.EUVV.Validate")]
        public void OnValidate()
        {
            try
            {
                // Moves focus off the edit controls first, so the value in the field being edited
                // is committed to its binding before the mandatory checks read the controls.
                extendedLabel9.Focus();
                if (MandatoryFieldsOk())
                {
                    // Saves before validating. Passing true here and false from the plain save
                    // button is the only difference between the two save paths in this view.
                    controller.SaveVVBeleg(true);
                    controller.ValidateBeleg();
                    var torderelManager = controller.WorkItem.Services.Get<ITorderelManager>();
                    // The message is chosen by the "EVV00102" key. The flag from ITorderelManager
                    // is passed through to the message service unchanged.
                    messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00102");
                }
                else Controller.ShowMandatoryErrorMessage();
            }
            catch (Exception e)
            {
                // The exception is traced and shown to the user, then rethrown. The caller of the
                // action therefore still sees the failure.
                EuvvExceptionHandler.TraceAndShowException(e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// The validate action has no preconditions here and is always reported as executable. The
        /// mandatory checks run only when the action fires.
        /// </summary>
        [ActionStatusAttribute("Torderel.EUVV.Validate")]
        public void FileNewState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        /// <summary>
        /// The service is resolved on first use and then cached. The true argument is passed to the
        /// service lookup; other lookups in this view use the default overload. Reading this
        /// property needs the controller to be injected.
        /// </summary>
        private IActionForProgramStatistics ActionForProgramStatistics => actionForProgramStatistics ?? (actionForProgramStatistics = controller.WorkItem.Services.Get<IActionForProgramStatistics>(true));

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before any control is touched, including the supplier
        /// button update on the next line. The injected services are stored after that call.
        /// </summary>
        [InjectionConstructor]
        public BelegNeuView([ServiceDependency]UIWorkItem workItem, [ServiceDependency]IResourceDataManager resourceDataManager, [ServiceDependency]IMessageService messageService)
        {
            InitializeComponent();
            UpdateSupplierSaveButtonEnabled();
            this.workItem = workItem;
            this.resourceDataManager = resourceDataManager;
            this.messageService = messageService;
        }

        /// <summary>
        /// The setter reads controller.Titel straight away. A null controller would fail here,
        /// before OnLoad ever runs.
        /// </summary>
        [Dependency(NotPresentBehavior= NotPresentBehavior.CreateNew)]
        public BelegNeuController Controller
        {
            get
            {
                return controller;
            }
            set 
            { 
                controller = value;
                windowSmartPartInfo1.Title = controller.Titel;
            }
        }

        /// <summary>
        /// Reacts to the "SaveAndCloseView" state change on the UI thread and reuses the
        /// save-and-close button handler, so both paths behave the same.
        /// </summary>
        [StateChanged("SaveAndCloseView", ThreadOption.UserInterface)]
        public void OnSaveAndCloseView(object sender, StateChangedEventArgs e)
        {
            btnSpeichernSchliessen_Click(this, new EventArgs());
        }

        /// <summary>
        /// The setup order matters. The binding source gets the controller first. Each grid gets
        /// its owner work item, key and settings context before its DataSource is set. Columns are
        /// hidden only after the data source has created them. The supplier state and data elements
        /// are applied last.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            bindingSourceBelegNeu.DataSource = controller;

            gridDigiBeleg.OwnerWorkItem = controller.WorkItem;
            gridDigiBeleg.Key = "GridBelegNeu_DigitaleBelege";
            gridDigiBeleg.DefaultSettingsContextKey = "Torderel";
            gridDigiBeleg.ResetColumnCaption = false;
            gridDigiBeleg.DataSource = controller.dsColNamesDigitalerBeleg;
            
            // The id columns are hidden and kept out of the settings dialog, so saved user layouts
            // cannot make them visible again.
            gridDigiBeleg.GetColumn(0, "IdDigitalerBeleg").Visible = false;
            gridDigiBeleg.GetColumn(0, "IdDigitalerBeleg").ExcludeFromSettingsDialog = true;
            gridDigiBeleg.GetColumn(0, "IdDigitalerBelegBlob").Visible = false;
            gridDigiBeleg.GetColumn(0, "IdDigitalerBelegBlob").ExcludeFromSettingsDialog = true;
            
            // The settings manager must be set before the context menu setup and ReadGridSettings,
            // which run later in this method.
            settingsManager = controller.WorkItem.Services.Get<ISettingsManager>();
            InitGridDigiBelegContextMenu();
            InitGridLBContextMenu();

            // IdWährung
            gridcomboCurrencyDocument.ValueMember = "Kürzel";
            gridcomboCurrencyDocument.ColumnHeadersVisible = true;
            gridcomboCurrencyDocument.DataSource = controller.dsColNamesWaehrungen;
            gridcomboCurrencyDocument.SetSearchColumns(new[]{"Kürzel", "Währung"});

            // Each lookup combo stores "Kürzel" as its value and shows a readable column. The
            // Kürzel column in the drop-down is hidden after the data source is bound.
            gridcomboSachverhalt.ValueMember = "Kürzel";
            gridcomboSachverhalt.DisplayMember = "Sachverhalt";
            gridcomboSachverhalt.ColumnHeadersVisible = false;
            gridcomboSachverhalt.DataSource = controller.dsColNamesSachverhalt;
            gridcomboSachverhalt.DropDownControl.GetColumn(0, "Kürzel").Visible = false;

            gridcomboRefundCountry.ValueMember = "Kürzel";
            gridcomboRefundCountry.DisplayMember = "Land";
            gridcomboRefundCountry.ColumnHeadersVisible = false;
            gridcomboRefundCountry.DataSource = controller.dsColNamesRefundCountry;
            gridcomboRefundCountry.DropDownControl.GetColumn(0,"Kürzel").Visible = false;

            comboCountry.ValueMember = "Kürzel";
            comboCountry.DisplayMember = "Land";
            comboCountry.ColumnHeadersVisible = false;
            comboCountry.DataSource = controller.dsColNamesSupplierCountry;
            comboCountry.DropDownControl.GetColumn(0, "Kürzel").Visible = false;

            gridLeistungsbeschreibungen.OwnerWorkItem = controller.WorkItem;
            gridLeistungsbeschreibungen.Key = "GridBelegNeu_Leistungsbeschreibungen";
            gridLeistungsbeschreibungen.DefaultSettingsContextKey = "Torderel";
            gridLeistungsbeschreibungen.ResetColumnCaption = false;
            gridLeistungsbeschreibungen.DataSource = controller.dsLeistungsbeschreibungen;
            // The first column is hidden by position, not by name. If the column order of
            // dsLeistungsbeschreibungen changes, a different column is hidden.
            gridLeistungsbeschreibungen.GetColumn(0, 0).Visible = false;
            ReadGridSettings();
            

            // gridcomboLieferanten
            gridcomboLieferanten.ColumnHeadersVisible = true;
            gridcomboLieferanten.DisplayMember = "Name";
            gridcomboLieferanten.ValueMember = "Id";
            gridcomboLieferanten.DataSource = controller.dsLieferanten;
            gridcomboLieferanten.DropDownControl.GetColumn(0,"Id").Visible = false;
            // The Favorit column stays visible in the supplier drop-down, so favourite suppliers
            // can be recognised and sorted.
            gridcomboLieferanten.DropDownControl.GetColumn(0,"Favorit").Visible = true;
            // Each supplier is shown as name, city and country joined by " | ". Search runs only
            // on the Name column.
            gridcomboLieferanten.SetDisplayMembers(new [] { "Name", "Ort", "Land" }, " | ");
            gridcomboLieferanten.SetSearchColumns(new []{"Name"});
            // Without a chosen row the combo hands IdSupplier -1 (no stored supplier), not DBNull.
            gridcomboLieferanten.DataBindings["SelectedValue"].DataSourceNullValue = -1;


            var grid = gridcomboLieferanten.DropDownControl;
            grid.AllowSort = true;

            // Any supplier row with non-empty Favorit text is shown in bold. The same loop runs
            // again after a plain save, because the supplier list may have changed.
            foreach (var row in grid.GetRows())
            {
                var gridColumn = grid.GetColumn(0, "Favorit");
                if (!string.IsNullOrEmpty(row.GetCellText(gridColumn).ToString()))
                {
                   row.Bold = true;
                }
            }

            UpdateLieferantControlState();
            SetDataElementsToFields();

            // The combo boxes, filled only now, show the receipt's values.
            controller.UpdateDataBindings();
        }
        
        /// <summary>
        /// Links each text box to a data element in the "Torderel.Ixrenex.VVpro.ProjectInventory"
        /// inventory by its numeric id. Several fields share an id and therefore share its
        /// definition.
        /// </summary>
        private void SetDataElementsToFields()
        {
                
// Rechnungsnummer
            txtReferenceNumber.OwnerWorkItem = controller.WorkItem;
            txtReferenceNumber.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtReferenceNumber.DataElementId = 11L;
            // wechselkurs
            txtWechselkurs.OwnerWorkItem = controller.WorkItem;
            txtWechselkurs.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtWechselkurs.DataElementId = 35L;
            // BemessungsgrundlageBeleg
            txtTaxableAmountDocument.OwnerWorkItem = controller.WorkItem;
            txtTaxableAmountDocument.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtTaxableAmountDocument.DataElementId = 32L;
            // SteuerbetragBeleg
            txtVATAmountDocument.OwnerWorkItem = controller.WorkItem;
            txtVATAmountDocument.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtVATAmountDocument.DataElementId = 32L;
            // VorsteuerBeleg
            txtDeductibleVATAmountDocument.OwnerWorkItem = controller.WorkItem;
            txtDeductibleVATAmountDocument.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtDeductibleVATAmountDocument.DataElementId = 32L;
            // Lieferantenname
            txtName.OwnerWorkItem = controller.WorkItem;
            txtName.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtName.DataElementId = 27L;
            // Lieferant Ust-IdNr.
            txtVATIdentificationNumber.OwnerWorkItem = controller.WorkItem;
            txtVATIdentificationNumber.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtVATIdentificationNumber.DataElementId = 10018L;
            // ProRataBeleg
            txtProRataDocument.OwnerWorkItem = controller.WorkItem;
            txtProRataDocument.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtProRataDocument.DataElementId = 42L;
            // Straße
            txtStreet.OwnerWorkItem = controller.WorkItem;
            txtStreet.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtStreet.DataElementId = 11L;
            // Hausnummer
            txtBuildingIdentifier.OwnerWorkItem = controller.WorkItem;
            txtBuildingIdentifier.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtBuildingIdentifier.DataElementId = 10014L;
            // PLZ
            txtPostCode.OwnerWorkItem = controller.WorkItem;
            txtPostCode.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtPostCode.DataElementId = 24L;
            // Ort
            txtCity.OwnerWorkItem = controller.WorkItem;
            txtCity.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            txtCity.DataElementId = 11L;
        }
        
        private void SetMandatoryFields()
        {
	        // Rechnungsnummer
	        markerProvider1.SetMandatory(txtReferenceNumber,true);
	        // Rechnungsdatum
	        markerProvider1.SetMandatory(datetimeIssuingDate,true);
	        // Erstattungsstaat
	        markerProvider1.SetMandatory(gridcomboRefundCountry,true);
	        // Sachverhalt
	        markerProvider1.SetMandatory(gridcomboSachverhalt,true);
	        // Lieferantenname
	        markerProvider1.SetMandatory(txtName,true);
        }
		/// <summary>
		/// The supplier controls only change when a stored supplier is selected; -1 means no stored
		/// supplier. The address fields become read-only, and the button switches to changing the
		/// supplier instead of saving a new one. The state is never reset here, so controls left as
		/// designed stay that way for a new supplier.
		/// </summary>
		private void UpdateLieferantControlState()
		{
			if (controller.IdSupplier != -1)
			{
				btnLieferantNeu.Enabled = true;
				btnLieferantSpeichernAendern.Text = "&Lieferant ändern";

				comboCountry.Enabled = false;
				cbFavorit.Enabled = false;

				txtBuildingIdentifier.ReadOnly = true;
				txtCity.ReadOnly = true;
				txtName.ReadOnly = true;
				txtPostCode.ReadOnly = true;
				txtStreet.ReadOnly = true;
				txtVATIdentificationNumber.ReadOnly = true;
			}
		}

		public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
		{
			return infoProvider.GetSmartPartInfo(smartPartInfoType);
		}

		public event EventHandler RefreshSmartPartInfo;

		/// <summary>
		/// The handler is copied to a local variable first, so an unsubscribe between the null
		/// check and the call cannot cause a null invocation.
		/// </summary>
		private void FireRefreshSmartPartInfo()
		{
			var ev = RefreshSmartPartInfo;
			if (ev != null) ev(this, EventArgs.Empty);
		}
  
		#region BelegNeuView_eventHandler

		#region Create_Events
        /// <summary>
        /// Does nothing once the controller's limit on service descriptions is reached. Otherwise
        /// it marks the entry as changed and sets the state flag that starts the service
        /// description run.
        /// </summary>
        private void linkAddGoodsDescription_LinkClicked(object sender, EventArgs e)
        {
            if (controller.MaxLBsReached()) return;
            controller.AdditionalChangedDirtyFlag = true;
            controller.State["Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.RunLeistungsbeschreibung"] = true;

            // The grid layout is written out before the grid is rebound and read back afterwards,
            // so user column settings survive the rebind. The first column must then be hidden
            // again.
            WriteGridSettings();
            gridLeistungsbeschreibungen.DataSource = controller.dsLeistungsbeschreibungen;
            ReadGridSettings();
            gridLeistungsbeschreibungen.GetColumn(0, 0).Visible = false;
        }

		/// <summary>
		/// The controller can replace its supplier list. The combo is rebound only when the list
		/// instance differs, and the display and search setup is applied again because rebinding
		/// resets it.
		/// </summary>
		private void bindingSourceBelegNeu_CurrentItemChanged(object sender, EventArgs e)
		{
			if (!ReferenceEquals(gridcomboLieferanten.DataSource, controller.dsLieferanten))
			{
				gridcomboLieferanten.DataSource = controller.dsLieferanten;
				gridcomboLieferanten.SetDisplayMembers(new [] { "Name", "Ort", "Land" }, " | ");
				gridcomboLieferanten.SetSearchColumns(new[] { "Name" });
                gridcomboLieferanten.DropDownControl.GetColumn(0, "Id").Visible = false;
			}

			// The window title follows controller.Titel. Listeners are notified only on an actual
			// change, to avoid refreshing the host on every item change.
			if (windowSmartPartInfo1.Title != controller.Titel)
			{
				windowSmartPartInfo1.Title = controller.Titel;
				FireRefreshSmartPartInfo();
			}

            // Once the entry has been sent, every control in both layout panels is disabled. The
            // save buttons and both grids are then enabled again, so the document lists stay
            // usable.
            if (controller.IsSent)
            {
                foreach (Control exctlpl in extendedTableLayoutPanel2.Controls)
                {
                    exctlpl.Enabled = false;
                }
                foreach (Control exctlpl in extendedTableLayoutPanel3.Controls)
                {
                    exctlpl.Enabled = false;
                }
                btnSpeichernNeuWerte.Enabled = true;
                btnSpeichern.Enabled = true;
                btnSpeichernNeuLeer.Enabled = true;
                btnSpeichernSchliessen.Enabled = true;
                gridDigiBeleg.Enabled = true;
                gridLeistungsbeschreibungen.Enabled = true;
                extendedCollapsiblePanel3.Select();

                extendedCollapsiblePanel1.TabStop = true;
                extendedCollapsiblePanel3.TabStop = true;
            }
		}
       
		#endregion

		#region Edit_Events

		/// <summary>
		/// Unlike validation, an incomplete entry is not saved. The favourite rows are still made
		/// bold again either way, because a save can reload the supplier list.
		/// </summary>
		private void btnSpeichern_Click(object sender, EventArgs e)
		{
			if (MandatoryFieldsOk()) 
                controller.SaveVVBeleg(false);
            else
                Controller.ShowMandatoryErrorMessage();

            var grid = gridcomboLieferanten.DropDownControl;
            grid.AllowSort = true;

            foreach (var row in grid.GetRows())
            {
                var gridColumn = grid.GetColumn(0, "Favorit");
                if (!string.IsNullOrEmpty(row.GetCellText(gridColumn).ToString()))
                {
                    row.Bold = true;
                }
            }
        }

        /// <summary>
        /// The fields are checked in a fixed order: case type, refund country, issue date, invoice
        /// number. Focus goes to the first missing field and the check stops there, so only one
        /// field is reported at a time. The supplier name is not checked here.
        /// </summary>
        private bool MandatoryFieldsOk()
        {
            if (gridcomboSachverhalt.SelectedValue == null)
            {
                gridcomboSachverhalt.Focus();
                return false;
            }
            if (gridcomboRefundCountry.SelectedValue == null)
            {
                gridcomboRefundCountry.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(datetimeIssuingDate.Text))
            {
                datetimeIssuingDate.Focus();
                return false;
            }
            if( string.IsNullOrEmpty(txtReferenceNumber.Text))
            {
                txtReferenceNumber.Focus();
                return false;
            }
            return true;
        }

		/// <summary>
		/// Copies the selected supplier's cells into the controller and locks the address fields.
		/// The Id cell text is converted to int, so an empty or non-numeric id throws. Favourite is
		/// true only when the cell text matches the exact marker string.
		/// </summary>
		private void gridcomboLieferanten_SelectedRowChanged(object sender, SelectedItemChangedEventArgs e)
		{
			if (e.SelectedGridRow == null) return;
			var grid = gridcomboLieferanten.DropDownControl;

			var colName = grid.GetColumn(0,"Name");
			var colStreet = grid.GetColumn(0,"Straße");
			var colBuildingIdentifier = grid.GetColumn(0, "Hausnummer");
			var colPostCode = grid.GetColumn(0,"PLZ");
			var colCity = grid.GetColumn(0,"Ort");
			var colCountry = grid.GetColumn(0,"Land");
			var colUstIdNr = grid.GetColumn(0,"Ust-IdNr");
			var colId = grid.GetColumn(0, "Id");
            var colFavotit = grid.GetColumn(0, "Favorit");

			var gridRow = gridcomboLieferanten.SelectedRow;
			var name = (string)gridRow.GetCellText(colName);
			var street = (string)gridRow.GetCellText(colStreet);
			var buildingIdentifier = (string)gridRow.GetCellText(colBuildingIdentifier);
			var postCode = (string)gridRow.GetCellText(colPostCode);
			var city = (string)gridRow.GetCellText(colCity);
			var country = (string)gridRow.GetCellText(colCountry);
			var UstIdNr = (string)gridRow.GetCellText(colUstIdNr);
			var id = (string)gridRow.GetCellText(colId);
		    var fav = (string) gridRow.GetCellText(colFavotit);
            bool favIsChecked = false;
            if (fav == "    •") favIsChecked = true;

			controller.NameFree = name;
			controller.Street = street;
			controller.BuildingIdentifier = buildingIdentifier;
			controller.City = city;
			controller.Street = street;
			controller.PostCode = postCode;
			controller.VATIdentificationNumber = UstIdNr;
			controller.EUSupplierCountry = country;
			controller.IdSupplier = Convert.ToInt32(id);
            controller.LieferantFavorit = favIsChecked;
			// For an entry that has been sent, the supplier buttons keep their disabled state. The
			// field locking below still applies.
			if (!controller.IsSent)
			{
				btnLieferantNeu.Enabled = true;
				btnLieferantSpeichernAendern.Text = "&Lieferant ändern";
				btnLieferantSpeichernAendern.Enabled = true;
			}
			comboCountry.Enabled = false;
			cbFavorit.Enabled = false;

			txtBuildingIdentifier.ReadOnly = true;
			txtCity.ReadOnly = true;
			txtName.ReadOnly = true;
			txtPostCode.ReadOnly = true;
			txtStreet.ReadOnly = true;
			txtVATIdentificationNumber.ReadOnly = true;

			// The bindings are refreshed only after all values and IdSupplier are set, so the
			// screen shows one consistent supplier.
			controller.UpdateDataBindings();
		}

		/// <summary>
		/// Clears the supplier values and sets IdSupplier to -1, which unlocks the fields for a new
		/// supplier. The save button stays disabled until UpdateSupplierSaveButtonEnabled or
		/// another handler enables it again.
		/// </summary>
		private void btnLieferantNeu_Click(object sender, EventArgs e)
		{
			// Bestehender Lieferant soll neu angelegt werden
			controller.NameFree = "";
			controller.Street = "";
			controller.BuildingIdentifier = "";
			controller.City = "";
			controller.Street = "";
			controller.PostCode = "";
			controller.VATIdentificationNumber = "";
			controller.IdSupplier = -1;
			controller.EUSupplierCountry = "";
			controller.UpdateDataBindings();

			btnLieferantNeu.Enabled = false;
			btnLieferantSpeichernAendern.Text = "&Lieferant speichern";
			btnLieferantSpeichernAendern.Enabled = false;

			comboCountry.Enabled = true;
			cbFavorit.Enabled = true;

			txtBuildingIdentifier.ReadOnly = false;
			txtCity.ReadOnly = false;
			txtName.ReadOnly = false;
			txtPostCode.ReadOnly = false;
			txtStreet.ReadOnly = false;
			txtVATIdentificationNumber.ReadOnly = false;
		}



		#endregion

		#endregion

	}
}
