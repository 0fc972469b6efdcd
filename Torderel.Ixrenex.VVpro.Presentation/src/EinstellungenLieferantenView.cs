/*
 * Shows the supplier list in a grid beside a detail form, and lets the user create, edit, delete,
 * import and copy suppliers. The form's text boxes, country combo and favourite check box are
 * bound through a BindingSource to the injected controller. Selecting rows calls the controller's
 * selectedSupplier, so the bound fields show that supplier. The caption of btnAendernSpeichern,
 * "&Ändern" or "&Übernehmen", records whether the form is locked or in edit mode, and the
 * controller's idNewLieferant, idLieferant, bNewLieferant and LieferantInAenderung carry the edit
 * state into its save and delete methods. Every data-changing action saves the grid layout,
 * rebinds the grid to controller.dsSupplier, restores the layout, hides the first two columns and
 * bolds favourites. OnLoad must run before any other handler, because it fetches the settings
 * manager and sets up the grid, combo, context menu and data elements from controller.WorkItem.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torderel.Ixrenex.VVpro.Business;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Ein UserControl, welches die Einstellungen der EUVV-Central Ansicht zu den Lieferanten darstellt.
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.EinstellungenLieferantenView"), ActionContext("View")]
    public class EinstellungenLieferantenView : UserControl, ISmartPartInfoProvider
    {
        #region Fields
        /// <summary>
        /// Stays null until OnLoad fetches it from the work item's services. ReadGridSettings and
        /// WriteGridSettings dereference it, so both depend on OnLoad having run first.
        /// </summary>
        private ISettingsManager settingsManager;

        /// <summary>
        /// Set through the Controller property by the builder. Every handler reads and writes
        /// supplier state through it, and OnLoad also makes it the data source of the binding
        /// source behind the detail fields.
        /// </summary>
        private EinstellungenController controller;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EinstellungenLieferantenView class.
        /// </summary>
        public EinstellungenLieferantenView()
        {
            // Only the designer controls are built here. The controller is not injected yet, so
            // everything that needs controller.WorkItem waits for OnLoad.
            InitializeComponent();
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// The event broker connects subscribers by the topic string in the attribute. The field
        /// starts as null, and the event is raised from OnEnter.
        /// </summary>
        [EventPublication("topic://IActionManager/ActivateActionContext")]
        public event EventHandler<ActionContextEventArgs> ActivateActionContext = null;

        /// <summary>
        /// Raised from OnLeave with this view as the context, which undoes the activation published
        /// in OnEnter.
        /// </summary>
        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext = null;

        #endregion Events

        #region Command Handling

        /// <summary>
        /// The action manager queries this handler for the Remove action, which the context menu
        /// adds in InitGridLieferantContextMenu. It is routed here only while this view's action
        /// context is active.
        /// </summary>
        [ActionStatus("VVpro.Lieferant.Remove")]
        public void OnRemoveLieferantState(CommandStatusQueryResult status)
        {
            try
            {
                // The remove action is disabled by default and enabled only when at least one row
                // is selected. A null selection leaves it disabled.
                status.Executable = false;
                if (gridLieferanten.Selection != null && gridLieferanten.Selection.Rows.Count > 0)
                    status.Executable = true;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                // The exception is traced, then rethrown, so the action framework still sees the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Runs for the Remove action from the context menu, and it is also called directly by
        /// gridLieferanten_KeyDown on the Delete key.
        /// </summary>
        [ActionTarget("VVpro.Lieferant.Remove")]
        public void OnRemoveLieferant()
        {
            try
            {
                // With no rows selected, the loop adds nothing and linkedSupplierSelected stays
                // false. The confirmation is therefore still asked, and DeleteLieferanten receives
                // an empty list.
                List<string> lieferantIds = new List<string>();

                bool linkedSupplierSelected = false;
                // Rows whose Verknüpft cell is "Ja" are never collected. If even one is selected,
                // nothing is deleted at all and only the cannot-delete message is shown.
                foreach (GridRow row in gridLieferanten.Selection.Rows)
                {
                    // The cell value is converted with ToString and compared with the exact,
                    // case-sensitive text "Ja". Any other text counts as not linked.
                    if (row.GetCellValue(gridLieferanten.GetColumn(0, "Verknüpft"))
                        .ToString() == "Ja")
                    {
                        linkedSupplierSelected = true; continue;
                    }
                    // The Id column is looked up by its caption in band 0, so it does not matter
                    // where the layout has moved it.
                    object Id = row.GetCellValue(gridLieferanten.GetColumn(0, "Id"));
                    // Ids are collected as strings for DeleteLieferanten, whereas selection passes
                    // them on as int.
                    string itemId2 = Id.ToString();
                    lieferantIds.Add(itemId2);
                }

                // For example, with three rows selected and one of them linked, only the
                // cannot-delete message appears and none of the three is removed.
                if (linkedSupplierSelected)
                    controller.ShowCantDeleteLieferantMessage();
                else
                {
                    // Nothing is marked dirty or deleted unless the user confirms. A declined
                    // confirmation leaves grid, fields and button unchanged.
                    if (controller.ShowDeleteLieferantenMessage())
                    {
                        // The supplier settings are marked dirty before the delete itself runs.
                        controller.SetEinstellungenDirty("3");
                        controller.DeleteLieferanten(lieferantIds);
                        // After a delete no supplier is selected any more, so the
                        // Ändern/Übernehmen button is disabled.
                        btnAendernSpeichern.Enabled = false;

                        // The grid layout is written before the data source is replaced and read
                        // back afterwards. Rebinding would otherwise reset column order, widths
                        // and visibility to their defaults.
                        WriteGridSettings();

                        // Assigning controller.dsSupplier again, even when it is the same object,
                        // makes the grid rebuild its rows from the data left after the delete.
                        gridLieferanten.DataSource = controller.dsSupplier;
                        ReadGridSettings();

                        // The first two columns are hidden after ReadGridSettings has run, so a
                        // stored layout cannot make them visible again.
                        gridLieferanten.GetColumn(0, 0).Visible = false;
                        gridLieferanten.GetColumn(0, 1).Visible = false;

                        // Rebinding drops row formatting, so the bold style for favourites is
                        // reapplied. Any non-empty Favorit cell text counts as a favourite.
                        foreach (GridRow row in gridLieferanten.GetRows())
                        {
                            GridColumn col = gridLieferanten.GetColumn(0, "Favorit");
                            string cellText = row.GetCellText(col).ToString();
                            if (!String.IsNullOrEmpty(cellText))
                            {
                                row.Bold = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is traced and also shown to the user under the given caption
                // before it is rethrown.
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }


        /// <summary>
        /// The grid settings dialog can always be opened, whatever the selection or the edit state.
        /// </summary>
        [ActionStatus("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungenState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        [ActionTarget("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungen()
        {
            try
            {
                // The dialog changes the grid's layout in place. That layout is persisted the next
                // time WriteGridSettings runs, at the latest when focus leaves the view.
                gridLieferanten.ShowGridSettingsDialog();
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #endregion Command Handling

        #region Methodes

        /// <summary>
        /// Attaches the shared context menu to the grid with the Remove action followed by the
        /// standard grid entries.
        /// </summary>
        private  void InitGridLieferantContextMenu()
        {
            //Kontextmenü einfügen
            IContextMenuBuilder contextMenuBuilder = controller.WorkItem.Services.Get<IContextMenuBuilder>();
            // Attaching must happen before menu items are added, because the items belong to the
            // attached grid.
            contextMenuBuilder.AttachToGrid(this.gridLieferanten, controller.WorkItem);
            // The action id ties this menu item to OnRemoveLieferantState and OnRemoveLieferant
            // above.
            contextMenuBuilder.AddMenuItem("VVpro.Lieferant.Remove", false);
            // The standard entries are appended after Remove, so Remove stays the first custom
            // item in the menu.
            contextMenuBuilder.AddDefaultGridMenuEntries();
        }
        #endregion Methodes

        #region Properties
        /// <summary>
        /// The builder injects the controller. If none is registered, a new one is created.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public EinstellungenController Controller
        {
            // OnLoad and every handler dereference controller, so the builder must have assigned
            // it before the control loads.
            set { controller = value; }
            get { return controller; }
        }

        #endregion Properties

        #region Methodes

        /// <summary>
        /// Links each text box to a data element of the project inventory by id, which requires
        /// controller.WorkItem to be set.
        /// </summary>
        private void SetDataElementsToFields( )
        {
            // Each text box gets the same three settings: the owning work item, the project
            // inventory key and a fixed data element id. The ids are passed on as they stand.
            this.txtName.OwnerWorkItem = this.controller.WorkItem;
            this.txtName.DEProjectInventoryKey = @"Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtName.DataElementId = 27;

            this.txtUstID.OwnerWorkItem = this.controller.WorkItem;
            this.txtUstID.DEProjectInventoryKey = @"Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtUstID.DataElementId = 10018;

            this.txtStrasse.OwnerWorkItem = this.controller.WorkItem;
            this.txtStrasse.DEProjectInventoryKey = @"Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtStrasse.DataElementId = 11;

            this.txtHausnummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtHausnummer.DEProjectInventoryKey = @"Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtHausnummer.DataElementId = 10014;

            this.txtPLZ.OwnerWorkItem = this.controller.WorkItem;
            this.txtPLZ.DEProjectInventoryKey = @"Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtPLZ.DataElementId = 24;

            this.txtOrt.OwnerWorkItem = this.controller.WorkItem;
            this.txtOrt.DEProjectInventoryKey = @"Torderel.Ixrenex.VVpro.ProjectInventory";
            this.txtOrt.DataElementId = 11;
        }


        #endregion Methodes

        #region Event Handling

        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the Load event before the view wires its data.
            base.OnLoad(e);

            // The import link is shown only when the manager reports IRW services. Otherwise the
            // import path cannot be reached from this view.
            this.ellLieferantIRW.Visible = this.controller.WorkItem.Services.Get<ITorderelManager>().HasIrwLeistungen();

            // The binding source is pointed at the live controller here. The designer only sets
            // the type, so the text box bindings have no data until this line runs.
            this.bindingSourceEinstellungenLieferanten.DataSource = controller;
            
            // The grid receives the work item before its key and settings are set up.
            gridLieferanten.OwnerWorkItem = this.controller.WorkItem;

            // Key and DefaultSettingsContextKey must be set before ReadGridSettings, because the
            // stored layout is looked up by Key.
            gridLieferanten.Key = @"GridEinstellungenLieferanten_Lieferanten";
            gridLieferanten.DefaultSettingsContextKey = @"Torderel";
            // Keeps the column captions as the data source provides them instead of letting the
            // grid reset them.
            gridLieferanten.ResetColumnCaption = false;

            // The grid is bound before ReadGridSettings, so the columns the stored layout refers
            // to exist when it is applied.
            gridLieferanten.DataSource = controller.dsSupplier;
            // settingsManager has to be assigned before the first ReadGridSettings and before any
            // WriteGridSettings, since both use it.
            settingsManager = this.controller.WorkItem.Services.Get<ISettingsManager>();
            ReadGridSettings();

            // Columns 0 and 1 of band 0 are hidden by index, not by name, after the stored layout
            // has been applied.
            gridLieferanten.GetColumn(0, 0).Visible = false;
            gridLieferanten.GetColumn(0, 1).Visible = false;

            // This is the first application of the favourite highlighting. Each later rebind
            // repeats the same loop.
            foreach (GridRow row in gridLieferanten.GetRows())
            {
                GridColumn col = gridLieferanten.GetColumn(0, "Favorit");
                string cellText = row.GetCellText(col).ToString();
                if (!String.IsNullOrEmpty(cellText))
                {
                    row.Bold = true;
                }
            }

            // Kürzel is the value bound to LieferantCountry and Land is the text the user sees.
            // The Kürzel column is hidden in the drop-down.
            this.gridcomboLand.ValueMember = "Kürzel";
            this.gridcomboLand.DisplayMember = "Land";
            this.gridcomboLand.ColumnHeadersVisible = false;
            // DataSource is assigned after ValueMember and DisplayMember, so the combo has both
            // member names when it fills.
            this.gridcomboLand.DataSource = controller.dsSupplierCountrys;
            // This runs after DataSource is assigned, so the Kürzel column it looks up is present
            // in the drop-down grid.
            this.gridcomboLand.DropDownControl.GetColumn(0, "Kürzel").Visible = false;
            // The combo, filled only now, shows the country of the supplier the grid chose when it was bound.
            this.gridcomboLand.DataBindings["SelectedValue"].ReadValue();

            // The context menu and data elements need controller.WorkItem, so they are set up in
            // OnLoad rather than in the constructor.
            InitGridLieferantContextMenu();
            this.SetDataElementsToFields();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Publishing the activate topic on enter makes the action manager route this view's
            // ActionStatus and ActionTarget handlers, such as Remove and Copy, to this instance.
            // The handler is copied into a local before the null check so it cannot become null
            // between check and call.
            EventHandler<ActionContextEventArgs> handler = this.ActivateActionContext;
            if (handler != null)
            {
                handler(this, new ActionContextEventArgs(this));
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            
            // Deactivates the action context when focus leaves the view. The grid layout is saved
            // on every leave as well, so it is kept between sessions.
            EventHandler<ActionContextEventArgs> handler = this.DeactivateActionContext;

            if (handler != null)
            {
                handler(this, new ActionContextEventArgs(this));
            }

            // The layout is written after the action context has been deactivated. Any column
            // changes made while the view had focus are stored under the grid's Key.
            this.WriteGridSettings();
        }

        #region ISmartPartInfoProvider
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // The window title and size come from windowSmartPartInfo1, which InitializeComponent
            // adds to infoProvider.
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        /// <summary>
        /// Part of ISmartPartInfoProvider. The view raises it only through
        /// FireRefreshSmartPartInfo.
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;

        /// <summary>
        /// The event is raised only when at least one handler is subscribed.
        /// </summary>
        private void FireRefreshSmartPartInfo()
        {
            if (this.RefreshSmartPartInfo != null)
                this.RefreshSmartPartInfo(this, EventArgs.Empty);
        }
        #endregion ISmartPartInfoProvider

        /// <summary>
        /// The handler is wired in the designer and has no body.
        /// </summary>
        private void bindingSourceEinstellungenLieferanten_CurrentItemChanged(object sender, EventArgs e)
        {
        }

        #endregion Event Handling

        /// <summary>
        /// Shows the selected supplier in the detail fields and locks them. When an edit is
        /// pending, the user is first asked whether to discard it.
        /// </summary>
        private void gridLieferanten_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While an edit is pending (caption "&Übernehmen"), changing the selection first asks
            // whether to discard the changes. If the user declines, the selection is cleared, so
            // the edited record stays the only context.
            if (this.btnAendernSpeichern.Text == "&Übernehmen" && this.gridLieferanten.Selection.Rows.Count > 0)
            {
                // True means the user agrees to drop the pending edit. The selected rows are then
                // loaded exactly as in the else branch below.
                if (controller.ShowSomethingChangedMessage())
                {
                    // Counts the selected rows. For example, with two rows selected,
                    // selectedSupplier runs twice, the fields are locked twice, and count ends at
                    // 2, so the fields are then blanked.
                    int count = 0;
                    // Walks all rows and tests Selected rather than reading Selection.Rows, so the
                    // rows are visited in grid order.
                    foreach (GridRow row in this.gridLieferanten.GetRows())
                    {
                        if (row.Selected)
                        {
                            count++;
                            object Id = row.GetCellValue(gridLieferanten.GetColumn(0, "Id"));
                            // Unlike OnRemoveLieferant, which passes ids on as strings, selection
                            // converts the Id cell to int for selectedSupplier.
                            int itemId2 = Convert.ToInt32(Id);
                            // Each selected row is passed to the controller in turn. With a single
                            // selection this loads that supplier into the bound fields.
                            controller.selectedSupplier(itemId2);

                            this.txtHausnummer.ReadOnly = true;
                            this.txtName.ReadOnly = true;
                            this.txtOrt.ReadOnly = true;
                            this.txtPLZ.ReadOnly = true;
                            this.txtStrasse.ReadOnly = true;
                            this.txtUstID.ReadOnly = true;
                            this.cbFavorit.Enabled = false;
                            this.gridcomboLand.Enabled = false;
                            // Resetting the caption ends the edit state without calling
                            // SaveLieferant, so the pending changes are not saved.
                            this.btnAendernSpeichern.Text = "&Ändern";
                            this.btnAendernSpeichern.Enabled = true;
                        }
                    }
                    // With more than one row selected, the fields show no single supplier. They
                    // are emptied and the button is disabled, so no edit can start on a mixed
                    // selection.
                    if (count > 1)
                    {
                        // The text boxes use OnPropertyChanged bindings, so clearing them here
                        // also pushes empty values into the controller's bound Lieferant
                        // properties.
                        this.txtHausnummer.Text = "";
                        this.txtName.Text = "";
                        this.txtOrt.Text = "";
                        this.txtPLZ.Text = "";
                        this.txtStrasse.Text = "";
                        this.txtUstID.Text = "";
                        this.cbFavorit.Checked = false;
                        this.gridcomboLand.SelectedValue = null;
                        this.btnAendernSpeichern.Enabled = false;
                    }
                }
                else
                {
                    // If clearing raises SelectionChanged again, the empty selection fails the
                    // Count > 0 test. The else branch then finds no selected rows and changes
                    // nothing.
                    this.gridLieferanten.ClearSelection();
                }
            }
            else
            {
                // Runs when no edit is pending or the selection is empty. With zero selected rows
                // nothing is touched, and the fields keep showing the last supplier.
                int count = 0;
                foreach (GridRow row in this.gridLieferanten.GetRows())
                {
                    if (row.Selected)
                    {
                        count++;
                        object Id = row.GetCellValue(gridLieferanten.GetColumn(0, "Id"));
                        int itemId2 = Convert.ToInt32(Id);
                        controller.selectedSupplier(itemId2);

                        this.txtHausnummer.ReadOnly = true;
                        this.txtName.ReadOnly = true;
                        this.txtOrt.ReadOnly = true;
                        this.txtPLZ.ReadOnly = true;
                        this.txtStrasse.ReadOnly = true;
                        this.txtUstID.ReadOnly = true;
                        this.cbFavorit.Enabled = false;
                        this.gridcomboLand.Enabled = false;
                        this.btnAendernSpeichern.Text = "&Ändern";
                        this.btnAendernSpeichern.Enabled = true;
                    }
                }
                // With more than one row selected, the fields are blanked and the button is
                // disabled, as in the branch above.
                if (count > 1)
                {
                    this.txtHausnummer.Text = "";
                    this.txtName.Text = "";
                    this.txtOrt.Text = "";
                    this.txtPLZ.Text = "";
                    this.txtStrasse.Text = "";
                    this.txtUstID.Text = "";
                    this.cbFavorit.Checked = false;
                    this.gridcomboLand.SelectedValue = null;
                    this.btnAendernSpeichern.Enabled = false;
                }
            }
        }

        private void btnAendernSpeichern_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the edit state. "&Ändern" means the fields are
            // read-only and a click starts editing. "&Übernehmen" means a click saves. Every
            // caption comparison depends on this exact text, including the ampersand.
            if (this.btnAendernSpeichern.Text == "&Ändern")
            {
                // Only the first locked row in the selection matters. After its message the method
                // returns, whatever the answer, so a locked selection never falls through to plain
                // editing.
                foreach (GridRow row in this.gridLieferanten.Selection.Rows)
                {
                    // Only the Locked column is checked here. The exact text "Ja" marks a locked
                    // supplier, and any other value allows editing in place.
                    if (row.GetCellValue(this.gridLieferanten.GetColumn(0, "Locked")).ToString() == "Ja")
                    {
                        // If the user declines, none of the changes below happen, and the return
                        // at the end of this block still exits. The form stays locked.
                        if (controller.ShowCantChangeLieferantMessage())
                        {
                            controller.SetEinstellungenDirty("3");

                            this.txtHausnummer.ReadOnly = false;
                            this.txtName.ReadOnly = false;
                            this.txtOrt.ReadOnly = false;
                            this.txtPLZ.ReadOnly = false;
                            this.txtStrasse.ReadOnly = false;
                            this.txtUstID.ReadOnly = false;
                            this.cbFavorit.Enabled = true;
                            this.gridcomboLand.Enabled = true;
                            this.btnAendernSpeichern.Text = "&Übernehmen";
                            this.btnAendernSpeichern.Enabled = true;

                            // A locked supplier is not edited in place: confirming the message
                            // turns the edit into a new supplier. idNewLieferant is decremented
                            // before it is assigned, so each new record gets the next free
                            // negative temporary id. For example, 0 becomes -1 and then -2, and
                            // these never collide with the positive ids of stored suppliers.
                            controller.idLieferant = --controller.idNewLieferant;
                            controller.bNewLieferant = true;

                            // The same layout-preserving rebind as after a delete, so the grid
                            // reflects the controller's state for the new record.
                            WriteGridSettings();

                            gridLieferanten.DataSource = controller.dsSupplier;
                            ReadGridSettings();

                            gridLieferanten.GetColumn(0, 0).Visible = false;
                            gridLieferanten.GetColumn(0, 1).Visible = false;

                            foreach (GridRow zeile in gridLieferanten.GetRows())
                            {
                                GridColumn col = gridLieferanten.GetColumn(0, "Favorit");
                                string cellText = zeile.GetCellText(col).ToString();
                                if (!String.IsNullOrEmpty(cellText))
                                {
                                    zeile.Bold = true;
                                }
                            }
                        }
                        return;
                    }
                }
                // Marks the supplier settings as dirty so that the edit is recognised as a pending
                // change.
                controller.SetEinstellungenDirty("3");

                this.txtHausnummer.ReadOnly = false;
                this.txtName.ReadOnly = false;
                this.txtOrt.ReadOnly = false;
                this.txtPLZ.ReadOnly = false;
                this.txtStrasse.ReadOnly = false;
                this.txtUstID.ReadOnly = false;
                this.cbFavorit.Enabled = true;
                // The unlocked supplier's fields become editable in place. The button's Enabled
                // state is left as the selection set it.
                this.gridcomboLand.Enabled = true;

                // Editing an existing, unlocked supplier: bNewLieferant is false, so the save
                // updates the current record.
                controller.bNewLieferant = false;

                this.btnAendernSpeichern.Text = "&Übernehmen";
                // LieferantInAenderung tells the controller that an existing supplier is being
                // edited. It is reset when the edit is saved.
                controller.LieferantInAenderung = true;
            }
            else
            {
                // The dirty mark is set again when saving, so a save is recorded as a change even
                // if the edit itself was not.
                controller.SetEinstellungenDirty("3");
                // The supplier is saved first. The fields are then locked again and the grid is
                // rebound so it shows the saved values.
                controller.SaveLieferant();

                this.txtHausnummer.ReadOnly = true;
                this.txtName.ReadOnly = true;
                this.txtOrt.ReadOnly = true;
                this.txtPLZ.ReadOnly = true;
                this.txtStrasse.ReadOnly = true;
                this.txtUstID.ReadOnly = true;
                this.cbFavorit.Enabled = false;
                this.gridcomboLand.Enabled = false;


                // Restoring the "&Ändern" caption returns the form to its locked state, so the
                // next click starts a new edit.
                this.btnAendernSpeichern.Text = "&Ändern";
                controller.LieferantInAenderung = false;

                
                WriteGridSettings();

                gridLieferanten.DataSource = controller.dsSupplier;
                ReadGridSettings();

                gridLieferanten.GetColumn(0, 0).Visible = false;
                gridLieferanten.GetColumn(0, 1).Visible = false;

                foreach (GridRow row in gridLieferanten.GetRows())
                {
                    GridColumn col = gridLieferanten.GetColumn(0, "Favorit");
                    string cellText = row.GetCellText(col).ToString();
                    if (!String.IsNullOrEmpty(cellText))
                    {
                        row.Bold = true;
                    }
                }
            }
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            // The button is enabled only when a name has been entered. The check runs when the
            // name field loses focus.
            if (!String.IsNullOrEmpty(txtName.Text))
                this.btnAendernSpeichern.Enabled = true;
            else
                this.btnAendernSpeichern.Enabled = false;
        }

        private void ellLieferantIRW_LinkClicked(object sender, EventArgs e)
        {
            // This only sets the state flag that requests the import. The grid is then rebound
            // with the layout preserved and favourites highlighted, as elsewhere.
            controller.State["Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.RunImportLieferantIRW"] = true;

            // The grid is rebound right after the state flag is set, so it shows
            // controller.dsSupplier as the controller holds it at that moment.
            WriteGridSettings();

            gridLieferanten.DataSource = controller.dsSupplier;
            ReadGridSettings();

            gridLieferanten.GetColumn(0, 0).Visible = false;
            gridLieferanten.GetColumn(0, 1).Visible = false;

            foreach (GridRow row in gridLieferanten.GetRows())
            {
                GridColumn col = gridLieferanten.GetColumn(0, "Favorit");
                string cellText = row.GetCellText(col).ToString();
                if (!String.IsNullOrEmpty(cellText))
                {
                    row.Bold = true;
                }
            }

        }

        /// <summary>
        /// Loads the layout stored under the grid's Key and applies it to the current columns.
        /// </summary>
        private void ReadGridSettings()
        {
            // The stored layout is looked up by the grid's Key, which OnLoad sets. ReadSettings
            // needs settingsManager, which is assigned in OnLoad.
            GridSettings gridSettings = settingsManager.ReadSettings<GridSettings>(this.gridLieferanten.Key);
            // The grid is passed both as the target and as the instance the settings are loaded
            // on.
            gridLieferanten.LoadSettings(this.gridLieferanten, gridSettings);

        }

        /// <summary>
        /// Saves the current layout through the shared helper. It runs before every rebind and on
        /// every leave, so the following ReadGridSettings restores what the user last had.
        /// </summary>
        private void WriteGridSettings()
        {
            PresentationHelperFunctions.SaveGridSettings(this.gridLieferanten, this.settingsManager);
        }

        /// <summary>
        /// Only the Delete key is handled. Other keys pass through to the grid unchanged.
        /// </summary>
        private void gridLieferanten_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key runs the same removal as the context menu, including the
            // linked-supplier check and the confirmation.
            if (e.KeyCode == Keys.Delete)
                OnRemoveLieferant();
        }

        /// <summary>
        /// Prepares the form for a new supplier: the fields are unlocked and emptied, and the
        /// record gets a temporary negative id.
        /// </summary>
        private void ellNeuerLieferant_LinkClicked(object sender, EventArgs e)
        {

            // The country combo and favourite check box become editable, but their values are not
            // reset here.
            this.txtHausnummer.ReadOnly = false;
            this.txtName.ReadOnly = false;
            this.txtOrt.ReadOnly = false;
            this.txtPLZ.ReadOnly = false;
            this.txtStrasse.ReadOnly = false;
            this.txtUstID.ReadOnly = false;
            this.cbFavorit.Enabled = true;
            this.gridcomboLand.Enabled = true;

            // Clearing these bound text boxes also writes empty values into the controller's bound
            // properties through the OnPropertyChanged bindings.
            this.txtHausnummer.Text = "";
            this.txtName.Text = "";
            this.txtOrt.Text = "";
            this.txtPLZ.Text = "";
            this.txtStrasse.Text = "";
            this.txtUstID.Text = "";
   
            // The button stays disabled until a name has been entered (see txtName_Leave).
            this.btnAendernSpeichern.Text = "&Übernehmen";
            this.btnAendernSpeichern.Enabled = false;

            // A new supplier takes a temporary negative id, with the counter decremented first
            // (for example -1, then -2 on the next click). bNewLieferant tells the controller to
            // insert rather than update.
            controller.idLieferant = --controller.idNewLieferant;
            controller.bNewLieferant = true;
            

            // The grid is rebound after the new id has been assigned, with the layout saved before
            // and restored after.
            WriteGridSettings();

            gridLieferanten.DataSource = controller.dsSupplier;
            ReadGridSettings();

            gridLieferanten.GetColumn(0, 0).Visible = false;
            gridLieferanten.GetColumn(0, 1).Visible = false;

            foreach (GridRow row in gridLieferanten.GetRows())
            {
                GridColumn col = gridLieferanten.GetColumn(0, "Favorit");
                string cellText = row.GetCellText(col).ToString();
                if (!String.IsNullOrEmpty(cellText))
                {
                    row.Bold = true;
                }
            }

            // Focus goes to the name field, so that leaving it triggers the check that enables the
            // button.
            this.txtName.Focus();
        }

        /// <summary>
        /// A double-click on a row starts editing, following the same rules as the Ändern button.
        /// </summary>
        private void gridLieferanten_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {
            // Unlike the button, this handler does not check the caption, so a double-click starts
            // editing even while another edit is pending.
            foreach (GridRow row in this.gridLieferanten.Selection.Rows)
            {
                if (row.GetCellValue(this.gridLieferanten.GetColumn(0, "Locked")).ToString() == "Ja")
                {
                    if (controller.ShowCantChangeLieferantMessage())
                    {
                        controller.SetEinstellungenDirty("3");
                        this.txtHausnummer.ReadOnly = false;
                        this.txtName.ReadOnly = false;
                        this.txtOrt.ReadOnly = false;
                        this.txtPLZ.ReadOnly = false;
                        this.txtStrasse.ReadOnly = false;
                        this.txtUstID.ReadOnly = false;
                        this.cbFavorit.Enabled = true;
                        this.gridcomboLand.Enabled = true;
                        this.btnAendernSpeichern.Text = "&Übernehmen";
                        this.btnAendernSpeichern.Enabled = true;

                        // This is the same locked-supplier path as the Ändern button. A confirmed
                        // change becomes a new supplier with the next negative temporary id
                        // instead of overwriting the locked one.
                        controller.idLieferant = --controller.idNewLieferant;
                        controller.bNewLieferant = true;

                        WriteGridSettings();

                        gridLieferanten.DataSource = controller.dsSupplier;
                        ReadGridSettings();

                        gridLieferanten.GetColumn(0, 0).Visible = false;
                        gridLieferanten.GetColumn(0, 1).Visible = false;

                        foreach (GridRow zeile in gridLieferanten.GetRows())
                        {
                            GridColumn col = gridLieferanten.GetColumn(0, "Favorit");
                            string cellText = zeile.GetCellText(col).ToString();
                            if (!String.IsNullOrEmpty(cellText))
                            {
                                zeile.Bold = true;
                            }
                        }
                    }
                    
                    // Whatever the answer to the message, the handler exits after the first locked
                    // row, so the unlocked path below never runs for a locked selection.
                    return;
                }
            }
            // This path is reached only when no selected row is locked, and it mirrors the
            // unlocked branch of btnAendernSpeichern_Click.
            controller.SetEinstellungenDirty("3");
            this.txtHausnummer.ReadOnly = false;
            this.txtName.ReadOnly = false;
            this.txtOrt.ReadOnly = false;
            this.txtPLZ.ReadOnly = false;
            this.txtStrasse.ReadOnly = false;
            this.txtUstID.ReadOnly = false;
            this.cbFavorit.Enabled = true;
            this.gridcomboLand.Enabled = true;

            // Editing an existing supplier: the save will update it rather than insert a new one.
            controller.bNewLieferant = false;

            this.btnAendernSpeichern.Text = "&Übernehmen";
            controller.LieferantInAenderung = true;
        }

        /// <summary>
        /// Pressing Enter on a row starts editing, following the same rules as the Ändern button.
        /// </summary>
        private void gridLieferanten_KeyCodeEnterSelectedRow(object sender, KeyCodeEnterEventArgs e)
        {
            // The loop stops at the first locked row among the selected rows, as in the
            // double-click handler.
            foreach (GridRow row in this.gridLieferanten.Selection.Rows)
            {
                if (row.GetCellValue(this.gridLieferanten.GetColumn(0, "Locked")).ToString() == "Ja")
                {
                    if (controller.ShowCantChangeLieferantMessage())
                    {
                        controller.SetEinstellungenDirty("3");
                        this.txtHausnummer.ReadOnly = false;
                        this.txtName.ReadOnly = false;
                        this.txtOrt.ReadOnly = false;
                        this.txtPLZ.ReadOnly = false;
                        this.txtStrasse.ReadOnly = false;
                        this.txtUstID.ReadOnly = false;
                        this.cbFavorit.Enabled = true;
                        this.gridcomboLand.Enabled = true;
                        this.btnAendernSpeichern.Text = "&Übernehmen";
                        this.btnAendernSpeichern.Enabled = true;

                        // This is the same locked-supplier path as the Ändern button. A confirmed
                        // change becomes a new supplier with the next negative temporary id
                        // instead of overwriting the locked one.
                        controller.idLieferant = --controller.idNewLieferant;
                        controller.bNewLieferant = true;

                        WriteGridSettings();

                        gridLieferanten.DataSource = controller.dsSupplier;
                        ReadGridSettings();

                        gridLieferanten.GetColumn(0, 0).Visible = false;
                        gridLieferanten.GetColumn(0, 1).Visible = false;

                        foreach (GridRow zeile in gridLieferanten.GetRows())
                        {
                            GridColumn col = gridLieferanten.GetColumn(0, "Favorit");
                            string cellText = zeile.GetCellText(col).ToString();
                            if (!String.IsNullOrEmpty(cellText))
                            {
                                zeile.Bold = true;
                            }
                        }
                    }

                    return;
                }
            }
            // This path is reached only when no selected row is locked. The supplier is edited in
            // place, as with the button.
            controller.SetEinstellungenDirty("3");
            this.txtHausnummer.ReadOnly = false;
            this.txtName.ReadOnly = false;
            this.txtOrt.ReadOnly = false;
            this.txtPLZ.ReadOnly = false;
            this.txtStrasse.ReadOnly = false;
            this.txtUstID.ReadOnly = false;
            this.cbFavorit.Enabled = true;
            this.gridcomboLand.Enabled = true;

            controller.bNewLieferant = false;

            this.btnAendernSpeichern.Text = "&Übernehmen";
            controller.LieferantInAenderung = true;
        }

        /// <summary>
        /// Copying is always possible. An empty grid simply copies nothing.
        /// </summary>
        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)
        {
            // ist immer aktiv 
            status.Executable = true;
        }

        /// <summary>
        /// The copy-selection action is enabled even when nothing is selected. In that case the
        /// service receives a grid with an empty selection.
        /// </summary>
        [ActionStatus("VVpro.CopySelection")]
        public void OnStateCopySelection(CommandStatusQueryResult status)
        {
            // ist immer aktiv 
            status.Executable = true;
        }
        /// <summary>
        /// Copies every entry of the supplier grid to the clipboard through the extended grid
        /// service from the work item.
        /// </summary>
        [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnTargetCopyAll()
        {
            try
            {
                // The service is fetched with the true flag, so its absence surfaces as an
                // exception, which is traced and shown below.
                IExtendedGridCommonFunctions extendedGridCommonFunctions = this.controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                // The grid itself is handed to the service, which reads its entries.
                extendedGridCommonFunctions.CopyAllEntriesToClipboard(this.gridLieferanten);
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
                // Like CopyAll, this fails with a traced and shown exception if the service is not
                // registered.
                IExtendedGridCommonFunctions extendedGridCommonFunctions = this.controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                // Only the rows currently selected in the grid are copied.
                extendedGridCommonFunctions.CopySelectedEntriesToClipboard(this.gridLieferanten);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #region Component Designer generated code

        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtOrt;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtHausnummer;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtUstID;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtPLZ;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtStrasse;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel10;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel9;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel6;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel5;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel4;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        /// <summary>
        /// The supplier list. The designer leaves Key and DefaultSettingsContextKey null, and
        /// OnLoad sets both before any layout is read.
        /// </summary>
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridLieferanten;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtName;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel11;
        /// <summary>
        /// Bound through SelectedValue to LieferantCountry. ValueMember, DisplayMember and the data
        /// source are set only in OnLoad.
        /// </summary>
        private Torderel.Framework.Windows.Controls.ExtendedGridComboBox gridcomboLand;
        /// <summary>
        /// Bound through Checked to LieferantFavorit. It is enabled only while the form is in edit
        /// mode.
        /// </summary>
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox cbFavorit;
        /// <summary>
        /// Its caption text serves as the edit-state flag that the handlers compare against.
        /// </summary>
        private System.Windows.Forms.Button btnAendernSpeichern;
        /// <summary>
        /// Designer-time data source is only the EinstellungenController type. OnLoad replaces it
        /// with the injected instance.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceEinstellungenLieferanten;
        /// <summary>
        /// Its visibility is decided in OnLoad from the manager's HasIrwLeistungen result.
        /// </summary>
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellLieferantIRW;
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellNeuerLieferant;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Holds windowSmartPartInfo1, which GetSmartPartInfo returns to the workspace.
        /// </summary>
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components container, which holds the binding source and the
        /// tooltip, before the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 7-column, 16-row table with the grid in row 3 across all columns at 100%
        /// height, the detail fields in rows 5 to 11 and the button in row 14. The text boxes,
        /// combo and check box are bound to the binding source with OnPropertyChanged updates. The
        /// starting state matches the locked form: text boxes read-only, combo and check box
        /// disabled, and the button disabled with the caption "&amp;Ändern".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinstellungenLieferantenView));
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtOrt = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceEinstellungenLieferanten = new System.Windows.Forms.BindingSource(this.components);
            this.txtHausnummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtUstID = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtPLZ = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.txtStrasse = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel10 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel9 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel6 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel5 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtName = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel11 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.gridcomboLand = new Torderel.Framework.Windows.Controls.ExtendedGridComboBox();
            this.cbFavorit = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.btnAendernSpeichern = new System.Windows.Forms.Button();
            this.gridLieferanten = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.ellNeuerLieferant = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.ellLieferantIRW = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenLieferanten)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 600);
            this.windowSmartPartInfo1.Title = "Lieferanten";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 7;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 0, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtOrt, 6, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtHausnummer, 6, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtUstID, 2, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtPLZ, 2, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtStrasse, 2, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel10, 4, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel9, 0, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel6, 4, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel5, 0, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 4, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 0, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 0, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtName, 2, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel11, 4, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridcomboLand, 6, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.cbFavorit, 6, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAendernSpeichern, 6, 14);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridLieferanten, 0, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.ellNeuerLieferant, 0, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.ellLieferantIRW, 4, 1);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 16;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // extendedLabel1
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 5);
            this.extendedLabel1.Location = new System.Drawing.Point(0, 539);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(247, 23);
            this.extendedLabel1.TabIndex = 23;
            this.extendedLabel1.Text = "*im Erstattungsstaat (ohne Länderkennzeichen)";
            // 
            // txtOrt
            // 
            this.txtOrt.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtOrt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenLieferanten, "LieferantOrt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOrt.Location = new System.Drawing.Point(488, 473);
            this.txtOrt.Margin = new System.Windows.Forms.Padding(0);
            this.txtOrt.Name = "txtOrt";
            this.txtOrt.ReadOnly = true;
            this.txtOrt.Size = new System.Drawing.Size(312, 22);
            this.txtOrt.TabIndex = 11;
            // 
            // bindingSourceEinstellungenLieferanten
            // 
            this.bindingSourceEinstellungenLieferanten.DataSource = typeof(EinstellungenController);
            this.bindingSourceEinstellungenLieferanten.CurrentItemChanged += new System.EventHandler(this.bindingSourceEinstellungenLieferanten_CurrentItemChanged);
            // 
            // txtHausnummer
            // 
            this.txtHausnummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtHausnummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenLieferanten, "LieferantHausnummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtHausnummer.Location = new System.Drawing.Point(488, 440);
            this.txtHausnummer.Margin = new System.Windows.Forms.Padding(0);
            this.txtHausnummer.Name = "txtHausnummer";
            this.txtHausnummer.ReadOnly = true;
            this.txtHausnummer.Size = new System.Drawing.Size(60, 22);
            this.txtHausnummer.TabIndex = 7;
            // 
            // txtUstID
            // 
            this.txtUstID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUstID.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtUstID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenLieferanten, "LieferantUStID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtUstID.Location = new System.Drawing.Point(72, 506);
            this.txtUstID.Margin = new System.Windows.Forms.Padding(0);
            this.txtUstID.Name = "txtUstID";
            this.txtUstID.ReadOnly = true;
            this.txtUstID.Size = new System.Drawing.Size(311, 22);
            this.txtUstID.TabIndex = 13;
            // 
            // txtPLZ
            // 
            this.txtPLZ.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtPLZ.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenLieferanten, "LieferantPLZ", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPLZ.Location = new System.Drawing.Point(72, 473);
            this.txtPLZ.Margin = new System.Windows.Forms.Padding(0);
            this.txtPLZ.Name = "txtPLZ";
            this.txtPLZ.ReadOnly = true;
            this.txtPLZ.Size = new System.Drawing.Size(60, 22);
            this.txtPLZ.TabIndex = 9;
            // 
            // txtStrasse
            // 
            this.txtStrasse.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtStrasse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenLieferanten, "LieferantStrasse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStrasse.Location = new System.Drawing.Point(72, 440);
            this.txtStrasse.Margin = new System.Windows.Forms.Padding(0);
            this.txtStrasse.Name = "txtStrasse";
            this.txtStrasse.ReadOnly = true;
            this.txtStrasse.Size = new System.Drawing.Size(311, 22);
            this.txtStrasse.TabIndex = 5;
            // 
            // extendedLabel10
            // 
            this.extendedLabel10.Location = new System.Drawing.Point(403, 506);
            this.extendedLabel10.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel10.Name = "extendedLabel10";
            this.extendedLabel10.Size = new System.Drawing.Size(56, 23);
            this.extendedLabel10.TabIndex = 14;
            this.extendedLabel10.Text = "Favorit:";
            this.extendedLabel10.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel9
            // 
            this.extendedLabel9.Location = new System.Drawing.Point(0, 506);
            this.extendedLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel9.Name = "extendedLabel9";
            this.extendedLabel9.Size = new System.Drawing.Size(62, 23);
            this.extendedLabel9.TabIndex = 12;
            this.extendedLabel9.Text = "USt-IdNr.*";
            this.extendedLabel9.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel6
            // 
            this.extendedLabel6.Location = new System.Drawing.Point(403, 473);
            this.extendedLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel6.Name = "extendedLabel6";
            this.extendedLabel6.Size = new System.Drawing.Size(40, 23);
            this.extendedLabel6.TabIndex = 10;
            this.extendedLabel6.Text = "Ort:";
            this.extendedLabel6.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel5
            // 
            this.extendedLabel5.Location = new System.Drawing.Point(0, 473);
            this.extendedLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel5.Name = "extendedLabel5";
            this.extendedLabel5.Size = new System.Drawing.Size(48, 22);
            this.extendedLabel5.TabIndex = 8;
            this.extendedLabel5.Text = "PLZ:";
            this.extendedLabel5.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel4
            // 
            this.extendedLabel4.Location = new System.Drawing.Point(403, 440);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(75, 23);
            this.extendedLabel4.TabIndex = 6;
            this.extendedLabel4.Text = "Hausnummer:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.Location = new System.Drawing.Point(0, 440);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(48, 22);
            this.extendedLabel3.TabIndex = 4;
            this.extendedLabel3.Text = "Straße:";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.Location = new System.Drawing.Point(0, 407);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(48, 23);
            this.extendedLabel2.TabIndex = 0;
            this.extendedLabel2.Text = "Name:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // txtName
            // 
            this.txtName.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceEinstellungenLieferanten, "LieferantName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Location = new System.Drawing.Point(72, 407);
            this.txtName.Margin = new System.Windows.Forms.Padding(0);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(311, 22);
            this.txtName.TabIndex = 1;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // extendedLabel11
            // 
            this.extendedLabel11.Location = new System.Drawing.Point(403, 407);
            this.extendedLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel11.Name = "extendedLabel11";
            this.extendedLabel11.Size = new System.Drawing.Size(56, 23);
            this.extendedLabel11.TabIndex = 2;
            this.extendedLabel11.Text = "Land:";
            this.extendedLabel11.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // gridcomboLand
            // 
            this.gridcomboLand.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSourceEinstellungenLieferanten, "LieferantCountry", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.gridcomboLand.DisplayMember = null;
            this.gridcomboLand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridcomboLand.Enabled = false;
            this.gridcomboLand.Location = new System.Drawing.Point(488, 407);
            this.gridcomboLand.Margin = new System.Windows.Forms.Padding(0);
            this.gridcomboLand.MinimumSize = new System.Drawing.Size(50, 21);
            this.gridcomboLand.Name = "gridcomboLand";
            this.gridcomboLand.OwnerWorkItem = null;
            this.gridcomboLand.SelectedItem = null;
            this.gridcomboLand.SelectedRow = null;
            this.gridcomboLand.SelectedValue = null;
            this.gridcomboLand.Size = new System.Drawing.Size(312, 21);
            this.gridcomboLand.TabIndex = 3;
            this.gridcomboLand.ValueMember = null;
            // 
            // cbFavorit
            // 
            this.cbFavorit.AutoSize = true;
            this.cbFavorit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceEinstellungenLieferanten, "LieferantFavorit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbFavorit.Enabled = false;
            this.cbFavorit.Location = new System.Drawing.Point(488, 506);
            this.cbFavorit.Margin = new System.Windows.Forms.Padding(0);
            this.cbFavorit.Name = "cbFavorit";
            this.cbFavorit.Size = new System.Drawing.Size(130, 17);
            this.cbFavorit.TabIndex = 15;
            this.cbFavorit.Text = "Als Favorit hinterlegen";
            this.cbFavorit.UseVisualStyleBackColor = true;
            // 
            // btnAendernSpeichern
            // 
            this.btnAendernSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAendernSpeichern.Enabled = false;
            this.btnAendernSpeichern.Location = new System.Drawing.Point(720, 562);
            this.btnAendernSpeichern.Margin = new System.Windows.Forms.Padding(0);
            this.btnAendernSpeichern.MinimumSize = new System.Drawing.Size(80, 23);
            this.btnAendernSpeichern.Name = "btnAendernSpeichern";
            this.btnAendernSpeichern.Size = new System.Drawing.Size(80, 23);
            this.btnAendernSpeichern.TabIndex = 18;
            this.btnAendernSpeichern.Text = "&Ändern";
            this.btnAendernSpeichern.UseVisualStyleBackColor = true;
            this.btnAendernSpeichern.Click += new System.EventHandler(this.btnAendernSpeichern_Click);
            // 
            // gridLieferanten
            // 
            this.gridLieferanten.ActiveCell = null;
            this.gridLieferanten.ActiveRow = null;
            this.gridLieferanten.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.Default;
            this.gridLieferanten.BodyContextMenuKey = null;
            this.gridLieferanten.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Asynchronous;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridLieferanten, 7);
            this.gridLieferanten.CommandBarHost = null;
            this.gridLieferanten.DefaultSettingsContextKey = null;
            this.gridLieferanten.DeferredCalculationsEnabled = false;
            this.gridLieferanten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLieferanten.GotoSearchStrategy = null;
            this.gridLieferanten.GridSettingsChanged = false;
            this.gridLieferanten.GroupByRowContextMenuKey = null;
            this.gridLieferanten.HeaderContextMenuKey = null;
            this.gridLieferanten.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridLieferanten.Key = null;
            this.gridLieferanten.Location = new System.Drawing.Point(0, 43);
            this.gridLieferanten.Margin = new System.Windows.Forms.Padding(0);
            this.gridLieferanten.MultiSelect = true;
            this.gridLieferanten.Name = "gridLieferanten";
            this.gridLieferanten.NoDataPrompt = "";
            this.gridLieferanten.OwnerWorkItem = null;
            this.gridLieferanten.PrintTorderelIcon = false;
            this.gridLieferanten.PrintFooter = false;
            this.gridLieferanten.PrintHeader = false;
            this.gridLieferanten.PrintOrientationLandscape = false;
            this.gridLieferanten.ResetColumnCaption = true;
            this.gridLieferanten.SelectedValue = null;
            this.gridLieferanten.ShowNoDataPrompt = false;
            this.gridLieferanten.SimpleSearchProvider = null;
            this.gridLieferanten.Size = new System.Drawing.Size(800, 354);
            this.gridLieferanten.TabIndex = 21;
            this.gridLieferanten.UniversalLayoutGridSettings = null;
            this.gridLieferanten.UniversalLayoutGridSettingsContext = null;
            this.gridLieferanten.UseCalcManager = false;
            this.gridLieferanten.UseDefaultColors = true;
            this.gridLieferanten.ValueMember = null;
            this.gridLieferanten.SelectionChanged += new System.EventHandler<Torderel.Framework.Windows.Controls.SelectionChangedEventArgs>(this.gridLieferanten_SelectionChanged);
            this.gridLieferanten.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridLieferanten_DoubleClickSelectedRow);
            this.gridLieferanten.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridLieferanten_KeyDown);
            this.gridLieferanten.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridLieferanten_KeyCodeEnterSelectedRow);
            // 
            // ellNeuerLieferant
            // 
            this.ellNeuerLieferant.AccessibleName = "Neuen Lieferant anlegen";
            this.ellNeuerLieferant.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.ellNeuerLieferant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.extendedTableLayoutPanel1.SetColumnSpan(this.ellNeuerLieferant, 3);
            this.ellNeuerLieferant.HintContent = null;
            this.ellNeuerLieferant.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellNeuerLieferant.ImageContent")));
            this.ellNeuerLieferant.Location = new System.Drawing.Point(0, 10);
            this.ellNeuerLieferant.Margin = new System.Windows.Forms.Padding(0);
            this.ellNeuerLieferant.Name = "ellNeuerLieferant";
            this.ellNeuerLieferant.Size = new System.Drawing.Size(181, 23);
            this.ellNeuerLieferant.TabIndex = 22;
            this.ellNeuerLieferant.TextContent = "Neuen Lieferant anlegen";
            this.ellNeuerLieferant.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
            this.ellNeuerLieferant.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F, System.Drawing.FontStyle.Bold);
            this.ellNeuerLieferant.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTip1.SetToolTip(this.ellNeuerLieferant, "Neuen Lieferant anlegen");
            this.ellNeuerLieferant.LinkClicked += new System.EventHandler(this.ellNeuerLieferant_LinkClicked);
            // 
            // ellLieferantIRW
            // 
            this.ellLieferantIRW.AccessibleName = "Lieferant aus Rechnungswesen importieren";
            this.ellLieferantIRW.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.ellLieferantIRW, 3);
            this.ellLieferantIRW.HintContent = null;
            this.ellLieferantIRW.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellLieferantIRW.ImageContent")));
            this.ellLieferantIRW.Location = new System.Drawing.Point(403, 10);
            this.ellLieferantIRW.Margin = new System.Windows.Forms.Padding(0);
            this.ellLieferantIRW.Name = "ellLieferantIRW";
            this.ellLieferantIRW.Selectable = false;
            this.ellLieferantIRW.Size = new System.Drawing.Size(374, 23);
            this.ellLieferantIRW.TabIndex = 20;
            this.ellLieferantIRW.TextContent = "Lieferant aus Rechnungswesen importieren";
            this.ellLieferantIRW.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ellLieferantIRW.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ellLieferantIRW.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTip1.SetToolTip(this.ellLieferantIRW, "Lieferant aus Rechnungswesen importieren");
            this.ellLieferantIRW.LinkClicked += new System.EventHandler(this.ellLieferantIRW_LinkClicked);
            // 
            // EinstellungenLieferantenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.EinstellungenLieferantenView";
            this.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            this.extendedTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungenLieferanten)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

    }
}
