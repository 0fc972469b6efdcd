using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.EventModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Controls.ExtenderProviders;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Framework.Diagnostics;

namespace Torderel.Ixrenex.VVpro.Presentation
{
	public partial class BelegNeuView : UserControl, ISmartPartInfoProvider, ITrackChangesView
	{
		#region Eventhandler

		private void btnLieferantSpeichernAendern_Click(object sender, EventArgs e)
		{
			// The button text doubles as the mode flag: "ändern" means the fields are locked and
			// this click unlocks them, "speichern" means they are editable and this click saves.
			// Both branches set the text the other branch compares against, so any text change
			// must be made in all places at once.
			if (btnLieferantSpeichernAendern.Text == "&Lieferant ändern")
			{
				//Button soll auf 'Lieferant speichern' gestellt werden
				
				btnLieferantNeu.Enabled=true;
                btnLieferantSpeichernAendern.Text = "&Lieferant speichern";

                // Add other mask controls for saving favorit
				comboCountry.Enabled = true;
                cbFavorit.Enabled = true;

                // Make editable						
                txtBuildingIdentifier.ReadOnly = false;
				txtCity.ReadOnly = false;
				txtName.ReadOnly = false;
				txtPostCode.ReadOnly = false;
				txtStreet.ReadOnly = false;
				txtVATIdentificationNumber.ReadOnly = false;

			}
			else if (btnLieferantSpeichernAendern.Text == "&Lieferant speichern")
			{
                // Nothing is saved, and the fields stay editable, unless at least one address
                // field or the country holds a value; otherwise the click does nothing.
                if (IsSupplierStorable()) 
                {
                    // Save first, then lock the fields, so a failing save leaves the mask in edit
                    // mode with the entered values.
                    controller.SaveLieferant();

                    //Button soll auf 'Lieferant ändern' gestellt werden
                    btnLieferantNeu.Enabled = true;
                    btnLieferantSpeichernAendern.Text = "&Lieferant ändern";

                    //Add other mask controls for saving favorit
                    comboCountry.Enabled = false;
                    cbFavorit.Enabled = false;

                    //Make read-only						
                    txtBuildingIdentifier.ReadOnly = true;
                    txtCity.ReadOnly = true;
                    txtName.ReadOnly = true;
                    txtPostCode.ReadOnly = true;
                    txtStreet.ReadOnly = true;
                    txtVATIdentificationNumber.ReadOnly = true;

                    //Force the controller to update the databindings
                    controller.UpdateDataBindings();

                    //Mark row as favorit
                    ExtendedGrid grid = gridcomboLieferanten.DropDownControl;
                    // Every row with a non-empty "Favorit" cell is shown in bold. Rows already
                    // bold stay bold, so this only adds marks and never removes them.
                    grid.AllowSort = true;
                    foreach(GridRow oGridRow in grid.GetRows())
                    {
                        // The column lookup does not depend on the row and gives the same result
                        // on each pass.
                        GridColumn colFavorit = grid.GetColumn(0, "Favorit");
                        // A null cell text would throw here; the check relies on the grid
                        // returning an object for every cell.
                        if(!string.IsNullOrEmpty(oGridRow.GetCellText(colFavorit).ToString()))
                        {
                            oGridRow.Bold = true;
                        }
                    }
                }
			}
		}

