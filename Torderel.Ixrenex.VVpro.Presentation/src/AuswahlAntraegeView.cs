using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.EventModel;



namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Authorview des Moduls
    /// </summary>

    [SmartPart("Torderel.Ixrenex.VVpro.AuswahlAntraegeView")]
    [ActionContext("View")]

    public partial class AuswahlAntraegeView : UserControl, ISmartPartInfoProvider
    {

        #region instance variables

        /// <summary>
        /// Injected by the framework through the Controller property. It is null until injection,
        /// so OnLoad and the handlers rely on it being set before use.
        /// </summary>
        private AuswahlAntraegeController controller;

        /// <summary>
        /// activate action context
        /// </summary>
        [EventPublication("topic://IActionManager/ActivateActionContext")]
        #pragma warning disable 67
        public event EventHandler<ActionContextEventArgs> ActivateActionContext;
        #pragma warning restore 67

        /// <summary>
        /// deactivate action context
        /// </summary>
        [EventPublication("topic://IActionManager/DeactivateActionContext")]
        #pragma warning disable 67
        public event EventHandler<ActionContextEventArgs> DeactivateActionContext;
        #pragma warning restore 67

        #endregion

        #region Constructors

        public AuswahlAntraegeView()
        {
            InitializeComponent();
        }

        #endregion


        #region Actions

        /// <summary>
        /// action to handle the "OpenGridEinstellungen" command.
        /// </summary>
        [ActionStatus("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungenState(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        /// <summary>
        /// action to handle the "OpenGridEinstellungen" command.
        /// </summary>
        [ActionTarget("Torderel.EUVV.GridEinstellungen.Open")]
        public void OnOpenGridEinstellungen()
        {
            // The exception is shown to the user and then rethrown, so the framework's own
            // handling still sees it.
            try
            {
                gridAuswahlAntraege.ShowGridSettingsDialog();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceAndShowException(exc, "Torderel.Ixrenex.VVpro.TraceCategory",
                                                           "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// ContextMenu an Grid anhängen
        /// </summary>
        private void InitGridAntraegeContextMenu()
        {
            IContextMenuBuilder contextMenuBuilder = controller.WorkItem.Services.Get<IContextMenuBuilder>();
            contextMenuBuilder.AttachToGrid(gridAuswahlAntraege, controller.WorkItem);
            contextMenuBuilder.AddDefaultGridMenuEntries();
        }

    
        #endregion


        #region Dependency Injection

        /// <summary>
        /// always use controller property!
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public AuswahlAntraegeController Controller
        {
            get { return controller; }
            set
            {
                controller = value;
            }
        }

      

        #endregion

        #region Framework overrides
        /// <summary>
        ///  calls base.OnLoad and triggers queries and dataloading
        /// </summary>
        /// <param name="e"></param>

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The grid binds to the controller's data set itself, not through this binding source.
            bindingSourceAuswahlAntraege.DataSource = Controller;

            gridAuswahlAntraege.OwnerWorkItem = controller.WorkItem;
            // The key names where grid settings are stored. Changing it orphans the layouts users
            // have already saved.
            gridAuswahlAntraege.Key = "GridAuswahlAntraege_Antraege";
            gridAuswahlAntraege.DefaultSettingsContextKey = "Torderel";
            // Overrides the designer's true so that the German column names stay as captions.
            gridAuswahlAntraege.ResetColumnCaption = false;
            gridAuswahlAntraege.DataSource = Controller.dsColNames;
           
          
            // Instanz für SettingsManager holen
            settingsManager = controller.WorkItem.Services.Get<ISettingsManager>();

            // Grid Einstellungen lesen
           ReadGridSettings();
            // Settings are read before the columns are adjusted so that the saved layout cannot
            // show the id column again.
            gridAuswahlAntraege.GetColumn(0, 0).ColHeaderLines = 2;
            // The id column stays in the data but is hidden; btnOK_Click still reads it by name.
            gridAuswahlAntraege.GetColumn(0, 0).Visible = false;


            // custom ColumnSortComparer für spalte Summe
            gridAuswahlAntraege.GetColumn(0, "Summe Vergütungsbeträge").SortComparer = new SortComparerBetragMitWaehrung();

            gridAuswahlAntraege.GetColumn(0, "Vergütungszeitraum").SortComparer = new SortComparerVerguetungszeitraum();
            InitGridAntraegeContextMenu();
            // Set again after the saved settings load, so the checkbox column is always present
            // for btnOK_Click.
            gridAuswahlAntraege.ShowCheckBoxColumn = true;
          
        }

        /// <summary>
        /// calls base.OnEnter, activates ActionContext EventTopic-"ActivateActionContext"
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // The delegate is copied to a local before the null check, so a concurrent unsubscribe
            // cannot cause a null call.
            EventHandler<ActionContextEventArgs> handler = this.ActivateActionContext;
            if (handler != null)
            {
                handler(this, new ActionContextEventArgs(this));
            }
         

        }

        /// <summary>
        /// calls base.OnLeave, deactivates ActionContext EventTopic-"DeActivateActionContext"
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            EventHandler<ActionContextEventArgs> handler = this.DeactivateActionContext;
            if (handler != null)
            {
                handler(this, new ActionContextEventArgs(this));
            }
        }

        #endregion

        #region ISmartPartInfoProvider Members

        /// <summary>
        /// gets specific SmartPartInfo
        /// </summary>
        /// <param name="smartPartInfoType"></param>
        /// <returns></returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        #endregion

        #region ISmartPartInfoProvider Members

        /// <summary>
        /// Refresh
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;
        private void FireRefreshSmartPartInfo()
        {
            if (RefreshSmartPartInfo != null) RefreshSmartPartInfo(this, EventArgs.Empty);
        }
        #endregion

        #region Class View GUI events

        /// <summary>
        /// Only checked rows count, not selected ones. With nothing ticked, no state is written,
        /// but the dialog still closes with OK because of the button's DialogResult.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            List<int> selectedIds = new List<int>();
            foreach (GridRow row in gridAuswahlAntraege.CheckedData.Rows)
            {
                object objIdValue = row.GetCellValue(gridAuswahlAntraege.GetColumn(0, "Id"));
                // Ids come back from the text column as strings. A non-numeric id would throw
                // here.
                int intId = Convert.ToInt32(objIdValue);
                selectedIds.Add(intId );
            }
            if(selectedIds.Count>0)
                controller.AddApplicationToPackage(selectedIds);           
        }

        /// <summary>
        /// Grideinstellungen speichern
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AuswahlAntraegeView_Leave(object sender, EventArgs e)
        {
            WriteGridSettings();
        }
        #endregion

    
        /// <summary>
        /// An empty grid has nothing to focus, so focus moves on to OK.
        /// </summary>
        private void gridAuswahlAntraege_Enter(object sender, EventArgs e)
        {
            if (gridAuswahlAntraege.VisibleRowCount == 0)
                btnOK.Focus();
        }


        #region ISettings

        ISettingsManager settingsManager;

        /// <summary>
        /// Liest die Einstellungen
        /// </summary>
        private void ReadGridSettings()
        {
            // The grid key set in OnLoad is what pairs this read with the save in
            // WriteGridSettings.
            GridSettings settings = settingsManager.ReadSettings<GridSettings>(gridAuswahlAntraege.Key);
            gridAuswahlAntraege.LoadSettings(gridAuswahlAntraege, settings);
        }

        /// <summary>
        /// Schreibt die Einstellungen
        /// </summary>
        private void WriteGridSettings()
        {
            PresentationHelperFunctions.SaveGridSettings(gridAuswahlAntraege, settingsManager);
        }


        #endregion

        private void gridAuswahlAntraege_DoubleClickSelectedRow(object sender, DoubleClickEventArgs e)
        {

            // A double click sends a space, which toggles the row's checkbox as if the key were
            // pressed.
            System.Windows.Forms.SendKeys.Send(" ");

        }

        #region Actions Copy Grid Funktionen

        [ActionStatus("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnStateCopyAll(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        /// <summary>
        /// This key lacks the Torderel.Ixrenex prefix that CopyAll uses. Status and target must
        /// use the same string for the command to bind.
        /// </summary>
        [ActionStatus("VVpro.CopySelection")]
        public void OnStateCopySelection(CommandStatusQueryResult status)
        {
            status.Executable = true;
        }

        /// <summary>
        /// Kopiert den ganzen Grid-Inhalt in die Zwischenablage
        /// </summary>
        [ActionTarget("Torderel.Ixrenex.VVpro.CopyAll")]
        public void OnTargetCopyAll()
        {
            try
            {
                // The true argument marks the service as required, so its absence raises an error,
                // which is then shown and rethrown.
                IExtendedGridCommonFunctions copyGridService = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                copyGridService.CopyAllEntriesToClipboard(gridAuswahlAntraege);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceAndShowException(exc, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Kopiert den Selectierten Grid-Inhalt in die Zwischenablage
        /// </summary>
        [ActionTarget("VVpro.CopySelection")]
        public void OnTargetCopySelection()
        {
            try
            {
                IExtendedGridCommonFunctions copyGridService = controller.WorkItem.Services.Get<IExtendedGridCommonFunctions>(true);
                copyGridService.CopySelectedEntriesToClipboard(gridAuswahlAntraege);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceAndShowException(exc, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }


        #endregion

    }
}
