using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Torderel.Framework.Interface;

using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.CommandBars;

using Torderel.Framework.Windows.Forms;
using Torderel.Framework.WorkItemModel;

using Torderel.Framework.Windows.Controls;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;

using Torderel.Framework.SettingsModel;
using Torderel.Ixrenex.VVpro.Presentation;

using v = Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Presentation
{
	[SmartPart("Torderel.Ixrenex.VVpro.EinstellungenNurAntragstellerView")]
	[ActionContext("View")]
	public class EinstellungenNurAntragstellerView : UserControl, ISmartPartInfoProvider
	{
		System.ComponentModel.IContainer components = null;

		#region Instanzvariable
		private ISettingsManager settingsManager;
		private IActionForProgramStatistics actionForProgramStatistics = null;
		private EinstellungenController controller;

		#endregion

		/// <summary>
		/// The statistics service is fetched lazily on first use and cached; Get with true requires
		/// that the service exists.
		/// </summary>
		IActionForProgramStatistics ActionForProgramStatistics => actionForProgramStatistics ?? (actionForProgramStatistics = controller.WorkItem.Services.Get<IActionForProgramStatistics>(true));

		#region OnAction

		#region Naces aus Liste nehmen


		[ActionStatus("Torderel.EUVV.Nace.Remove")]
		public void OnRemoveNaceState(CommandStatusQueryResult status)
		{

			try
			{
				status.Executable = false;

				// Removing is offered only while at least one row is selected; a null Selection
				// also disables it.
				if (gridUnternehmensaktivitatet.Selection != null && gridUnternehmensaktivitatet.Selection.Rows.Count > 0)
					status.Executable = true;
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
				throw;
			}
		}

		[ActionTarget("Torderel.EUVV.Nace.Remove")]
		public void OnRemoveNace()
		{
			try
			{
				List<string> ids = new List<string>();

				foreach (GridRow row in gridUnternehmensaktivitatet.Selection.Rows)
				{
					// The Id column is read by name, not by position, so it keeps working when the
					// user reorders columns; a null cell would throw here and is traced and shown
					// by the handler below.
					object cellValue = row.GetCellValue(gridUnternehmensaktivitatet.GetColumn(0, "Id"));
					string id = cellValue.ToString();
					ids.Add(id);
				}
				controller.RemoveNace(ids);
				// Setting DataSource rebuilds the grid's columns, so the current layout is saved
				// first and read back afterwards; otherwise user changes to column order and width
				// would be lost.
				WriteGridSettings();
				gridUnternehmensaktivitatet.DataSource = controller.dsNace;
				ReadGridSettings();
				// The Id column (index 0) is needed for removal and lookup but must stay hidden;
				// it reappears after every rebind, so it is hidden again each time.
				gridUnternehmensaktivitatet.GetColumn(0, 0).Visible = false;
				// Every edit on this page marks settings section "4" as dirty so that it gets
				// saved.
				controller.SetEinstellungenDirty("4");
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		[ActionStatus("Torderel.EUVV.GridEinstellungenNACE.Open")]
		public void OnOpenGridEinstellungenState(CommandStatusQueryResult status)
		{
			status.Executable = true;
		}

		[ActionTarget("Torderel.EUVV.GridEinstellungenNACE.Open")]
		public void OnOpenGridEinstellungen()
		{
			try
			{
				gridUnternehmensaktivitatet.ShowGridSettingsDialog();
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		private void InitGridNaceContextMenu()
		{
			gridUnternehmensaktivitatet.OwnerWorkItem = controller.WorkItem;

			ICommandBarHost host = gridUnternehmensaktivitatet.CommandBarHost;
			//Context Menu definieren
			string menuKey = "vvNaceContextMenu";
			ICommandBarControlTemplate ctmpContextMenu = host.AddNewControlTemplate(menuKey, menuKey, CommandBarControlTemplateStyle.Menu);

			//Actions für die MenuItems
			ICommandBarControlTemplate ctmpNaceRemove = host.AddNewControlTemplate("Torderel.EUVV.Nace.Remove", "Torderel.EUVV.Nace.Remove", CommandBarControlTemplateStyle.Action); //Nace entfernen
			ICommandBarControlTemplate ctmpOpenEinstellung = host.AddNewControlTemplate("Torderel.EUVV.GridEinstellungenNACE.Open", "Torderel.EUVV.GridEinstellungenNACE.Open", CommandBarControlTemplateStyle.Action); //GridEinstellungen öffnen

			//MenuItem bezeichnungen
			ctmpNaceRemove.Text = "Unternehmensaktivität(en) entfernen";
			ctmpOpenEinstellung.Text = "Einstellungen Liste...";

			//Menu ContextMenu den MenuItems zuweisen
			ctmpContextMenu.AddControlTemplate(ctmpNaceRemove);
			ctmpContextMenu.AddControlTemplate(ctmpOpenEinstellung);
			// Binding the menu key to the grid enables the right-click menu built from the
			// templates above.
			gridUnternehmensaktivitatet.BodyContextMenuKey = menuKey;

		}
		#endregion

		#region Zertifikat aus Liste nehmen


		[ActionStatus("Torderel.EUVV.Zertifikat.Remove")]
		public void OnRemoveZertifikatState(CommandStatusQueryResult status)
		{

			try
			{
				status.Executable = false;

				if (gridZertifikat.Selection != null && gridZertifikat.Selection.Rows.Count > 0)
					status.Executable = true;
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
				throw;
			}
		}

		[ActionTarget("Torderel.EUVV.Zertifikat.Remove")]
		public void OnRemoveZertifikat()
		{
			try
			{
				List<string> ids = new List<string>();

				foreach (GridRow row in gridZertifikat.Selection.Rows)
				{
					object cellValue = row.GetCellValue(gridZertifikat.GetColumn(0, "Id"));
					string id = cellValue.ToString();
					ids.Add(id);
				}
				// The certificate ids are registered for deletion before being removed from the
				// list, so the controller still knows them when saving.
				controller.SetZertifikatToDelete(ids);
				controller.RemoveZertifikat(ids);
				// Removing a certificate changes the delivery-agent lock state, which the
				// controller re-evaluates when this flag is set.
				controller.isZustellvertreterLockDirty = true;
				// Only the activity grid's layout is saved and restored here, even though the
				// certificate grid is the one being rebound.
				WriteGridSettings();
				gridZertifikat.DataSource = controller.dsZertifikate;
				ReadGridSettings();
				gridZertifikat.GetColumn(0, 0).Visible = false;
				controller.SetEinstellungenDirty("4");
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		[ActionStatus("Torderel.EUVV.GridEinstellungenZertifikat.Open")]
		public void OnOpenGridEinstellungenZertifikatState(CommandStatusQueryResult status)
		{
			status.Executable = true;
		}

		[ActionTarget("Torderel.EUVV.GridEinstellungenZertifikat.Open")]
		public void OnOpenGridEinstellungenZertifikat()
		{
			try
			{
				gridZertifikat.ShowGridSettingsDialog();
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		private void InitGridZertifikatContextMenu()
		{
			gridZertifikat.OwnerWorkItem = controller.WorkItem;

			ICommandBarHost host = gridZertifikat.CommandBarHost;
			//Context Menu definieren
			string menuKey = "vvZertifikatContextMenu";
			ICommandBarControlTemplate ctmpContextMenu = host.AddNewControlTemplate(menuKey, menuKey, CommandBarControlTemplateStyle.Menu);

			//Actions für die MenuItems
			ICommandBarControlTemplate ctmpZertifikatRemove = host.AddNewControlTemplate("Torderel.EUVV.Zertifikat.Remove", "Torderel.EUVV.Zertifikat.Remove", CommandBarControlTemplateStyle.Action); //Zertifikat entfernen
			ICommandBarControlTemplate ctmpOpenEinstellung = host.AddNewControlTemplate("Torderel.EUVV.GridEinstellungenZertifikat.Open", "Torderel.EUVV.GridEinstellungenZertifikat.Open", CommandBarControlTemplateStyle.Action); //GridEinstellungen öffnen

			//MenuItem bezeichnungen
			ctmpZertifikatRemove.Text = "Zertifikat entfernen";
			ctmpOpenEinstellung.Text = "Einstellungen Liste...";

			//Menu ContextMenu den MenuItems zuweisen
			ctmpContextMenu.AddControlTemplate(ctmpZertifikatRemove);
			ctmpContextMenu.AddControlTemplate(ctmpOpenEinstellung);
			gridZertifikat.BodyContextMenuKey = menuKey;

		}
		#endregion
		#endregion

		[InjectionConstructor]
		public EinstellungenNurAntragstellerView()
		{
			InitializeComponent();
		}

		[Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
		public EinstellungenController Controller
		{
			get { return controller; }
			set { controller = value; }
		}

		#region Dataelements
		private void SetDataElementsToFields()
		{
			txtName.OwnerWorkItem = controller.WorkItem;
			txtName.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtName.DataElementId = 10017L;

			txtStrasse.OwnerWorkItem = controller.WorkItem;
			txtStrasse.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtStrasse.DataElementId = 11L;

			txtPLZ.OwnerWorkItem = controller.WorkItem;
			txtPLZ.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtPLZ.DataElementId = 24L;

			txtTelefonnummer.OwnerWorkItem = controller.WorkItem;
			txtTelefonnummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtTelefonnummer.DataElementId = 10019L;

			txtUstID.OwnerWorkItem = controller.WorkItem;
			txtUstID.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtUstID.DataElementId = 10012L;

			txtHausnummer.OwnerWorkItem = controller.WorkItem;
			txtHausnummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtHausnummer.DataElementId = 10014L;

			txtOrt.OwnerWorkItem = controller.WorkItem;
			txtOrt.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtOrt.DataElementId = 11L;

			txtEmail.OwnerWorkItem = controller.WorkItem;
			txtEmail.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtEmail.DataElementId = 16L;

			txtSteuernummer.OwnerWorkItem = controller.WorkItem;
			txtSteuernummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtSteuernummer.DataElementId = 15L;

			txtDefaultProRataSatz.OwnerWorkItem = controller.WorkItem;
			txtDefaultProRataSatz.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtDefaultProRataSatz.DataElementId = 10026L;

			txtBZStNr.OwnerWorkItem = controller.WorkItem;
			txtBZStNr.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtBZStNr.DataElementId = 10024L;

			txtAccountID.OwnerWorkItem = controller.WorkItem;
			txtAccountID.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
			txtAccountID.DataElementId = 11L;
		}
		#endregion

		#region Laden
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The binding source takes the controller as its live instance here; at design time it
			// holds only the controller type, so the bound fields show values only after this
			// line.
			bindingSourceEinstellungenNurAntragsteller.DataSource = controller;

			gridUnternehmensaktivitatet.OwnerWorkItem = controller.WorkItem;
			gridUnternehmensaktivitatet.Key = "GridEinstellungenAntragsteller_Unternehmensaktivität";
			gridUnternehmensaktivitatet.DefaultSettingsContextKey = "Torderel";
			gridUnternehmensaktivitatet.ResetColumnCaption = false;
			gridUnternehmensaktivitatet.DataSource = controller.dsNace;

			gridZertifikat.OwnerWorkItem = controller.WorkItem;
			gridZertifikat.Key = "GridEinstellungenZustellvertreter_Zertifikat";
			gridZertifikat.DefaultSettingsContextKey = "Torderel";
			gridZertifikat.ResetColumnCaption = false;
			gridZertifikat.DataSource = controller.dsZertifikate;

			settingsManager = controller.WorkItem.Services.Get<ISettingsManager>();
			// Grid settings can only be read after the settings manager has been fetched on the
			// line above.
			ReadGridSettings();
			gridUnternehmensaktivitatet.GetColumn(0, 0).Visible = false;

			gridcomboLand.ValueMember = "Kürzel";
			gridcomboLand.DisplayMember = "Land";
			gridcomboLand.ColumnHeadersVisible = false;

			gridcomboLand.DataSource = controller.dsRefundCountrysGermanyOnly;
			// The country code stays the value bound to AntragstellerCountry, but its column is
			// hidden so the list shows only country names.
			gridcomboLand.DropDownControl.GetColumn(0, "Kürzel").Visible = false;

			gridZertifikat.GetColumn(0, 0).Visible = false;

			// The context menus and data elements need controller.WorkItem, so they are set up in
			// OnLoad after injection has supplied the controller, not in the constructor.
			InitGridNaceContextMenu();
			InitGridZertifikatContextMenu();
			SetDataElementsToFields();
			// Called last, after the data elements have been assigned to the fields, as its name
			// requires.
			controller.LoadAntragstellerAfterDataelements();
		}
		#endregion

		#region Activate/Deactivate Actioncontext
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			if (ActivateActionContext != null)
				this.ActivateActionContext(this, new ActionContextEventArgs(this));
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (DeactivateActionContext != null)
				this.DeactivateActionContext(this, new ActionContextEventArgs(this));
			// Grid layout is saved whenever focus leaves the view, so user changes persist without
			// an explicit save.
			WriteGridSettings();
		}
		#endregion

		[EventPublication("topic://IActionManager/ActivateActionContext")]
		public event EventHandler<ActionContextEventArgs> ActivateActionContext;

		[EventPublication("topic://IActionManager/DeactivateActionContext")]
		public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

		#region EinstellungenAntragstellerMandatoryCheck

		[EventSubscription("Torderel.Ixrenex.VVpro.Events.Einstellungen.EinstellungenAntragstellerMandatoryCheck")]
		public void OnEinstellungenAntragstellerMandatoryCheck(object sender, DataEventArgs<string> mussfeld)
		{
			try
			{
				// The text of the event arguments is compared with the names of the mandatory
				// fields, and the matching control gets the focus; unknown names are ignored.
				switch (mussfeld.ToString())
				{
					case "AntragstellerName":
						txtName.Focus();
						break;
					case "AntragstellerCountry":
						gridcomboLand.Focus();
						break;
					case "AntragstellerStrasse":
						txtStrasse.Focus();
						break;
					case "AntragstellerHausnummer":
						txtHausnummer.Focus();
						break;
					case "AntragstellerPLZ":
						txtPLZ.Focus();
						break;
					case "AntragstellerOrt":
						txtOrt.Focus();
						break;
					case "AntragstellerTelefonnummer":
						txtTelefonnummer.Focus();
						break;
					case "AntragstellerEmail":
						txtEmail.Focus();
						break;
					case "AntragstellerSteuernummer":
						txtSteuernummer.Focus();
						break;
					case "BZStAccountId":
						txtAccountID.Focus();
						break;
					case "BZStNr":
						txtBZStNr.Focus();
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

		#region HilfeText

		public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
		{
			return infoProvider.GetSmartPartInfo(smartPartInfoType);
		}

		public event EventHandler RefreshSmartPartInfo;
		private void FireRefreshSmartPartInfo()
		{
			if (RefreshSmartPartInfo != null)
				RefreshSmartPartInfo(this, EventArgs.Empty);
		}
		#endregion

		#region WriteGridSettings
		private void ReadGridSettings()
		{
			// Only the activity grid's layout is persisted through the settings manager, under its
			// Key; the certificate grid's layout is neither read nor written here.
			var gridSettings = settingsManager.ReadSettings<GridSettings>(gridUnternehmensaktivitatet.Key);
			gridUnternehmensaktivitatet.LoadSettings(gridUnternehmensaktivitatet, gridSettings);
		}
		private void WriteGridSettings()
		{
			// Counterpart of ReadGridSettings, saved under the same grid Key so the two must stay
			// paired.
			PresentationHelperFunctions.SaveGridSettings(gridUnternehmensaktivitatet, settingsManager);
		}
		#endregion

		#region Zertifikat hinzufügen/ändern


		private void ellHinzufuegen_LinkClicked(object sender, EventArgs e)
		{
			structZertifikatWizardMaske eZertifikatWizardMaske;
			// Only the first representative is used: the loop body always returns after the first
			// pass. A null entry still opens the wizard, but with a default mask whose ID is 0,
			// not -1.
			foreach (IMaskeRepresentatives eMaskeRepresentatives in controller.EinstellungenMaske.Representatives)
			{
				eZertifikatWizardMaske = default(structZertifikatWizardMaske);
				if (eMaskeRepresentatives != null)
				{
					if (eMaskeRepresentatives.IdZertifikat != null)
						eZertifikatWizardMaske.ID = Convert.ToInt32(eMaskeRepresentatives.IdZertifikat);
					else
						eZertifikatWizardMaske.ID = -1;
					eZertifikatWizardMaske.PEMChanged = false;
					eZertifikatWizardMaske.PEMDateiname = eMaskeRepresentatives.PEMDatei;
					eZertifikatWizardMaske.PPKChanged = false;
					eZertifikatWizardMaske.PPKDateiname = eMaskeRepresentatives.PPKDatei;
					eZertifikatWizardMaske.ZertifikatNameFree = eMaskeRepresentatives.ZertifikatNameFree;
					eZertifikatWizardMaske.PEMBlob = eMaskeRepresentatives.PEMBlob;
					eZertifikatWizardMaske.PPKBlob = eMaskeRepresentatives.PPKBlob;
				}
				FireZertifikatWizardEvent(eZertifikatWizardMaske);
				controller.SetEinstellungenDirty("4");
				return;
			}
			// Reached only when there are no representatives: the wizard opens for a new
			// certificate (ID -1) and, unlike the branch above, the settings are not marked dirty.
			eZertifikatWizardMaske = default(structZertifikatWizardMaske);
			eZertifikatWizardMaske.ID = -1;
			FireZertifikatWizardEvent(eZertifikatWizardMaske);
		}

		[EventPublication("Torderel.Ixrenex.VVpro.Events.Zertifikate.ZertifikatVerwaltung")]
		public event EventHandler<DataEventArgs<string>> ZertifikatVerwaltungEvent;

		public void FireZertifikatVerwaltungEvent()
		{
			string IdZertifikat = "";
			foreach (IMaskeRepresentatives eMaskeRepresentatives in controller.EinstellungenMaske.Representatives)
			{
				// Every id is followed by ';', including the last, so two ids "3" and "7" give
				// "3;7;"; a null id gives an empty entry, e.g. "3;;".
				IdZertifikat = IdZertifikat + eMaskeRepresentatives.IdZertifikat + ";";
			}

			if (ZertifikatVerwaltungEvent != null)
			{
				DataEventArgs<string> e = new DataEventArgs<string>(IdZertifikat);
				this.ZertifikatVerwaltungEvent("ZertifikatVerwaltungEvent", e);
			}
		}

		[EventPublication("Torderel.Ixrenex.VVpro.Events.ZertifikateZertifikatWizard")]
		public event EventHandler<DataEventArgs<structZertifikatWizardMaske>> ZertifikatWizardEvent;

		public void FireZertifikatWizardEvent(structZertifikatWizardMaske IdZertifikat)
		{
			if (ZertifikatWizardEvent != null)
			{
				DataEventArgs<structZertifikatWizardMaske> e = new DataEventArgs<structZertifikatWizardMaske>(IdZertifikat);
				this.ZertifikatWizardEvent("ZertifikatWizardEvent", e);
			}
		}
		#endregion

		private void ellUnternehmensaktivitaet_LinkClicked(object sender, EventArgs e)
		{
			// When the limit on activities is already reached, nothing is changed and the grid is
			// not rebound.
			if (controller.MaxNaceReached()) return;

			// Storing the current count in this state key is what triggers adding an activity
			// elsewhere; the grid is then rebound to show the result.
			controller.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.ShowNACEBelege"] = controller.GetNaceCount();
			WriteGridSettings();
			gridUnternehmensaktivitatet.DataSource = controller.dsNace;
			ReadGridSettings();
			gridUnternehmensaktivitatet.GetColumn(0, 0).Visible = false;
		}

		#region Methoden zum Markieren/Setzen des Dirty-Flags

		private void cbProRata_CheckedChanged(object sender, EventArgs e)
		{
			// The rate field can be edited only while the pro-rata option is checked; it starts
			// disabled in the designer.
			if (cbProRata.Checked) txtDefaultProRataSatz.Enabled = true;
			else txtDefaultProRataSatz.Enabled = false;
		}
		private void gridUnternehmensaktivitatet_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
		{
			// Opens the double-clicked activity for editing by its selected value; a null
			// SelectedValue would throw.
			controller.LoadNace(gridUnternehmensaktivitatet.SelectedValue.ToString());

		}

		private void txtName_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtStrasse_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtPLZ_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtTelefonnummer_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtUstID_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtBZStNr_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}


		private void txtHausnummer_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtOrt_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtEmail_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtSteuernummer_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtAccountID_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void txtDefaultProRataSatz_KeyPress(object sender, KeyPressEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void cbProRata_MouseClick(object sender, MouseEventArgs e)
		{
			controller.SetEinstellungenDirty("4");
		}

		private void cbProRata_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Space toggles a checkbox from the keyboard, so only that key marks the settings
			// dirty; mouse toggles are covered by the MouseClick handler.
			if (e.KeyChar == ' ')
				controller.SetEinstellungenDirty("4");
		}
		#endregion

		private void txtDefaultProRataSatz_Validating(object sender, CancelEventArgs e)
		{

			try
			{
				double iDefaultProRataSatz = 0;
				e.Cancel = false;

				// Text that does not parse as a number passes without a message; only parsed
				// values outside 0.01 to 99.99 are rejected, e.g. 0 or 100 keep the focus in the
				// field.
				if (Double.TryParse(txtDefaultProRataSatz.Text, out iDefaultProRataSatz))
				{
					if (iDefaultProRataSatz < 0.01 || iDefaultProRataSatz > 99.99)
					{
						controller.ShowProRataRateInvalidMessage();
						// Cancelling keeps the focus in the field until the user enters a valid
						// rate.
						e.Cancel = true;
					}
				}

			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
				throw;
			}
		}

		private void ellAntragstellerImportieren_LinkClicked(object sender, EventArgs e)
		{
			// The import is counted for program statistics before the import event is published.
			this.ActionForProgramStatistics.Execute("Torderel.EUVV.SDD.Import_Antragsteller");
			FireAntragstellerImportierenEvent();
		}

		/// <summary>
		/// Published in WorkItem scope only, so only subscribers in the same work item receive it.
		/// </summary>
		[EventPublication("Torderel.Ixrenex.VVpro.Events.AntragstellerImportieren", PublicationScope.WorkItem)]
		public event System.EventHandler antragstellerImportierenEvent;

		private void FireAntragstellerImportierenEvent()
		{
			if (antragstellerImportierenEvent != null)
			{
				System.EventArgs eArgs = new System.EventArgs();
				this.antragstellerImportierenEvent("AntragstellerImportierenEvent", eArgs);
			}
		}

		private void ellCallCheckliste_LinkClicked(object sender, EventArgs e)
		{
			controller.ShowRegistrierungsCheckliste();
		}
	
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinstellungenNurAntragstellerView));
			this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
			this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
			this.cbUstIdCountry = new Torderel.Framework.Windows.Controls.ExtendedComboBox();
			this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.txtSteuernummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.bindingSourceEinstellungenNurAntragsteller = new System.Windows.Forms.BindingSource(this.components);
			this.txtEmail = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.txtOrt = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.txtHausnummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.txtUstID = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.txtTelefonnummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.txtPLZ = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.txtStrasse = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.extendedLabel10 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.extendedLabel9 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.extendedLabel8 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.extendedLabel7 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.extendedLabel6 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.gridUnternehmensaktivitatet = new Torderel.Framework.Windows.Controls.ExtendedGrid();
			this.ellUnternehmensaktivitaet = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
			this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.txtName = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.extendedLabel11 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.gridcomboLand = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
			this.txtDefaultProRataSatz = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.cbProRata = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
			this.ellAntragstellerImportieren = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
			this.extendedLabel12 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.txtBZStNr = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.extendedLabel13 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.txtAccountID = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
			this.ellHinzufuegen = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
			this.gridZertifikat = new Torderel.Framework.Windows.Controls.ExtendedGrid();
			this.extendedLabel14 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.ellCallCheckliste = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
			this.txtStatusRegistrierung = new Torderel.Framework.Windows.Controls.ExtendedLabel();
			this.markerProvider1 = new Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider();
			this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.extendedTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenNurAntragsteller)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// windowSmartPartInfo1
			// 
			this.windowSmartPartInfo1.AcceptButton = null;
			this.windowSmartPartInfo1.CancelButton = null;
			this.windowSmartPartInfo1.Description = "";
			this.windowSmartPartInfo1.Title = "{0}";
			// 
			// infoProvider
			// 
			this.infoProvider.Items.Add(this.windowSmartPartInfo1);
			// 
			// extendedTableLayoutPanel1
			// 
			this.extendedTableLayoutPanel1.ColumnCount = 10;
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.extendedTableLayoutPanel1.Controls.Add(this.cbUstIdCountry, 2, 13);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 6, 17);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtSteuernummer, 8, 13);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtEmail, 8, 11);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtOrt, 8, 9);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtHausnummer, 8, 7);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtUstID, 4, 13);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtTelefonnummer, 2, 11);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtPLZ, 2, 9);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtStrasse, 2, 7);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel10, 6, 13);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel9, 0, 13);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel8, 6, 11);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel7, 0, 11);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel6, 6, 9);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 0, 9);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 6, 7);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 0, 7);
			this.extendedTableLayoutPanel1.Controls.Add(this.gridUnternehmensaktivitatet, 0, 24);
			this.extendedTableLayoutPanel1.Controls.Add(this.ellUnternehmensaktivitaet, 0, 23);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 0, 5);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtName, 2, 5);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel11, 6, 5);
			this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboLand, 8, 5);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtDefaultProRataSatz, 8, 17);
			this.extendedTableLayoutPanel1.Controls.Add(this.cbProRata, 0, 17);
			this.extendedTableLayoutPanel1.Controls.Add(this.ellAntragstellerImportieren, 0, 1);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel12, 0, 15);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtBZStNr, 2, 15);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel13, 6, 15);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtAccountID, 8, 15);
			this.extendedTableLayoutPanel1.Controls.Add(this.ellHinzufuegen, 0, 19);
			this.extendedTableLayoutPanel1.Controls.Add(this.gridZertifikat, 0, 21);
			this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel14, 0, 3);
			this.extendedTableLayoutPanel1.Controls.Add(this.ellCallCheckliste, 5, 3);
			this.extendedTableLayoutPanel1.Controls.Add(this.txtStatusRegistrierung, 4, 3);
			this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
			this.extendedTableLayoutPanel1.RowCount = 25;
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
			this.extendedTableLayoutPanel1.TabIndex = 1;
			// 
			// cbUstIdCountry
			// 
			this.cbUstIdCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbUstIdCountry.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.cbUstIdCountry.Location = new System.Drawing.Point(130, 214);
			this.cbUstIdCountry.Margin = new System.Windows.Forms.Padding(0);
			this.cbUstIdCountry.Name = "cbUstIdCountry";
			this.markerProvider1.SetNoteLinkText(this.cbUstIdCountry, "");
			this.markerProvider1.SetNoteText(this.cbUstIdCountry, "");
			this.cbUstIdCountry.ReadOnly = true;
			this.cbUstIdCountry.Size = new System.Drawing.Size(60, 23);
			this.cbUstIdCountry.TabIndex = 18;
			this.cbUstIdCountry.Text = "DE";
			// 
			// extendedLabel1
			// 
			this.extendedLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel1.Location = new System.Drawing.Point(425, 293);
			this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel1.Name = "extendedLabel1";
			this.extendedLabel1.Size = new System.Drawing.Size(120, 30);
			this.extendedLabel1.TabIndex = 27;
			this.extendedLabel1.Text = "Vorbelegung Pro-rata-Satz:";
			this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// txtSteuernummer
			// 
			this.txtSteuernummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSteuernummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtSteuernummer, 2);
			this.txtSteuernummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerSteuernummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtSteuernummer.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.String;
			this.txtSteuernummer.FormatString = "####0";
			this.txtSteuernummer.InputMask = "######";
			this.txtSteuernummer.Location = new System.Drawing.Point(555, 215);
			this.txtSteuernummer.Margin = new System.Windows.Forms.Padding(0);
			this.txtSteuernummer.Name = "txtSteuernummer";
			this.markerProvider1.SetNoteLinkText(this.txtSteuernummer, "");
			this.markerProvider1.SetNoteText(this.txtSteuernummer, "");
			this.txtSteuernummer.Size = new System.Drawing.Size(245, 22);
			this.txtSteuernummer.TabIndex = 21;
			this.txtSteuernummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSteuernummer_KeyPress);
			// 
			// bindingSourceEinstellungenNurAntragsteller
			// 
			this.bindingSourceEinstellungenNurAntragsteller.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.EinstellungenController);
			// 
			// txtEmail
			// 
			this.txtEmail.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtEmail, 2);
			this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtEmail.Location = new System.Drawing.Point(555, 175);
			this.txtEmail.Margin = new System.Windows.Forms.Padding(0);
			this.txtEmail.Multiline = true;
			this.txtEmail.Name = "txtEmail";
			this.markerProvider1.SetNoteLinkText(this.txtEmail, "");
			this.markerProvider1.SetNoteText(this.txtEmail, "");
			this.txtEmail.Size = new System.Drawing.Size(245, 23);
			this.txtEmail.TabIndex = 16;
			this.txtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmail_KeyPress);
			// 
			// txtOrt
			// 
			this.txtOrt.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtOrt, 2);
			this.txtOrt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerOrt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtOrt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtOrt.Location = new System.Drawing.Point(555, 142);
			this.txtOrt.Margin = new System.Windows.Forms.Padding(0);
			this.txtOrt.Name = "txtOrt";
			this.markerProvider1.SetNoteLinkText(this.txtOrt, "");
			this.markerProvider1.SetNoteText(this.txtOrt, "");
			this.txtOrt.Size = new System.Drawing.Size(245, 22);
			this.txtOrt.TabIndex = 12;
			this.txtOrt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrt_KeyPress);
			// 
			// txtHausnummer
			// 
			this.txtHausnummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtHausnummer, 2);
			this.txtHausnummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerHausnummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtHausnummer.Location = new System.Drawing.Point(555, 109);
			this.txtHausnummer.Margin = new System.Windows.Forms.Padding(0);
			this.txtHausnummer.Name = "txtHausnummer";
			this.markerProvider1.SetNoteLinkText(this.txtHausnummer, "");
			this.markerProvider1.SetNoteText(this.txtHausnummer, "");
			this.txtHausnummer.Size = new System.Drawing.Size(60, 22);
			this.txtHausnummer.TabIndex = 8;
			this.txtHausnummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHausnummer_KeyPress);
			// 
			// txtUstID
			// 
			this.txtUstID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUstID.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.txtUstID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerUstID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtUstID.Location = new System.Drawing.Point(200, 215);
			this.txtUstID.Margin = new System.Windows.Forms.Padding(0);
			this.txtUstID.Name = "txtUstID";
			this.markerProvider1.SetNoteLinkText(this.txtUstID, "");
			this.markerProvider1.SetNoteText(this.txtUstID, "");
			this.txtUstID.Size = new System.Drawing.Size(184, 22);
			this.txtUstID.TabIndex = 19;
			this.txtUstID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUstID_KeyPress);
			// 
			// txtTelefonnummer
			// 
			this.txtTelefonnummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtTelefonnummer, 3);
			this.txtTelefonnummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerTelefonnummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtTelefonnummer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtTelefonnummer.Location = new System.Drawing.Point(130, 175);
			this.txtTelefonnummer.Margin = new System.Windows.Forms.Padding(0);
			this.txtTelefonnummer.Name = "txtTelefonnummer";
			this.markerProvider1.SetNoteLinkText(this.txtTelefonnummer, "");
			this.markerProvider1.SetNoteText(this.txtTelefonnummer, "");
			this.txtTelefonnummer.Size = new System.Drawing.Size(254, 22);
			this.txtTelefonnummer.TabIndex = 14;
			this.txtTelefonnummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefonnummer_KeyPress);
			// 
			// txtPLZ
			// 
			this.txtPLZ.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtPLZ, 3);
			this.txtPLZ.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerPLZ", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtPLZ.Location = new System.Drawing.Point(130, 142);
			this.txtPLZ.Margin = new System.Windows.Forms.Padding(0);
			this.txtPLZ.Name = "txtPLZ";
			this.markerProvider1.SetNoteLinkText(this.txtPLZ, "");
			this.markerProvider1.SetNoteText(this.txtPLZ, "");
			this.txtPLZ.Size = new System.Drawing.Size(60, 22);
			this.txtPLZ.TabIndex = 10;
			this.txtPLZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPLZ_KeyPress);
			// 
			// txtStrasse
			// 
			this.txtStrasse.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtStrasse, 3);
			this.txtStrasse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerStrasse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtStrasse.Location = new System.Drawing.Point(130, 109);
			this.txtStrasse.Margin = new System.Windows.Forms.Padding(0);
			this.txtStrasse.Name = "txtStrasse";
			this.markerProvider1.SetNoteLinkText(this.txtStrasse, "");
			this.markerProvider1.SetNoteText(this.txtStrasse, "");
			this.txtStrasse.Size = new System.Drawing.Size(254, 22);
			this.txtStrasse.TabIndex = 6;
			this.txtStrasse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStrasse_KeyPress);
			// 
			// extendedLabel10
			// 
			this.extendedLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel10.Location = new System.Drawing.Point(425, 208);
			this.extendedLabel10.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel10.Name = "extendedLabel10";
			this.extendedLabel10.Size = new System.Drawing.Size(120, 36);
			this.extendedLabel10.TabIndex = 20;
			this.extendedLabel10.Text = "Steuernummer im ELSTER-Format:";
			this.extendedLabel10.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// extendedLabel9
			// 
			this.extendedLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel9.Location = new System.Drawing.Point(0, 208);
			this.extendedLabel9.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel9.Name = "extendedLabel9";
			this.extendedLabel9.Size = new System.Drawing.Size(78, 30);
			this.extendedLabel9.TabIndex = 17;
			this.extendedLabel9.Text = "USt-IdNr.:";
			this.extendedLabel9.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// extendedLabel8
			// 
			this.extendedLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel8.Location = new System.Drawing.Point(425, 175);
			this.extendedLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel8.Name = "extendedLabel8";
			this.extendedLabel8.Size = new System.Drawing.Size(57, 23);
			this.extendedLabel8.TabIndex = 15;
			this.extendedLabel8.Text = "E-Mail:";
			this.extendedLabel8.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// extendedLabel7
			// 
			this.extendedLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel7.Location = new System.Drawing.Point(0, 175);
			this.extendedLabel7.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel7.Name = "extendedLabel7";
			this.extendedLabel7.Size = new System.Drawing.Size(57, 23);
			this.extendedLabel7.TabIndex = 13;
			this.extendedLabel7.Text = "Telefon:";
			this.extendedLabel7.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// extendedLabel6
			// 
			this.extendedLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel6.Location = new System.Drawing.Point(425, 142);
			this.extendedLabel6.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel6.Name = "extendedLabel6";
			this.extendedLabel6.Size = new System.Drawing.Size(57, 23);
			this.extendedLabel6.TabIndex = 11;
			this.extendedLabel6.Text = "Ort:";
			this.extendedLabel6.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// extendedLabel5
			// 
			this.extendedLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel5.Location = new System.Drawing.Point(0, 142);
			this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel5.Name = "extendedLabel5";
			this.extendedLabel5.Size = new System.Drawing.Size(57, 23);
			this.extendedLabel5.TabIndex = 9;
			this.extendedLabel5.Text = "PLZ:";
			this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// extendedLabel4
			// 
			this.extendedLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel4.Location = new System.Drawing.Point(425, 109);
			this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel4.Name = "extendedLabel4";
			this.extendedLabel4.Size = new System.Drawing.Size(90, 23);
			this.extendedLabel4.TabIndex = 7;
			this.extendedLabel4.Text = "Hausnummer:";
			this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// extendedLabel3
			// 
			this.extendedLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel3.Location = new System.Drawing.Point(0, 109);
			this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel3.Name = "extendedLabel3";
			this.extendedLabel3.Size = new System.Drawing.Size(57, 23);
			this.extendedLabel3.TabIndex = 5;
			this.extendedLabel3.Text = "Straße:";
			this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// gridUnternehmensaktivitatet
			// 
			this.gridUnternehmensaktivitatet.ActiveCell = null;
			this.gridUnternehmensaktivitatet.ActiveRow = null;
			this.gridUnternehmensaktivitatet.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.AlphaFirst;
			this.gridUnternehmensaktivitatet.BodyContextMenuKey = null;
			this.gridUnternehmensaktivitatet.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Off;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.gridUnternehmensaktivitatet, 10);
			this.gridUnternehmensaktivitatet.CommandBarHost = null;
			this.gridUnternehmensaktivitatet.DefaultSettings = null;
			this.gridUnternehmensaktivitatet.DefaultSettingsContextKey = null;
			this.gridUnternehmensaktivitatet.DeferredCalculationsEnabled = false;
			this.gridUnternehmensaktivitatet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridUnternehmensaktivitatet.GotoSearchStrategy = null;
			this.gridUnternehmensaktivitatet.GridSettingsChanged = false;
			this.gridUnternehmensaktivitatet.GroupByRowContextMenuKey = null;
			this.gridUnternehmensaktivitatet.HeaderContextMenuKey = null;
			this.gridUnternehmensaktivitatet.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
			this.gridUnternehmensaktivitatet.Key = null;
			this.gridUnternehmensaktivitatet.Location = new System.Drawing.Point(0, 451);
			this.gridUnternehmensaktivitatet.Margin = new System.Windows.Forms.Padding(0);
			this.gridUnternehmensaktivitatet.MultiSelect = true;
			this.gridUnternehmensaktivitatet.Name = "gridUnternehmensaktivitatet";
			this.gridUnternehmensaktivitatet.NoDataPrompt = "";
			this.gridUnternehmensaktivitatet.OwnerWorkItem = null;
			this.gridUnternehmensaktivitatet.PrintTorderelIcon = false;
			this.gridUnternehmensaktivitatet.PrintFooter = false;
			this.gridUnternehmensaktivitatet.PrintHeader = false;
			this.gridUnternehmensaktivitatet.PrintOrientationLandscape = false;
			this.gridUnternehmensaktivitatet.ResetColumnCaption = true;
			this.gridUnternehmensaktivitatet.SelectedValue = null;
			this.gridUnternehmensaktivitatet.ShowNoDataPrompt = false;
			this.gridUnternehmensaktivitatet.SimpleSearchProvider = null;
			this.gridUnternehmensaktivitatet.Size = new System.Drawing.Size(800, 149);
			this.gridUnternehmensaktivitatet.TabIndex = 32;
			this.gridUnternehmensaktivitatet.TabStop = true;
			this.gridUnternehmensaktivitatet.UniversalLayoutGridSettings = null;
			this.gridUnternehmensaktivitatet.UniversalLayoutGridSettingsContext = null;
			this.gridUnternehmensaktivitatet.UseCalcManager = false;
			this.gridUnternehmensaktivitatet.UseDefaultColors = true;
			this.gridUnternehmensaktivitatet.ValueMember = null;
			this.gridUnternehmensaktivitatet.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridUnternehmensaktivitatet_DoubleClickSelectedRow);
			// 
			// ellUnternehmensaktivitaet
			// 
			this.ellUnternehmensaktivitaet.AccessibleName = "Unternehmensaktivität hinzufügen";
			this.ellUnternehmensaktivitaet.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
			this.ellUnternehmensaktivitaet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.extendedTableLayoutPanel1.SetColumnSpan(this.ellUnternehmensaktivitaet, 10);
			this.ellUnternehmensaktivitaet.HintContent = null;
			this.ellUnternehmensaktivitaet.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellUnternehmensaktivitaet.ImageContent")));
			this.ellUnternehmensaktivitaet.Location = new System.Drawing.Point(0, 428);
			this.ellUnternehmensaktivitaet.Margin = new System.Windows.Forms.Padding(0);
			this.ellUnternehmensaktivitaet.Name = "ellUnternehmensaktivitaet";
			this.ellUnternehmensaktivitaet.Size = new System.Drawing.Size(365, 23);
			this.ellUnternehmensaktivitaet.TabIndex = 31;
			this.ellUnternehmensaktivitaet.TextContent = "Unternehmensaktivität hinzufügen";
			this.ellUnternehmensaktivitaet.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
			this.ellUnternehmensaktivitaet.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
			this.ellUnternehmensaktivitaet.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ellUnternehmensaktivitaet.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.ellUnternehmensaktivitaet.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.toolTip1.SetToolTip(this.ellUnternehmensaktivitaet, "Unternehmensaktivität hinzufügen");
			this.ellUnternehmensaktivitaet.LinkClicked += new System.EventHandler(this.ellUnternehmensaktivitaet_LinkClicked);
			// 
			// extendedLabel2
			// 
			this.extendedLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel2.Location = new System.Drawing.Point(0, 76);
			this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel2.Name = "extendedLabel2";
			this.extendedLabel2.Size = new System.Drawing.Size(57, 23);
			this.extendedLabel2.TabIndex = 1;
			this.extendedLabel2.Text = "Name:";
			this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// txtName
			// 
			this.txtName.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtName, 3);
			this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtName.Location = new System.Drawing.Point(130, 76);
			this.txtName.Margin = new System.Windows.Forms.Padding(0);
			this.txtName.Name = "txtName";
			this.markerProvider1.SetNoteLinkText(this.txtName, "");
			this.markerProvider1.SetNoteText(this.txtName, "");
			this.txtName.Size = new System.Drawing.Size(254, 22);
			this.txtName.TabIndex = 2;
			this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			// 
			// extendedLabel11
			// 
			this.extendedLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel11.Location = new System.Drawing.Point(425, 76);
			this.extendedLabel11.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel11.Name = "extendedLabel11";
			this.extendedLabel11.Size = new System.Drawing.Size(57, 23);
			this.extendedLabel11.TabIndex = 3;
			this.extendedLabel11.Text = "Land:";
			this.extendedLabel11.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// gridcomboLand
			// 
			this.extendedTableLayoutPanel1.SetColumnSpan(this.gridcomboLand, 2);
			this.gridcomboLand.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerCountry", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.gridcomboLand.DisplayMember = null;
			this.gridcomboLand.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridcomboLand.Location = new System.Drawing.Point(555, 76);
			this.gridcomboLand.Margin = new System.Windows.Forms.Padding(0);
			this.gridcomboLand.MinimumSize = new System.Drawing.Size(50, 21);
			this.gridcomboLand.Name = "gridcomboLand";
			this.markerProvider1.SetNoteLinkText(this.gridcomboLand, "");
			this.markerProvider1.SetNoteText(this.gridcomboLand, "");
			this.gridcomboLand.OwnerWorkItem = null;
			this.gridcomboLand.SelectedItem = null;
			this.gridcomboLand.SelectedRow = null;
			this.gridcomboLand.SelectedValue = null;
			this.gridcomboLand.Size = new System.Drawing.Size(245, 21);
			this.gridcomboLand.TabIndex = 4;
			this.gridcomboLand.ValueMember = null;
			// 
			// txtDefaultProRataSatz
			// 
			this.txtDefaultProRataSatz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDefaultProRataSatz.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtDefaultProRataSatz, 2);
			this.txtDefaultProRataSatz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerDefaultProRataValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtDefaultProRataSatz.Enabled = false;
			this.txtDefaultProRataSatz.Location = new System.Drawing.Point(555, 297);
			this.txtDefaultProRataSatz.Margin = new System.Windows.Forms.Padding(0);
			this.txtDefaultProRataSatz.Name = "txtDefaultProRataSatz";
			this.markerProvider1.SetNoteLinkText(this.txtDefaultProRataSatz, "");
			this.markerProvider1.SetNoteText(this.txtDefaultProRataSatz, "");
			this.txtDefaultProRataSatz.Size = new System.Drawing.Size(245, 22);
			this.txtDefaultProRataSatz.TabIndex = 28;
			this.txtDefaultProRataSatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultProRataSatz_KeyPress);
			this.txtDefaultProRataSatz.Validating += new System.ComponentModel.CancelEventHandler(this.txtDefaultProRataSatz_Validating);
			// 
			// cbProRata
			// 
			this.cbProRata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.cbProRata.AutoSize = true;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.cbProRata, 5);
			this.cbProRata.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceEinstellungenNurAntragsteller, "AntragstellerUseDefaultProRata", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbProRata.Location = new System.Drawing.Point(0, 293);
			this.cbProRata.Margin = new System.Windows.Forms.Padding(0);
			this.cbProRata.Name = "cbProRata";
			this.cbProRata.Size = new System.Drawing.Size(143, 30);
			this.cbProRata.TabIndex = 26;
			this.cbProRata.Text = "Pro-rata-Satz verwenden";
			this.cbProRata.UseVisualStyleBackColor = true;
			this.cbProRata.CheckedChanged += new System.EventHandler(this.cbProRata_CheckedChanged);
			this.cbProRata.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProRata_KeyPress);
			this.cbProRata.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbProRata_MouseClick);
			// 
			// ellAntragstellerImportieren
			// 
			this.ellAntragstellerImportieren.AccessibleName = "Antragsteller aus Stammdaten importieren";
			this.ellAntragstellerImportieren.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.ellAntragstellerImportieren, 5);
			this.ellAntragstellerImportieren.HintContent = null;
			this.ellAntragstellerImportieren.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellAntragstellerImportieren.ImageContent")));
			this.ellAntragstellerImportieren.Location = new System.Drawing.Point(0, 10);
			this.ellAntragstellerImportieren.Margin = new System.Windows.Forms.Padding(0);
			this.ellAntragstellerImportieren.Name = "ellAntragstellerImportieren";
			this.ellAntragstellerImportieren.Size = new System.Drawing.Size(384, 22);
			this.ellAntragstellerImportieren.TabIndex = 0;
			this.ellAntragstellerImportieren.TextContent = "Antragsteller aus Zentralen Stammdaten importieren";
			this.ellAntragstellerImportieren.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
			this.ellAntragstellerImportieren.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
			this.ellAntragstellerImportieren.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ellAntragstellerImportieren.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.ellAntragstellerImportieren.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.toolTip1.SetToolTip(this.ellAntragstellerImportieren, "Antragsteller aus Zentralen Stammdaten importieren");
			this.ellAntragstellerImportieren.LinkClicked += new System.EventHandler(this.ellAntragstellerImportieren_LinkClicked);
			// 
			// extendedLabel12
			// 
			this.extendedLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel12.Location = new System.Drawing.Point(0, 254);
			this.extendedLabel12.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel12.Name = "extendedLabel12";
			this.extendedLabel12.Size = new System.Drawing.Size(89, 29);
			this.extendedLabel12.TabIndex = 22;
			this.extendedLabel12.Text = "BZSt-Nummer:";
			this.extendedLabel12.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// txtBZStNr
			// 
			this.txtBZStNr.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtBZStNr, 3);
			this.txtBZStNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "BZStNr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtBZStNr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBZStNr.Location = new System.Drawing.Point(130, 254);
			this.txtBZStNr.Margin = new System.Windows.Forms.Padding(0);
			this.txtBZStNr.Name = "txtBZStNr";
			this.markerProvider1.SetNoteLinkText(this.txtBZStNr, "");
			this.markerProvider1.SetNoteText(this.txtBZStNr, "");
			this.txtBZStNr.Size = new System.Drawing.Size(254, 22);
			this.txtBZStNr.TabIndex = 23;
			this.txtBZStNr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBZStNr_KeyPress);
			// 
			// extendedLabel13
			// 
			this.extendedLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel13.Location = new System.Drawing.Point(425, 254);
			this.extendedLabel13.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel13.Name = "extendedLabel13";
			this.extendedLabel13.Size = new System.Drawing.Size(100, 29);
			this.extendedLabel13.TabIndex = 24;
			this.extendedLabel13.Text = "Benutzerkonto-ID:";
			this.extendedLabel13.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// txtAccountID
			// 
			this.txtAccountID.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.txtAccountID, 2);
			this.txtAccountID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "BZStAccountId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtAccountID.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAccountID.Location = new System.Drawing.Point(555, 254);
			this.txtAccountID.Margin = new System.Windows.Forms.Padding(0);
			this.txtAccountID.Name = "txtAccountID";
			this.markerProvider1.SetNoteLinkText(this.txtAccountID, "");
			this.markerProvider1.SetNoteText(this.txtAccountID, "");
			this.txtAccountID.Size = new System.Drawing.Size(245, 22);
			this.txtAccountID.TabIndex = 25;
			this.txtAccountID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAccountID_KeyPress);
			// 
			// ellHinzufuegen
			// 
			this.ellHinzufuegen.AccessibleName = "Zertifikat hinzufügen/ändern";
			this.ellHinzufuegen.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
			this.ellHinzufuegen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.extendedTableLayoutPanel1.SetColumnSpan(this.ellHinzufuegen, 5);
			this.ellHinzufuegen.HintContent = null;
			this.ellHinzufuegen.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellHinzufuegen.ImageContent")));
			this.ellHinzufuegen.Location = new System.Drawing.Point(0, 333);
			this.ellHinzufuegen.Margin = new System.Windows.Forms.Padding(0);
			this.ellHinzufuegen.Name = "ellHinzufuegen";
			this.ellHinzufuegen.Size = new System.Drawing.Size(365, 23);
			this.ellHinzufuegen.TabIndex = 29;
			this.ellHinzufuegen.TextContent = "Zertifikat hinzufügen/ändern";
			this.ellHinzufuegen.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.ellHinzufuegen.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.ellHinzufuegen.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ellHinzufuegen.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.ellHinzufuegen.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.toolTip1.SetToolTip(this.ellHinzufuegen, "Zertifikat hinzufügen/ändern");
			this.ellHinzufuegen.LinkClicked += new System.EventHandler(this.ellHinzufuegen_LinkClicked);
			// 
			// gridZertifikat
			// 
			this.gridZertifikat.ActiveCell = null;
			this.gridZertifikat.ActiveRow = null;
			this.gridZertifikat.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.AlphaFirst;
			this.gridZertifikat.BodyContextMenuKey = null;
			this.gridZertifikat.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Off;
			this.extendedTableLayoutPanel1.SetColumnSpan(this.gridZertifikat, 10);
			this.gridZertifikat.CommandBarHost = null;
			this.gridZertifikat.DefaultSettings = null;
			this.gridZertifikat.DefaultSettingsContextKey = null;
			this.gridZertifikat.DeferredCalculationsEnabled = false;
			this.gridZertifikat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridZertifikat.GotoSearchStrategy = null;
			this.gridZertifikat.GridSettingsChanged = false;
			this.gridZertifikat.GroupByRowContextMenuKey = null;
			this.gridZertifikat.HeaderContextMenuKey = null;
			this.gridZertifikat.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
			this.gridZertifikat.Key = null;
			this.gridZertifikat.Location = new System.Drawing.Point(0, 366);
			this.gridZertifikat.Margin = new System.Windows.Forms.Padding(0);
			this.gridZertifikat.MultiSelect = true;
			this.gridZertifikat.Name = "gridZertifikat";
			this.gridZertifikat.NoDataPrompt = "Keine Daten vorhanden";
			this.gridZertifikat.OwnerWorkItem = null;
			this.gridZertifikat.PrintTorderelIcon = false;
			this.gridZertifikat.PrintFooter = false;
			this.gridZertifikat.PrintHeader = false;
			this.gridZertifikat.PrintOrientationLandscape = false;
			this.gridZertifikat.ResetColumnCaption = true;
			this.gridZertifikat.SelectedValue = null;
			this.gridZertifikat.ShowNoDataPrompt = false;
			this.gridZertifikat.SimpleSearchProvider = null;
			this.gridZertifikat.Size = new System.Drawing.Size(800, 52);
			this.gridZertifikat.TabIndex = 30;
			this.gridZertifikat.UniversalLayoutGridSettings = null;
			this.gridZertifikat.UniversalLayoutGridSettingsContext = null;
			this.gridZertifikat.UseCalcManager = false;
			this.gridZertifikat.UseDefaultColors = true;
			this.gridZertifikat.ValueMember = null;
			// 
			// extendedLabel14
			// 
			this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel14, 3);
			this.extendedLabel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.extendedLabel14.Location = new System.Drawing.Point(0, 43);
			this.extendedLabel14.Margin = new System.Windows.Forms.Padding(0);
			this.extendedLabel14.Name = "extendedLabel14";
			this.extendedLabel14.Size = new System.Drawing.Size(174, 23);
			this.extendedLabel14.TabIndex = 37;
			this.extendedLabel14.Text = "Status der BOP-Registrierung:";
			this.extendedLabel14.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// ellCallCheckliste
			// 
			this.extendedTableLayoutPanel1.SetColumnSpan(this.ellCallCheckliste, 5);
			this.ellCallCheckliste.HintContent = null;
			this.ellCallCheckliste.Location = new System.Drawing.Point(384, 43);
			this.ellCallCheckliste.Margin = new System.Windows.Forms.Padding(0);
			this.ellCallCheckliste.Name = "ellCallCheckliste";
			this.ellCallCheckliste.Size = new System.Drawing.Size(284, 23);
			this.ellCallCheckliste.TabIndex = 39;
			this.ellCallCheckliste.TextContent = "Status-Checkliste für Registrierungsprozess";
			this.ellCallCheckliste.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
			this.ellCallCheckliste.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
			this.ellCallCheckliste.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ellCallCheckliste.TextContentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.ellCallCheckliste.TextContentHoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.toolTip1.SetToolTip(this.ellCallCheckliste, "Status-Checkliste für Registrierungsprozess");
			this.ellCallCheckliste.UseDefaultImageContent = true;
			this.ellCallCheckliste.LinkClicked += new System.EventHandler(this.ellCallCheckliste_LinkClicked);
			// 
			// txtStatusRegistrierung
			// 
			this.txtStatusRegistrierung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenNurAntragsteller, "RegistrierungsProzessStatusText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtStatusRegistrierung.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.bindingSourceEinstellungenNurAntragsteller, "RegistrierungsProzessStatusFarbe", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtStatusRegistrierung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtStatusRegistrierung.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.txtStatusRegistrierung.Location = new System.Drawing.Point(200, 43);
			this.txtStatusRegistrierung.Margin = new System.Windows.Forms.Padding(0);
			this.txtStatusRegistrierung.Name = "txtStatusRegistrierung";
			this.txtStatusRegistrierung.Size = new System.Drawing.Size(184, 23);
			this.txtStatusRegistrierung.TabIndex = 38;
			this.txtStatusRegistrierung.Text = "unvollständig";
			this.txtStatusRegistrierung.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
			// 
			// markerProvider1
			// 
			this.markerProvider1.LegacyFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
			this.markerProvider1.NoteFieldColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			// 
			// EinstellungenNurAntragstellerView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.extendedTableLayoutPanel1);
			this.Name = "EinstellungenNurAntragstellerView";
			this.Size = new System.Drawing.Size(800, 600);
			this.extendedTableLayoutPanel1.ResumeLayout(false);
			this.extendedTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenNurAntragsteller)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.markerProvider1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
		private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
		private Torderel.Framework.Windows.Controls.ExtendedComboBox cbUstIdCountry;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtSteuernummer;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtEmail;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtOrt;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtHausnummer;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtUstID;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtTelefonnummer;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtPLZ;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtStrasse;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel10;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel9;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel8;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel7;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel6;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel5;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel4;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
		private Torderel.Framework.Windows.Controls.ExtendedGrid gridUnternehmensaktivitatet;
		private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellUnternehmensaktivitaet;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtName;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel11;
		private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboLand;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtDefaultProRataSatz;
		private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbProRata;
		private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellAntragstellerImportieren;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel12;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtBZStNr;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel13;
		private Torderel.Framework.Windows.Controls.ExtendedTextBox txtAccountID;
		private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellHinzufuegen;
		private Torderel.Framework.Windows.Controls.ExtendedGrid gridZertifikat;
		private System.Windows.Forms.BindingSource bindingSourceEinstellungenNurAntragsteller;
		private Torderel.Framework.Windows.Controls.ExtenderProviders.MarkerProvider markerProvider1;
		private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel14;
		private Torderel.Framework.Windows.Controls.ExtendedLabel txtStatusRegistrierung;
		private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellCallCheckliste;
		private System.Windows.Forms.ToolTip toolTip1;
		private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;

	}
}