		[EventSubscription("Torderel.Ixrenex.VVpro.Events.UpdateBelege")]
		public void OnUpdateBelege(object sender, EventArgs e)
		{
			// Any failure is traced and shown, then rethrown, so the event publisher still sees
			// the exception.
			try
			{
            	//Save actual selected item
            	int? oldValue = gridcomboLieferanten.SelectedValue as int?;
            	
				controller.UpdateBelege();
				gridcomboLieferanten.DataSource = controller.dsLieferanten;

                // Without a previous selection (null, or a value that is not an int) the combo is
                // left as rebinding set it.
                if (oldValue != null)
                {
	        		//Restore selected item
                    gridcomboLieferanten.SelectedValue = oldValue.Value;	
                }				
			}
			catch (Exception exception)
			{
				EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}
        
        /// <summary>
        /// Superficial checks for allowing storage of supplier
        /// </summary>
        /// <returns>true if supplier can be stored, otherwise false</returns>
        private bool IsSupplierStorable()
        {
            bool toReturn = false;
            string selectedCountry = this.comboCountry.SelectedValue as string;
            // Storable when any one of the six text fields is non-empty or a country is chosen.
            // Example: only a post code entered gives true; all six empty and no country gives
            // false.
            if (!(String.IsNullOrEmpty(this.txtName.Text) && String.IsNullOrEmpty(this.txtBuildingIdentifier.Text) && String.IsNullOrEmpty(this.txtCity.Text) && String.IsNullOrEmpty(this.txtPostCode.Text) && String.IsNullOrEmpty(this.txtStreet.Text) && String.IsNullOrEmpty(this.txtVATIdentificationNumber.Text)) ||
               !String.IsNullOrEmpty(selectedCountry))
            {
                toReturn = true;
            }
            return toReturn;
        }

		private void btnLieferantLoeschen_Click(object sender, EventArgs e)
		{
			controller.DeleteLieferant();
			//Clear Values on mask
			controller.NameFree = "";
			controller.Street = "";
			controller.BuildingIdentifier = "";
			controller.City = "";
			controller.Street = "";
			controller.PostCode = "";
			controller.VATIdentificationNumber = "";
			// An id of -1 marks that no stored supplier is selected any more.
			controller.IdSupplier = -1;
			//Force the controller to update the databindings
			controller.UpdateDataBindings();
		}

        /// <summary>
        /// fdecides wether to disable the saving button
        /// </summary>

        private void UpdateSupplierSaveButtonEnabled()
        {
            //enable the button only if possibly something is to be saved
            if (IsSupplierStorable())
                this.btnLieferantSpeichernAendern.Enabled = true;
            else
            {
                btnLieferantSpeichernAendern.Enabled = false;
            }
        }
		
		private void btnSpeichernSchliessen_Click(object sender, EventArgs e)
		{
		    // On failure the receipt is neither saved nor closed, and bMandatoryOk is set to false
		    // for the controller.
		    if (MandatoryFieldsOk())
		    {
		        controller.SaveVVBeleg(false);
		        controller.Close();
		    }
		    else 
		    {
		        Controller.ShowMandatoryErrorMessage();  
		        controller.bMandatoryOk = false;
		    }                        
		}

        [EventSubscription("Torderel.Ixrenex.VVpro.Events.TabSaveAndClose", ThreadOption.UserInterface)]
        public void OnTabSaveAndClose(object sender, EventArgs e)
        {
            // The tab command reuses the button handler, so both paths run the same mandatory
            // check before saving and closing.
            btnSpeichernSchliessen.PerformClick();
        }

		private void btnSpeichernNeuLeer_Click(object sender, EventArgs e)
		{
            // The check happens before validation, so when the controller cannot open another
            // receipt, the current one is not saved either.
            if (!controller.PossibleToOpen())
                return;

			if(MandatoryFieldsOk())
			{
				ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.SpeichernNeu_LeereMaske");
				controller.SaveVVBeleg(false);
				// The argument false starts the new receipt with an empty mask; the statistics key
				// above records this variant.
				controller.CreateNewBeleg(false);
				Controller.Close();
			}
			else
				Controller.ShowMandatoryErrorMessage();
		}
		
		private void btnSpeichernNeuWerte_Click(object sender, EventArgs e)
		{
            if (!controller.PossibleToOpen())
                return;

			if(MandatoryFieldsOk())
			{
				ActionForProgramStatistics.Execute("Torderel.EUVV.Belege.SpeichernNeu_WerteUebernehmen");
				controller.SaveVVBeleg(false);
				// The argument true carries the values over into the new receipt.
				controller.CreateNewBeleg(true);
				controller.Close();
			}
			else 
				Controller.ShowMandatoryErrorMessage();
		}
		
		private void linkDigiBelegAuswaehlen_LinkClicked(object sender, EventArgs e)
		{
			try
			{
                openFileDialog1.Title       = "Digitalen Beleg auswählen";
				if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
				{					
					// A file attachment does not pass through data binding, so the dirty flag is
					// set by hand to mark the receipt as changed.
					controller.AdditionalChangedDirtyFlag = true;
					controller.AddDigitalerBelegFromFileSystem(openFileDialog1.FileName);
				}
			}
			catch(IOException exception)
			{
                messageService.ShowModal(false, "EVV00123", openFileDialog1.FileName);
				EuvvExceptionHandler.TraceException(exception, "Torderel.Ixrenex.VVpro.TraceCategory");
			}
			catch (Exception exception)
			{
				EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}
		
		/// <summary>
		/// The save button state is recomputed each time focus leaves a supplier field.
		/// </summary>
		private void txtSupplierInputField_Leave(object sender, EventArgs e)
		{            
            UpdateSupplierSaveButtonEnabled();
		}

		#endregion

		#region Events

		[EventPublication("topic://IActionManager/ActivateActionContext")]
		public event EventHandler<ActionContextEventArgs> ActivateActionContext;
		[EventPublication("topic://IActionManager/DeactivateActionContext")]
		public event EventHandler<ActionContextEventArgs> DeactivateActionContext;
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// The handler is copied into a local before the null check, so a subscriber removed in
			// between cannot cause a null call.
			EventHandler<ActionContextEventArgs> tmpActivateActionContext = this.ActivateActionContext;
			if (tmpActivateActionContext != null)
			{
				tmpActivateActionContext(this, new ActionContextEventArgs(this));
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			EventHandler<ActionContextEventArgs> tmpDeactivateActionContext = this.DeactivateActionContext;
			if (tmpDeactivateActionContext != null)
			{
				tmpDeactivateActionContext(this, new ActionContextEventArgs(this));
			}
		}
		#endregion

		#region Actions

        #region Actions für Ixrenex.PresentationKeys.GridKeys.GridDigiBeleg

        /// <summary>
        /// Action Triggers if the  "Öffnen"  should be executable
        /// </summary>
        /// <param name="status">CommandStausQueryResult to set the  "Öffnen" Action on</param>
        [ActionStatus("VVpro.Beleg.Open")]
        public void OnOpenVVBelegeState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;
                // Opening needs a selected row and a receipt that has not been sent; any failure
                // while checking is traced and rethrown.
                if(gridDigiBeleg.Selection != null && gridDigiBeleg.Selection.Rows.Count > 0 && !controller.IsSent)
                    status.Executable = true;
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceException(exception, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Action Triggers if the  "Löschen"  should be executable
        /// </summary>
        /// <param name="status">CommandStausQueryResult to set the  "Löschen" Action on</param>
        [ActionStatus("VVpro.Beleg.Delete")]
        public void OnDeleteVVBelegeState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;			        
                // The same rule as for opening: a selected row and a receipt not yet sent.
                if(gridDigiBeleg.Selection != null && gridDigiBeleg.Selection.Rows.Count > 0 && !controller.IsSent)
                    status.Executable = true;
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceException(exception, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }


        /// <summary>
        /// Action "Öffnen"  Handler
        /// </summary>
        [ActionTarget("VVpro.Beleg.Open")]
        public void OnOpenVVBelege()
        {
            try
            {
                // Nothing happens when no row is selected or its key is empty.
                string kennung = gridDigiBeleg.SelectedValue as string;
                if(!String.IsNullOrEmpty(kennung))
                    ShowDigitalerBeleg();
            }
            catch (Exception exception)
            {
				EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Action "Löschen"  Handler
        /// </summary>
        [ActionTarget("VVpro.Beleg.Delete")]
        public void OnDeleteVVBelege()
        {
            try
            {
                string kennung = gridDigiBeleg.SelectedValue as string;
                // Only the selected row is deleted, by its key; nothing happens when the key is
                // empty.
                if(!String.IsNullOrEmpty(kennung))
                    controller.DeleteDigitalerBeleg(kennung);
            }
            catch (Exception exception)
            {
				EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;                
            }
        }
        #endregion 
        #region Actions für Ixrenex.PresentationKeys.GridKeys.GridLB

       /// <summary>
        /// Action Triggers if the  "Löschen"  should be executable
        /// </summary>
        /// <param name="status">CommandStausQueryResult to set the  "Löschen" Action on</param>
        [ActionStatus("VVpro.Leistungsbeschreibung.Delete")]
        public void OnDeleteLeistungsbeschreibungenState(CommandStatusQueryResult status)
        {
            try
            {
                status.Executable = false;			        
                // Removal needs at least one selected row and a receipt not yet sent.
                if(gridLeistungsbeschreibungen.Selection != null && gridLeistungsbeschreibungen.Selection.Rows.Count > 0 && !controller.IsSent)
                    status.Executable = true;
            }
            catch (Exception exception)
            {
                EuvvExceptionHandler.TraceException(exception, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Action "Löschen"  Handler
        /// </summary>
        [ActionTarget("VVpro.Leistungsbeschreibung.Delete")]
        public void OnDeleteLeistungsbeschreibungen()
        {
            try
            {
                List<string> idList = new List<string>();
                foreach (GridRow oRow in gridLeistungsbeschreibungen.Selection.Rows)
                {
                    // Unlike the digital receipt grid, every selected row is collected, so several
                    // descriptions can be removed at once. The ids are passed as strings.
                    object oId = oRow.GetCellValue(gridLeistungsbeschreibungen.GetColumn(0,"Id"));
                    string sId = oId.ToString();
                    idList.Add(sId);
                }

                controller.RemoveLB(idList);
                // Settings schreiben und Grid neu aufbauen
                WriteGridSettings();
                gridLeistungsbeschreibungen.DataSource = controller.dsLeistungsbeschreibungen;
                ReadGridSettings();

                // verstecke die ID Spalte
                gridLeistungsbeschreibungen.GetColumn(0, 0).Visible = false;
            }
            catch (Exception exception)
            {
				EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;                
            }
        }

        #endregion 
		#region Actions für Ixrenex.PresentationKeys.Grid.ContextMenu.DigitalerBeleg.Einstellungen
		/// <summary>
		/// returns that we want to execute 'Ixrenex.PresentationKeys.Grid.ContextMenu.DigitalerBeleg.Einstellungen'
		/// </summary>
		/// <param name="status">CommandStatusQueryResult for 'Ixrenex.PresentationKeys.Grid.ContextMenu.DigitalerBeleg.Einstellungen'</param>
		[ActionStatus("Ixrenex.PresentationKeys.Grid.ContextMenu.DigitalerBeleg.Einstellungen")]
		public void OnOpenGridEinstellungenDigiBelegState(CommandStatusQueryResult status)
		{
			status.Executable = true;
		}

		/// <summary>
		/// Action Handler OnOpenGridEinstellungenDigiBeleg - Ixrenex.PresentationKeys.Grid.ContextMenu.DigitalerBeleg.Einstellungen
		/// </summary>
		[ActionTarget("Ixrenex.PresentationKeys.Grid.ContextMenu.DigitalerBeleg.Einstellungen")]
		public void OnOpenGridEinstellungenDigiBeleg()
		{
			try
			{
				gridDigiBeleg.ShowGridSettingsDialog();
			}
			catch (Exception exception)
			{
				EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}
		#endregion

		#region Actions für Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen
		/// <summary>
		/// returns that we want to execute 'Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen'
		/// </summary>
		/// <param name="status">CommandStatusQueryResult for 'Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen'</param>
		[ActionStatus("Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen")]
		public void OnOpenGridEinstellungenLBState(CommandStatusQueryResult status)
		{
			status.Executable = true;
		}

		/// <summary>
		/// Action Handler OnOpenGridEinstellungenLB - Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen
		/// </summary>
		[ActionTarget("Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen")]
		public void OnOpenGridEinstellungenLB()
		{
			try
			{
				gridLeistungsbeschreibungen.ShowGridSettingsDialog();
			}
			catch (Exception exception)
			{
				EuvvExceptionHandler.TraceAndShowException(exception, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}
		#endregion

		#endregion

		#region Support Routinen

        /// <summary>
        /// Initialisiert den ContextMenu für GridDigiBeleg
        /// </summary>
        private void InitGridDigiBelegContextMenu()
        {
            gridDigiBeleg.OwnerWorkItem = this.controller.WorkItem;
            ICommandBarHost gridCommandBarHost = gridDigiBeleg.CommandBarHost;
			const string contextMenuName = "vvDigiBelegContextMenu";
			// The action keys given to the templates must match the ActionStatus and ActionTarget
			// names above, or the menu entries are never enabled or run.
			ICommandBarControlTemplate contextMenu = gridCommandBarHost.AddNewControlTemplate(contextMenuName, contextMenuName, CommandBarControlTemplateStyle.ppTop );
            ICommandBarControlTemplate actionDeleteVVBelegeTemplate = gridCommandBarHost.AddNewControlTemplate("VVpro.Beleg.Delete", "VVpro.Beleg.Delete", CommandBarControlTemplateStyle.ppMenuContext );
            ICommandBarControlTemplate actionOpenEinstellungenDigiBelegTemplate = gridCommandBarHost.AddNewControlTemplate("Ixrenex.PresentationKeys.Grid.ContextMenu.DigitalerBeleg.Einstellungen", "Ixrenex.PresentationKeys.Grid.ContextMenu.DigitalerBeleg.Einstellungen", CommandBarControlTemplateStyle.ppMenuContext);
            ICommandBarControlTemplate actionOpenVVBelegeTemplate   = gridCommandBarHost.AddNewControlTemplate("VVpro.Beleg.Open",   "VVpro.Beleg.Open",   CommandBarControlTemplateStyle.ppMenuContext );

            actionOpenVVBelegeTemplate.Text   = "Digitalen Beleg öffnen...";
            actionDeleteVVBelegeTemplate.Text = "Digitalen Beleg löschen";
			actionOpenEinstellungenDigiBelegTemplate.Text = "Einstellungen Liste...";

			
            // Entries appear in the order they are added: open, delete, settings.
            contextMenu.AddControlTemplate(actionOpenVVBelegeTemplate);
            contextMenu.AddControlTemplate(actionDeleteVVBelegeTemplate);
			contextMenu.AddControlTemplate(actionOpenEinstellungenDigiBelegTemplate);
			
            // The grid finds its menu through this key, which must equal the name of the top-level
            // template.
            gridDigiBeleg.BodyContextMenuKey = contextMenuName;
        }

        /// <summary>
        /// Initialisiert den ContextMenu für GridLB
        /// </summary>
        private void InitGridLBContextMenu()
        {
            gridLeistungsbeschreibungen.OwnerWorkItem = this.controller.WorkItem;
            ICommandBarHost gridCommandBarHost = gridLeistungsbeschreibungen.CommandBarHost;
			const string contextMenuName = "vvLeistungsbeschreibungenContextMenu";
			// Same pattern as the digital receipt menu: keys match the action attributes, and the
			// grid points to the menu by its name.
			ICommandBarControlTemplate contextMenu = gridCommandBarHost.AddNewControlTemplate(contextMenuName, contextMenuName, CommandBarControlTemplateStyle.ppTop );
            ICommandBarControlTemplate actionDeleteVVLeistungsbeschreibungTemplate = gridCommandBarHost.AddNewControlTemplate("VVpro.Leistungsbeschreibung.Delete", "VVpro.Leistungsbeschreibung.Delete", CommandBarControlTemplateStyle.ppMenuContext );
			ICommandBarControlTemplate actionOpenEinstellungenLBTemplate = gridCommandBarHost.AddNewControlTemplate("Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen", "Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen", CommandBarControlTemplateStyle.ppMenuContext);			
            actionDeleteVVLeistungsbeschreibungTemplate.Text = "Leistungsbeschreibung(en) entfernen";
			actionOpenEinstellungenLBTemplate.Text = "Einstellungen Liste...";

			
            contextMenu.AddControlTemplate(actionDeleteVVLeistungsbeschreibungTemplate);
			contextMenu.AddControlTemplate(actionOpenEinstellungenLBTemplate);

            gridLeistungsbeschreibungen.BodyContextMenuKey = contextMenuName;
        }

        /// <summary>
        /// Navigiert beim Doppelclick zum Digitalen Beleg
        /// </summary>
		private void gridDigiBeleg_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
		{
            ShowDigitalerBeleg();
		}

		private void ShowDigitalerBeleg()
		{
			string dateityp   = this.controller.BelegMaske.MaskeDigitalerBeleg.Dateityp;
		    // The controller receives only the extension, with a leading dot, built from the file
		    // type of the current digital receipt; e.g. "pdf" becomes ".pdf".
		    controller.OpenDigitalerBeleg("."+dateityp);
		}

        /// <summary>
        /// Navigiert beim Doppelclick zur LB auf der Maske
        /// Es sei denn, der Beleg ist bereits verschickt
        /// </summary>
		private void gridLeistungsbeschreibungen_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
		{
		    if (!controller.IsSent)
		    {
		        controller.AdditionalChangedDirtyFlag = true;
		        // A double click on a sent receipt does nothing. Otherwise the receipt is marked
		        // as changed and the selected description is loaded onto the mask.
		        controller.LoadLeistungsbeschreibung(gridLeistungsbeschreibungen.SelectedValue.ToString());
		    } 
		}

		private void gridDigiBeleg_RowsDeleted(object sender, EventArgs e)
		{
		  //refresh the "no data" message
		  this.gridDigiBeleg.RefreshNoDataPrompt();
		}

		private void gridDigiBeleg_RowAdded(object sender, RowEventArgs e)
		{
  		  //refresh the "no data" message
		  this.gridDigiBeleg.RefreshNoDataPrompt();
		}

		private void gridLeistungsbeschreibungen_RowsDeleted(object sender, EventArgs e)
		{
		  //refresh the "no data" message
		  this.gridLeistungsbeschreibungen.RefreshNoDataPrompt();
		}

		private void gridLeistungsbeschreibungen_RowAdded(object sender, RowEventArgs e)
		{
		  //refresh the "no data" message
		  this.gridLeistungsbeschreibungen.RefreshNoDataPrompt();
		}

		private void gridDigiBeleg_Enter(object sender, EventArgs e)
		{
		    // An empty grid passes focus on, so keyboard users are not left on a grid with nothing
		    // to select.
		    if (gridDigiBeleg.VisibleRowCount == 0)
		        //no data -> focus on the 'no data' link
		        this.linkAddGoodsDescription.Focus();
		}

		private void gridLeistungsbeschreibungen_Enter(object sender, EventArgs e)
		{
			if (gridLeistungsbeschreibungen.VisibleRowCount == 0)
			    //no data -> focus should be on the first field in the window
			    this.gridcomboLieferanten.Focus();
		}

		private void extendedLinkLabel1_LinkClicked(object sender, EventArgs e)
		{
			controller.AddDigitalerBelegFromDDMA();
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ActionForProgramStatistics.Execute("Torderel.EUVV.Hilfe.AufrufErstattungshoehe");
			controller.ShowErstattungsumfangHilfe();
		}

		private void BelegNeuView_Leave(object sender, EventArgs e)
		{
			// Grid layouts are stored each time focus leaves the view, not only on delete.
			WriteGridSettings(); 
		}

		private void ReadGridSettings()
		{
			GridSettings oSettings = settingsManager.ReadSettings<GridSettings>(gridDigiBeleg.Key);
			gridDigiBeleg.LoadSettings(gridDigiBeleg, oSettings);

            oSettings = settingsManager.ReadSettings<GridSettings>(gridLeistungsbeschreibungen.Key);
			gridLeistungsbeschreibungen.LoadSettings(gridLeistungsbeschreibungen, oSettings);
		}
		
        private void WriteGridSettings()
        {
        	PresentationHelperFunctions.SaveGridSettings(gridDigiBeleg, settingsManager);
			PresentationHelperFunctions.SaveGridSettings(gridLeistungsbeschreibungen, settingsManager);
        }

		private void gridDigiBeleg_KeyDown(object sender, KeyEventArgs e)
		{
			// The Delete key obeys the same "not sent" rule as the context menu action.
			if (e.KeyCode == Keys.Delete && !controller.IsSent)
			{
				OnDeleteVVBelege();
			}
		}

		private void gridLeistungsbeschreibungen_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && !controller.IsSent)
			{
				OnDeleteLeistungsbeschreibungen();
			}
		}

		private void gridLeistungsbeschreibungen_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
		{
		    // Unlike the double click, the Enter key does not set the dirty flag before loading.
		    if (!controller.IsSent)
		        controller.LoadLeistungsbeschreibung(gridLeistungsbeschreibungen.SelectedValue.ToString());
		}

		private void gridDigiBeleg_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
		{
			string dateityp = this.controller.BelegMaske.MaskeDigitalerBeleg.Dateityp;
			saveFileDialog1.Title = "Digitalen Beleg speichern und öffnen";
			saveFileDialog1.AddExtension = true;
			saveFileDialog1.DefaultExt = dateityp;
			// The filter shows only files of the receipt's type, e.g. type "pdf" gives
			// "pdf-Datei|*.pdf".
			saveFileDialog1.Filter     = dateityp + "-Datei|*." + dateityp;
			saveFileDialog1.FileName   = "";
            
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				string dateiname  = saveFileDialog1.FileName;

				// FileDialog liefert manchmal zu wenig, weil relative Endung im Filenamen nicht geht
				if (!dateiname.EndsWith("." + dateityp))
					dateiname = dateiname + "." + dateityp;
				
				this.controller.OpenDigitalerBeleg(dateiname);
			}
		}

		private void validationProvider1_BindingValidated(object sender, BindingValidatedEventArgs e)
		{
		}

		private void txtProRataDocument_Validating(object sender, CancelEventArgs e)
		{
			double dblSelRate = 0;
			e.Cancel = false;

			// Text that does not parse as a number passes this check; only parsed values outside
			// 0.01 to 99.99 are rejected. Example: 100 and 0 are refused, 50.5 is kept.
			if (Double.TryParse(txtProRataDocument.Text, out dblSelRate))
			{
				//Check margin
				if (dblSelRate < 0.01  || dblSelRate > 99.99)
				{
					ITorderelManager oTorderelMgr = controller.WorkItem.Services.Get<ITorderelManager>();
					messageService.ShowModal(oTorderelMgr.IRWPlugInModeEnabled, "EVV00072");
					// Cancelling keeps the focus in the field until a valid rate is entered.
					e.Cancel = true;
				}
			}
		}

		private void gridcomboRefundCountry_SelectedRowChanged(object sender, SelectedItemChangedEventArgs e)
		{
		    string oRefundCountry = this.gridcomboRefundCountry.SelectedValue as string;
            // A null selection leaves the controller's refund country unchanged.
            if (oRefundCountry != null)
			    this.controller.RefundCountry = oRefundCountry;
            // Mono's binding source passes no property change of its item on: the prefix box reads the refund country's VAT id prefix itself.
            this.txtUstIdIssuedBy.DataBindings["Text"].ReadValue();
		}
		#endregion

		#region ISmartPartInfoProvider Members

		public string SmartPartKey
		{
		    get
		    {
			    ITrackChangesWorkItem workItem = this.Controller.WorkItem as ITrackChangesWorkItem;
			    // A work item that does not track changes gives an empty key.
			    if (null == workItem)
				    return String.Empty;
			    return workItem.GetSmartPartKey();
		    }
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
