using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Presentation;
using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.AuswahlZertifikatView")]
    [ActionContext("View")]
    public partial class AuswahlZertifikatView : UserControl, ISmartPartInfoProvider
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public AuswahlZertifikatView()
		{
			InitializeComponent();
		}

		AuswahlZertifikatController controller;

		ISettingsManager settingsManager;

		#region Event-Behandlung

		#region SmartPart-Events

		[EventPublication("topic://IActionManager/ActivateActionContext")]
		public event EventHandler<ActionContextEventArgs> ActivateActionContext;
		[EventPublication("topic://IActionManager/DeactivateActionContext")]
		public event EventHandler<ActionContextEventArgs> DeactivateActionContext;

		/// <summary>
		/// ActivateActionContext
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// The handler is copied to a local first, so an unsubscribe between the null check and
			// the call cannot cause a null invocation.
			EventHandler<ActionContextEventArgs> handler = ActivateActionContext;
			if (handler != null)
			{
				// Entering the view activates its action context, so the ActionStatus and
				// ActionTarget methods here become reachable.
				handler(this, new ActionContextEventArgs(this));
			}
		}

		/// <summary>
		/// DeactivateActionContext
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			EventHandler<ActionContextEventArgs> handler = DeactivateActionContext;
			if (handler != null)
			{
				// Leaving the view deactivates the context again, so the remove and edit actions
				// stop applying to this grid.
				handler(this, new ActionContextEventArgs(this));
			}
		}
		#endregion

		#region Action-Events

		/// <summary>
		/// Zeigt an ob die Remove-Aktion ausgeführt werden kann
		/// </summary>
		/// <param name="status">CommandStatusQueryResult</param>
		[ActionStatus("Torderel.EUVV.Zertifikat.Remove")]
		public void OnRemoveZertifikatState(CommandStatusQueryResult status)
		{
			try
			{
				// Defaults to not executable, so removing is offered only while at least one row
				// is selected.
				status.Executable = false;
				if (gridAuswahlZertifikate.Selection != null
					&& gridAuswahlZertifikate.Selection.Rows.Count > 0)
					status.Executable = true;
			}
			catch (Exception exc)
			{
				// The exception is only traced, not shown, because status queries can run often.
				// It is then rethrown to the caller.
				EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
				throw;
			}
		}

		/// <summary>
		/// Führt die Remove-Aktion aus
		/// </summary>
		[ActionTarget("Torderel.EUVV.Zertifikat.Remove")]
		public void OnRemoveZertifikat()
		{
			try
			{
				// When deleting is not allowed, nothing happens and no message is shown from here.
				if (controller.IsDeleteAllowed())
				{
					List<int> liZertifikatID = new List<int>();
					foreach (GridRow row in gridAuswahlZertifikate.Selection.Rows)
					{
						// The Ids of all selected rows are collected before the confirmation
						// prompt. A multi-row selection deletes every selected package.
						var value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "Id"));
						int intID = Convert.ToInt32(value);
						liZertifikatID.Add(intID);
					}
					// Nothing is removed or reloaded when the user declines the prompt.
					if (controller.ShowDeleteMessage())
					{
						controller.RemoveZertifikat(liZertifikatID);
						// The current layout is written before the grid is rebound and read back
						// afterwards, so the user's column arrangement survives the reload after
						// deleting.
						WriteGridSettings();
						gridAuswahlZertifikate.DataSource = controller.dsZertifikate;
						ReadGridSettings();
						// Column 0 is hidden again after rebinding, as in OnLoad. Setting
						// DataSource anew shows it otherwise.
						gridAuswahlZertifikate.GetColumn(0, 0).Visible = false;
					}
				}
			}
			catch (Exception exc)
			{
				// The exception is shown to the user and then rethrown, so the action framework
				// still sees the failure.
				EuvvExceptionHandler.TraceAndShowException(exc, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		/// <summary>
		/// Zeigt an, ob Grid-Einstellungen geöffnet werden können
		/// </summary>
		/// <param name="status">CommandStatusQueryResult</param>
		[ActionStatus("Torderel.EUVV.GridEinstellungen.Open")]
		public void OnOpenGridEinstellungenState(CommandStatusQueryResult status)
		{
			// The list settings can always be opened, even when the grid is empty.
			status.Executable = true;
		}

		/// <summary>
		/// Grid-Einstellungen öffnen
		/// </summary>
		[ActionTarget("Torderel.EUVV.GridEinstellungen.Open")]
		public void OnOpenGridEinstellungen()
		{
			try
			{
				gridAuswahlZertifikate.ShowGridSettingsDialog();
			}
			catch (Exception exc)
			{
				EuvvExceptionHandler.TraceAndShowException(exc, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		/// <summary>
		/// Zeigt an, ob der Zertifikat-Wizard aufgerufen werden kann
		/// </summary>
		/// <param name="status">CommandStatusQueryResult</param>
		[ActionStatus("Torderel.EUVV.Zertifikat.Bearbeiten")]
		public void OnBearbeitenZertifikatState(CommandStatusQueryResult status)
		{
			try
			{
				// Defaults to not executable, so editing is offered only while at least one row is
				// selected.
				status.Executable = false;
				if (gridAuswahlZertifikate.Selection != null
					&& gridAuswahlZertifikate.Selection.Rows.Count > 0)
					status.Executable = true;
			}
			catch (Exception exc)
			{
				EuvvExceptionHandler.TraceAndShowException(exc, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		/// <summary>
		/// Den Zertifikat-Wizard aufrufen um es zu bearbeiten
		/// </summary>
		[ActionTarget("Torderel.EUVV.Zertifikat.Bearbeiten")]
		public void OnBearbeitenZertifikat()
		{
			try
			{
				List<int> liZertifikatID = new List<int>();

				foreach (GridRow row in gridAuswahlZertifikate.Selection.Rows)
				{
					var value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "Id"));
					int intID = Convert.ToInt32(value);
					liZertifikatID.Add(intID);
				}

				// Only the first selected Id is passed on. The wizard edits one package at a time,
				// and an empty selection opens nothing.
				if (liZertifikatID.Count > 0)
					FireZertifikatWizardEvent(liZertifikatID[0]);
			}
			catch (Exception exc)
			{
				EuvvExceptionHandler.TraceAndShowException(exc, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		/// <summary>
		/// Das KontextMenü des Zertifikat-Grids wird mit Inhalten gefüllt
		/// </summary>
		private void InitGridZertifikatContextMenu()
		{
			gridAuswahlZertifikate.OwnerWorkItem = controller.WorkItem;
			ICommandBarHost host = gridAuswahlZertifikate.CommandBarHost;
			string gridContextMenuKey = "vvZertifikatContextMenu";
			// The template key is also assigned to BodyContextMenuKey below, so the two strings
			// must stay identical.
			ICommandBarControlTemplate contextMenu = host.AddNewControlTemplate(gridContextMenuKey, gridContextMenuKey, CommandBarControlTemplateStyle.List);
			ICommandBarControlTemplate ctZertifikatRemove = host.AddNewControlTemplate("Torderel.EUVV.Zertifikat.Remove", "Torderel.EUVV.Zertifikat.Remove", CommandBarControlTemplateStyle.Button);
			ICommandBarControlTemplate ctZertifikatBearbeiten = host.AddNewControlTemplate("Torderel.EUVV.Zertifikat.Bearbeiten", "Torderel.EUVV.Zertifikat.Bearbeiten", CommandBarControlTemplateStyle.Button);
			ICommandBarControlTemplate ctGridEinstellungen = host.AddNewControlTemplate("Torderel.EUVV.GridEinstellungen.Open", "Torderel.EUVV.GridEinstellungen.Open", CommandBarControlTemplateStyle.Button);
			ctZertifikatRemove.Text = "Zertifikat löschen";
			ctZertifikatBearbeiten.Text = "Zertifikat bearbeiten";
			ctGridEinstellungen.Text = "Einstellungen Liste...";

			contextMenu.AddControlTemplate(ctZertifikatRemove);
			contextMenu.AddControlTemplate(ctZertifikatBearbeiten);
			contextMenu.AddControlTemplate(ctGridEinstellungen);

			gridAuswahlZertifikate.BodyContextMenuKey = gridContextMenuKey;
		}

		#endregion
		#endregion
		#region Eigenschaften

		/// <summary>
		/// Controller
		/// </summary>
		[Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
		public AuswahlZertifikatController Controller
		{
			get { return controller; }
			set { controller = value; }
		}

		#endregion

		/// <summary>
		/// OnLoad
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// ReadGridSettings and WriteGridSettings need settingsManager, so it must be fetched
			// before either runs.
			settingsManager = controller.WorkItem.Services.Get<ISettingsManager>();

			// DataSource setzen
			bindingSourceAuswahlZertifikat.DataSource = controller;
			// WorkItem setzen
			gridAuswahlZertifikate.OwnerWorkItem = controller.WorkItem;

			//Key setzen
			gridAuswahlZertifikate.Key = "GridAuswahlZertifikate_Zertifikate";

			// Setzen des DefaultSettingsContext, so dass bereits alle individiuellen Einstellungen verfügbar sind
			gridAuswahlZertifikate.DefaultSettingsContextKey = "Torderel";
			// This is set before DataSource is assigned, so the captions from the stored settings
			// are kept rather than reset.
			gridAuswahlZertifikate.ResetColumnCaption = false;

            gridAuswahlZertifikate.DataSource = controller.dsZertifikate;

			// This must follow the DataSource assignment so the loaded layout applies to the bound
			// columns.
			ReadGridSettings();
            // Column 0 is hidden after the settings load, so a stored layout cannot make it
            // visible again.
            gridAuswahlZertifikate.GetColumn(0, 0).Visible = false;

			// Kontextmenü zum Grid hinzufügen
			InitGridZertifikatContextMenu();
        }

        #region ISmartPartInfoProvider Member

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Returns the window settings from the designer, including modality, the size limits
            // of 550x250 to 1024x768, and Schließen as the cancel button.
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            EventHandler handler = RefreshSmartPartInfo;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        #endregion

        #region Workitem-Events

        /// <summary>
        /// Event zum Öffnen des Zertifikat-Wizards
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.ZertifikateZertifikatWizard")]
		public event EventHandler<DataEventArgs<int>> ZertifikatWizardEvent;

		/// <summary>
		/// Event zum Zertifikat-Feld auf der Settingsmaske setzen
		/// </summary>
		[EventPublication("Torderel.Ixrenex.VVpro.Events.Beleg.Einstellungen.ZertifikatSetzen")]
		public event EventHandler<DataEventArgs<structZertifikatWizardMaske>> ZertifikatSetzenEvent;

		/// <summary>
		/// Event, um den Zertifikat-Wizard zu öffnen
		/// </summary>
		/// <param name="IdZertifikat"></param>
		public void FireZertifikatWizardEvent(int IdZertifikat)
		{
			EventHandler<DataEventArgs<int>> handler = ZertifikatWizardEvent;
			if (handler != null)
			{
				DataEventArgs<int> e = new DataEventArgs<int>(IdZertifikat);
				// The sender is the event name rather than this view. Subscribers cannot reach the
				// view through sender.
				handler("ZertifikatWizardEvent", e);
			}
		}

		/// <summary>
		/// Event, um im SettingsView das Zertifikat in das Feld einzusetzen
		/// </summary>
		/// <param name="structZertifikat"></param>
		public void FireZertifikatSetzenEvent(structZertifikatWizardMaske structZertifikat)
		{
			EventHandler<DataEventArgs<structZertifikatWizardMaske>> handler = ZertifikatSetzenEvent;
			if (handler != null)
			{
				DataEventArgs<structZertifikatWizardMaske> e = new DataEventArgs<structZertifikatWizardMaske>(structZertifikat);
				// The sender is a string here, as in FireZertifikatWizardEvent.
				handler("ZertifikatSetzenEvent", e);
			}
		}


		#endregion

		#region EventHandler der Controls

		private void gridAuswahlZertifikate_CheckBoxColumnCellsUpdated(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Wird das Zertifikat über den OK-Button ausgewählt
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			structZertifikatWizardMaske structZertifikatWizardMaske = new structZertifikatWizardMaske();
			// Only the first selected row is used, because of the break below. The dialog itself
			// closes through btnOK's DialogResult.OK, not through Terminate.
			foreach (GridRow row in gridAuswahlZertifikate.Selection.Rows)
			{
				int intID;
				string strPEMDatei;
				string strPPKDatei;
				string strBezeichnung;

				var value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "Id"));
				intID = Convert.ToInt32(value);
				value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "Bezeichnung"));
				// ToString throws on a null cell, so each of these columns must hold a value for
				// the row to be taken over.
				strBezeichnung = value.ToString();
				value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "PEM-Datei"));
				strPEMDatei = value.ToString();
				value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "PPK-Datei"));
				strPPKDatei = value.ToString();

				structZertifikatWizardMaske.ID = intID;
				structZertifikatWizardMaske.PEMDateiname = strPEMDatei;
				structZertifikatWizardMaske.PPKDateiname = strPPKDatei;
				structZertifikatWizardMaske.ZertifikatNameFree = strBezeichnung;

				this.FireZertifikatSetzenEvent(structZertifikatWizardMaske);
				break;
			}
		}

		/// <summary>
		/// Wird die Zeile doppelt angeklickt
		/// </summary>
		private void gridAuswahlZertifikate_DoubleClickSelectedRow(object sender, Torderel.Framework.Windows.Controls.DoubleClickEventArgs e)
		{
			structZertifikatWizardMaske structZertifikatWizardMaske = new structZertifikatWizardMaske();
			foreach (GridRow row in gridAuswahlZertifikate.Selection.Rows)
			{
				int intID;
				string strPEMDatei;
				string strPPKDatei;
				string strBezeichnung;

				var value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "Id"));
				intID = Convert.ToInt32(value);
				value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "Bezeichnung"));
				strBezeichnung = value.ToString();
				value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "PEM-Datei"));
				strPEMDatei = value.ToString();
				value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "PPK-Datei"));
				strPPKDatei = value.ToString();

				structZertifikatWizardMaske.ID = intID;
				structZertifikatWizardMaske.PEMDateiname = strPEMDatei;
				structZertifikatWizardMaske.PPKDateiname = strPPKDatei;
				structZertifikatWizardMaske.ZertifikatNameFree = strBezeichnung;
				this.FireZertifikatSetzenEvent(structZertifikatWizardMaske);

				// Terminating the WorkItem closes the dialog after the certificate has been handed
				// to the settings view. The event must be fired first.
				controller.WorkItem.Terminate();
				break;
			}
		}

		/// <summary>
		/// Saves the layout whenever focus leaves the view, so column changes persist per user even
		/// if the dialog is closed without OK.
		/// </summary>
		private void AuswahlZertifikatView_Leave(object sender, EventArgs e)
		{
			WriteGridSettings();
		}

		/// <summary>
		/// UniversalLayoutGridSettings einlesen
		/// </summary>
		private void ReadGridSettings()
		{
			GridSettings gridSettings = settingsManager.ReadSettings<GridSettings>(gridAuswahlZertifikate.Key);
			// Grid-Settings setzen
			gridAuswahlZertifikate.LoadSettings(gridAuswahlZertifikate, gridSettings);
		}

		/// <summary>
		/// UniversalLayoutGridSettings in Nutzeridentität speichern
		/// </summary>
		private void WriteGridSettings()
		{
			PresentationHelperFunctions.SaveGridSettings(gridAuswahlZertifikate, settingsManager);
		}

		/// <summary>
        /// Löscht das markierte Zertifikat
		/// </summary>
		private void gridAuswahlZertifikate_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				// The Delete key takes the same path as the context menu entry, including the
				// permission check and the confirmation.
				this.OnRemoveZertifikat();
			}
		}

		/// <summary>
		/// Wird das Zertifikat über die Enter-Taste ausgewählt
		/// </summary>
		private void gridAuswahlZertifikate_KeyCodeEnterSelectedRow(object sender, Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs e)
		{
			structZertifikatWizardMaske structZertifikatWizardMaske = new structZertifikatWizardMaske();
			foreach (GridRow row in gridAuswahlZertifikate.Selection.Rows)
			{
				int intID;
				string strPEMDatei;
				string strPPKDatei;
				string strBezeichnung;

				var value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "Id"));
				intID = Convert.ToInt32(value);
				value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "Bezeichnung"));
				strBezeichnung = value.ToString();
				value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "PEM-Datei"));
				strPEMDatei = value.ToString();
				value = row.GetCellValue(gridAuswahlZertifikate.GetColumn(0, "PPK-Datei"));
				strPPKDatei = value.ToString();

				structZertifikatWizardMaske.ID = intID;
				structZertifikatWizardMaske.PEMDateiname = strPEMDatei;
				structZertifikatWizardMaske.PPKDateiname = strPPKDatei;
				structZertifikatWizardMaske.ZertifikatNameFree = strBezeichnung;
				this.FireZertifikatSetzenEvent(structZertifikatWizardMaske);

				// Same order as for a double-click: publish the selection first, then close the
				// dialog.
				controller.WorkItem.Terminate();
				break;
			}
		}

		/// <summary>
		/// Wird der Zertifikat-Wizard über einen Linklabel-Button aufgerufen
		/// </summary>
		private void ellZertifikatErstellen_LinkClicked(object sender, EventArgs e)
		{
			// Id 0 asks the wizard for a new package. Editing passes the Id of an existing one
			// instead.
			this.FireZertifikatWizardEvent(0);
		}
		/// <summary>
		/// Wird der SelectedRow verändert, prüfen ob Daten vorhanden sind
		/// </summary>
		private void gridAuswahlZertifikate_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// OK is only ever enabled here, never disabled again, once a row has been selected.
			if (gridAuswahlZertifikate.Selection.Rows.Count > 0)
				btnOK.Enabled = true;
		}
		#endregion
	}
}
