using System;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Ixrenex.VVpro.Data;

namespace Torderel.Ixrenex.VVpro.Presentation
{
	/// <summary>
	/// Ansicht mit den Antragsdaten.
	/// </summary>
	public partial class AntragNeuView : UserControl, ISmartPartInfoProvider, ITrackChangesView
	{
		private void datetimeRefundPeriodEnd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SetCorrecRefundPeriondEnd();
		}

		private void datetimeRefundPeriodStart_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SetCorrecRefundPeriondStart();
		}

		/// <summary>
		/// Sucht die entsprechende Zelle und liefert den Zelltext.
		/// </summary>
		/// <param name="row">aktuelle Zeile</param>
		/// <param name="col">gesuchte Spalte</param>
		/// <returns>Zelltext</returns>
		private string GetCellText(GridRow row, GridColumn col)
		{
			return (String)row.GetCellText(col);
		}

		/// <summary>
		/// Doppelklick lädt den ausgewählten Wirtschaftszweig.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void gridBusinessDescriptions_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
		{
			// Once a claim is sent, its business activity codes can no longer be loaded for
			// editing. The same IsSent check guards Enter and Delete on this grid.
			if (!controller.IsSent)
				controller.LoadNace(gridBusinessDescriptions.SelectedValue.ToString());
		}

		#region Events

		/// <summary>
		/// Eventhandler.
		/// </summary>
		[EventPublication("Torderel.Ixrenex.VVpro.Events.Beleg.Anzeigen")]
		public event EventHandler<DataEventArgs<int>> belegAnzeigenEvent;

		/// <summary>
		/// Event feuern.
		/// </summary>
		/// <param name="idVVBeleg">id des Belegs</param>
		public void FireBelegAnzeigenEvent(int idVVBeleg)
		{
			// The handler is copied to a local first, so a subscriber that unsubscribes between
			// the null check and the call cannot cause a NullReferenceException.
			EventHandler<DataEventArgs<int>> handler = belegAnzeigenEvent;

			if (handler != null)
			{
				DataEventArgs<int> args = new DataEventArgs<int>(idVVBeleg);
				// Subscribers receive a fixed string as the sender instead of this view.
				handler("BelegAnzeigenEvent", args);
			}
		}

		#endregion

		private void gridVVBelege_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
		{
			torderelManager.ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.Bearbeiten_UeberAntrag");
			// The record id is taken from the first column of the first band. Changing the column
			// order breaks this lookup, and Convert.ToInt32 throws when the cell is not an
			// integer.
			String TempID = e.CurrentRow.GetCellValue(gridVVBelege.GetColumn(0, 0)).ToString();
			int iID = Convert.ToInt32(TempID);
			FireBelegAnzeigenEvent(iID);
		}

		/// <summary>
		/// Daten des Antragsstellers: Doppelklick auf die Businesscard bearbeitet den Antragssteller.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void bcApplicant_DoubleClick(object sender, EventArgs e)
		{
			// The applicant can only be edited while the claim has no send date. A date made only
			// of whitespace counts as not sent.
			if (String.IsNullOrWhiteSpace(controller.SentDate))
			{
				IVVproSettingsManager settingsManager =
				controller.WorkItem.Services.Get<IVVproSettingsManager>();

				// the settings take the card from the screen, which so never gets its MouseLeave
				toolTip1.Hide(bcApplicant);
				settingsManager.ShowSettingsManager(settingsStartPage.SkinSite, false, null);
			}
		}

		/// <summary>
		/// Daten des Bevollmächtigten (Steuerberater): Doppelklick auf die Businesscard bearbeitet den Steuerberater.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void bcRepresentative_DoubleClick(object sender, EventArgs e)
		{
			if (String.IsNullOrWhiteSpace(controller.SentDate))
			{
				IVVproSettingsManager settingsManager =
				controller.WorkItem.Services.Get<IVVproSettingsManager>();

				// the settings take the card from the screen, which so never gets its MouseLeave
				toolTip1.Hide(bcRepresentative);
				settingsManager.ShowSettingsManager(settingsStartPage.View_SteuerberaterUebersicht, false, controller.IdRepresentative);
			}
		}

		private void gridVVBelege_RowAdded(object sender, RowEventArgs e)
		{
			gridVVBelege.RefreshNoDataPrompt();
		}

		private void gridVVBelege_RowsDeleted(object sender, EventArgs e)
		{
			gridVVBelege.RefreshNoDataPrompt();
		}

		private void gridBusinessDescriptions_RowAdded(object sender, RowEventArgs e)
		{
			gridBusinessDescriptions.RefreshNoDataPrompt();
		}

		private void gridBusinessDescriptions_RowsDeleted(object sender, EventArgs e)
		{
			gridBusinessDescriptions.RefreshNoDataPrompt();
		}

		/// <summary>
		/// Beim Betreten des leeren Grids der Wirtschaftszweige den Cursor auf die Bankverbindung setzen.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void gridBusinessDescriptions_Enter(object sender, EventArgs e)
		{
			// An empty grid gives focus straight to the bank account combo, so tabbing does not
			// stop on a grid that has nothing to select.
			if (gridBusinessDescriptions.VisibleRowCount == 0)
				gridcomboBankAccounts.Focus();
		}

		private void gridVVBelege_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Eventhandler: die BusinessCards neu laden.
		/// </summary>
		[EventPublication("Torderel.Ixrenex.VVpro.Events.Allgemein.EventUpdateBusinessCards")]
		public event EventHandler updateBusinessCards;

		/// <summary>
		/// Event feuern.
		/// </summary>
		public void FireUpdateBusinessCardsEvent()
		{
			EventHandler handler = updateBusinessCards;
			if (handler != null)
			{
				handler("UpdateBusinessCardsEvent", EventArgs.Empty);
			}
		}

		/// <summary>
		/// Ereignis für das Neuladen der Data-Source für die BusinessCards vom Steuerberater und Antragssteller
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		[EventSubscription("Torderel.Ixrenex.VVpro.Events.Allgemein.EventUpdateBusinessCards")]
		public void OnUpdateBusinessCards(object sender, EventArgs e)
		{
			try
			{
				#region Steuerberater
				// Daten für den Steuerberater anzeigen.
				bcRepresentative.TextArea.DataSource = controller.RepresentativeData;
				#endregion

				#region Antragssteller
				bcApplicant.TextArea.DataSource = controller.ApplicantData;
				#endregion
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				// The exception is shown to the user and then rethrown, so the caller still sees
				// the failure after the message.
				throw;
			}
		}

		/// <summary>
		/// Event fürs Speichern der Einstellungen des Grids.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void AntragNeuView_Leave(object sender, EventArgs e)
		{
			//Grid-Settings speichern
			WriteGridSettings();
		}

		/// <summary>
		/// Liest die Grid-Einstellungen aus.
		/// </summary>
		private void ReadGridSettings()
		{
			//Grid-Einstellungen
			GridSettings gridSettings = settingsManager.ReadSettings<GridSettings>(gridBusinessDescriptions.Key);
			// Each grid loads its settings under its own Key. WriteGridSettings stores them for
			// both grids in the same way.
			gridBusinessDescriptions.LoadSettings(gridBusinessDescriptions, gridSettings);

			//Grid-Einstellungen
			GridSettings gridSettingsBelege = settingsManager.ReadSettings<GridSettings>(gridVVBelege.Key);
			gridVVBelege.LoadSettings(gridVVBelege, gridSettingsBelege);
		}

		/// <summary>
		/// Speichert die Gridsettings.
		/// </summary>
		private void WriteGridSettings()
		{
			PresentationHelperFunctions.SaveGridSettings(gridBusinessDescriptions, settingsManager);
			PresentationHelperFunctions.SaveGridSettings(gridVVBelege, settingsManager);
		}

		/// <summary>
		/// Entf bedeutet hier: den aktuell markierten Eintrag löschen.
		/// </summary>
		/// <param name="sender">auslösendes Ereignis.</param>
		/// <param name="e">Eventargument.</param>
		private void gridBusinessDescriptions_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && !controller.IsSent)
			{
				OnRemoveNace();
			}
		}

		private void gridBusinessDescriptions_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
		{
			if (!controller.IsSent)
				controller.LoadNace(gridBusinessDescriptions.SelectedValue.ToString());
		}

		private void gridVVBelege_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && !controller.IsSent)
			{
				OnDeleteVVBelege();
			}
		}

		/// <summary>
		/// Enter auf einen VVBeleg.
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">args</param>
		private void gridVVBelege_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
		{
			torderelManager.ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.Bearbeiten_UeberAntrag");
			// This duplicates the double-click handler, so Enter and double-click open the same
			// receipt and record the same statistics action.
			String TempID = e.CurrentRow.GetCellValue(gridVVBelege.GetColumn(0, 0)).ToString();
			int iID = Convert.ToInt32(TempID);
			FireBelegAnzeigenEvent(iID);
		}

#region tooltips Steuerberater und Torderel ID
		// Each card's tooltip is shown below the pointer: one under it would take the pointer from the card, whose MouseLeave hides it.
		private void bcApplicant_MouseEnter(object sender, EventArgs e)
		{
			toolTip1.Show(controller.ApplicantData, bcApplicant, bcApplicant.PointToClient(Cursor.Position) + new System.Drawing.Size(0, SystemInformation.CursorSize.Height));
		}

		private void bcApplicant_MouseLeave(object sender, EventArgs e)
		{
			toolTip1.Hide(bcApplicant);
		}

		private void bcRepresentative_MouseEnter(object sender, EventArgs e)
		{
			toolTip1.Show(controller.RepresentativeData, bcRepresentative, bcRepresentative.PointToClient(Cursor.Position) + new System.Drawing.Size(0, SystemInformation.CursorSize.Height));
		}

		private void bcRepresentative_MouseLeave(object sender, EventArgs e)
		{
			toolTip1.Hide(bcRepresentative);
		}
#endregion

		private void btnAuswertungErstellen_Click(object sender, EventArgs e)
		{
			if (MandatoryFieldsOk())
			{
				// Saving runs before the report is built, so the report uses the values currently
				// shown in the form. The save runs through the button's click handler, so it only
				// fires while that button is visible and enabled.
				btnSpeichern.PerformClick();
				string fileName = "";
				// A missing country or period is filled with an empty string, so the proposed file
				// name can shrink to something like "_ _bis_.htm". With all values set it looks
				// like "DE_01.01.2020_bis_30.06.2020.htm", and the date format comes from the
				// current culture.
				string country = Controller.AntragMaske.RefundCountry ?? string.Empty;
				string periodFrom = Controller.AntragMaske.RefundPeriodStart.HasValue
									? Controller.AntragMaske.RefundPeriodStart.Value.ToShortDateString()
									: string.Empty;
				string periodTo = Controller.AntragMaske.RefundPeriodEnd.HasValue
									? Controller.AntragMaske.RefundPeriodEnd.Value.ToShortDateString()
									: string.Empty;
				// Short date strings can contain characters that are not allowed in file names,
				// such as "/" under some cultures.
				saveFileDialog1.FileName = country + "_" + periodFrom + "_bis_" + periodTo + ".htm";
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					fileName = saveFileDialog1.FileName;
					// Only the part after the last dot is checked. "Antrag.htm" and "Antrag.html"
					// are kept as they are, while "Antrag.txt" becomes "Antrag.txt.htm". A name
					// with no dot at all gets ".htm" appended.
					int lp = fileName.LastIndexOf('.');
					if (lp == -1)
					{
						fileName += ".htm";
					}
					else
					{
						if (!fileName.Substring(lp).Contains(".htm"))
							fileName += ".htm";
					}
					Controller.ErzeugeAuswertung(fileName);
				}
			}
			else
				Controller.ShowMandatoryErrorMessage();
		}
		#region Menu Datei
		/// <summary>
		/// Darf Alles kopieren!
		/// </summary>
		/// <param name="status">Abfrage-Ergebnis.</param>
		[ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
		public void OnStateCopyAll(CommandStatusQueryResult status)
		{
			// Copying is always allowed, even when the grid is empty or the claim has been sent.
			status.Executable = true;
		}

		/// <summary>
		/// Darf Auswahl kopieren!
		/// </summary>
		/// <param name="status">Abfrage-Ergebnis.</param>
		[ActionStatus("VVpro.CopySelection")]
		public void OnStateCopySelection(CommandStatusQueryResult status)
		{
			status.Executable = true;
		}

		/// <summary>
		/// Kopiert Alles in die Zwischenablage.
		/// </summary>
		[ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
		public void OnTargetCopyAll()
		{
			try
			{
				IExtendedGridCommonFunctions commonFunctions =
					controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
				commonFunctions.CopyAllEntriesToClipboard(gridVVBelege);
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		/// <summary>
		/// Kopiert Auswahl in die Zwischenablage.
		/// </summary>
		[ActionTarget("VVpro.CopySelection")]
		public void OnTargetCopySelection()
		{
			try
			{
				IExtendedGridCommonFunctions commonFunctions =
					controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
				commonFunctions.CopySelectedEntriesToClipboard(gridVVBelege);
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}
		#endregion

		private void gridcomboBankAccounts_SelectedValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (gridcomboBankAccounts.SelectedValue != null)
				{
					// The as-cast gives null when the selected value is not an int, so a value of
					// another type is treated the same as "no account".
					controller.IdDetailedBankAccount = gridcomboBankAccounts.SelectedValue as int?;
					GridColumn ColInhaber = gridcomboBankAccounts.DropDownControl.GetColumn(0, "Kontoinhaber");
					GridColumn ColWaehrung = gridcomboBankAccounts.DropDownControl.GetColumn(0, "Kontowährung");
					GridColumn ColIBAN = gridcomboBankAccounts.DropDownControl.GetColumn(0, "IBAN");
					// The inner handler only traces the error and rethrows it. The outer handler
					// traces it again and clears the account id, so when the display fails no
					// half-selected account is left in the controller.
					try
					{
						etbKontoinhaber.Text = gridcomboBankAccounts.SelectedRow.GetCellText(ColInhaber) as string;
						etbKontowaehrung.Text = gridcomboBankAccounts.SelectedRow.GetCellText(ColWaehrung) as string;
						etbIBAN.Text = gridcomboBankAccounts.SelectedRow.GetCellText(ColIBAN) as string;
					}
					catch (Exception ex)
					{
						EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
						throw;
					}
				}
				else
				{
					// Clearing the combo resets both the controller's account id and the three
					// display fields, so they never show an account that is no longer selected.
					controller.IdDetailedBankAccount = null;
					etbKontoinhaber.Text = string.Empty;
					etbKontowaehrung.Text = string.Empty;
					etbIBAN.Text = string.Empty;
				}
			}
			catch (Exception ex)
			{
				EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
				controller.IdDetailedBankAccount = null;
				throw;
			}
		}

		private void btnKontoSpeichernAendern_Click(object sender, EventArgs e)
		{
			// Unlike the business-card handlers, this check uses IsNullOrEmpty, so a send date
			// made only of whitespace blocks editing here.
			if (string.IsNullOrEmpty(controller.SentDate))
			{
				IVVproSettingsManager settingsManager =
					controller.WorkItem.Services.Get<IVVproSettingsManager>();

				settingsManager.ShowSettingsManager(settingsStartPage.View_DetailBankAccount,
					false, controller.IdDetailedBankAccount);
			}
		}

		private void btnKontoNeu_Click_1(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(controller.SentDate))
			{
				torderelManager.ActionForProgramStatistics.Execute("Torderel.EUVV.Bankverbindung.Neu_Ueber_SeiteAntrag");
				IVVproSettingsManager settingsManager =
					controller.WorkItem.Services.Get<IVVproSettingsManager>();

				// An id of -1 opens the bank-account page to create a new account instead of
				// editing an existing one.
				settingsManager.ShowSettingsManager(settingsStartPage.View_DetailBankAccount,
					false, -1); // öffnen für Neuanlage
			}
		}

		#region ISmartPartInfoProvider implementation

		/// <summary>
		/// Der Smart-Part wird anhand des WorkItem-ID identifiziert
		/// </summary>
		public string SmartPartKey
		{
			get
			{
				// A work item that does not track changes gets an empty key, so all such views
				// share the same empty key.
				ITrackChangesWorkItem workItem = Controller.WorkItem as ITrackChangesWorkItem;
				if (workItem == null)
					return string.Empty;

				return workItem.GetSmartPartKey();
			}
		}
		#endregion

		/// <summary>
		/// Gibt die verwendeten Ressourcen frei.
		/// </summary>
		/// <param name="disposing">true, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
		protected override void Dispose(bool disposing)
		{
			// The designer components are released only when disposing explicitly, not from a
			// finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
