using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework;
using Torderel.Framework.ObjectBuilder;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.UebersetzungslisteView")]
    public partial class UebersetzungslisteView : System.Windows.Forms.UserControl, ISmartPartInfoProvider
    {
        private UebersetzungslisteController controller = null;
        [Dependency(NotPresentBehavior = NotPresentBehavior.Fail)]
        public UebersetzungslisteController Controller
        {
            get { return this.controller; }
            set { this.controller = value; }
        }


		private ISettingsManager settingsManager;

        public UebersetzungslisteView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

			// The settings manager is fetched here rather than in the constructor because the
			// controller is only injected after construction.
			settingsManager = this.controller.WorkItem.Services.Get<ISettingsManager>();

			bindingSourceUebersetzungsliste.DataSource = controller;

            gridUebersetzungslisten.OwnerWorkItem = controller.WorkItem;
            gridUebersetzungslisten.Key = "GridUebersetzungsliste_Uebersetzung";
            // Outside plug-in mode the grid gets a default settings context; in plug-in mode
            // ReadGridSettings and WriteGridSettings do nothing, so no layout is stored.
            if(!controller.IsInPlugInMode())
                gridUebersetzungslisten.DefaultSettingsContextKey = "Torderel";
            

            gridUebersetzungslisten.ResetColumnCaption = false;
            gridUebersetzungslisten.DataSource = controller.dsUebersetzungsliste;

            gridcomboSpracheVon.ValueMember = "Kürzel";
            gridcomboSpracheVon.DisplayMember = "Sprache";
            gridcomboSpracheVon.ColumnHeadersVisible = false;
            gridcomboSpracheVon.DataSource = controller.dsSprachenVon;
            gridcomboSpracheVon.DropDownControl.GetColumn(0, "Kürzel").Visible = false;
            gridcomboSpracheVon.DropDownControl.PerformAutoSizeType = PerformAutoSizeType.AllRows;
            gridcomboSpracheVon.DropDownControl.PerformAutoSize(0);
            gridcomboSpracheVon.Enabled = false;

            gridcomboSpracheVon.SelectedValue = "de";
            
            gridcomboSpracheNach.ValueMember = "Kürzel";
            gridcomboSpracheNach.DisplayMember = "Sprache";
            gridcomboSpracheNach.ColumnHeadersVisible = false;
            gridcomboSpracheNach.DataSource = controller.dsSprachenNach;
            gridcomboSpracheNach.DropDownControl.GetColumn(0, "Kürzel").Visible = false;
            gridcomboSpracheNach.DropDownControl.PerformAutoSizeType = PerformAutoSizeType.AllRows;
            gridcomboSpracheNach.DropDownControl.PerformAutoSize(0);
            if (!string.IsNullOrEmpty(controller.DefaultSprache))
                gridcomboSpracheNach.SelectedValue = controller.DefaultSprache;

            GridColumn gcolSprache = gridUebersetzungslisten.GetColumn(0, 1);
            gcolSprache.CellMultiLine = true;
            gridUebersetzungslisten.RowSizingAutoMaxLines = 3;
            gcolSprache.TextTrimming = GridTextTrimming.EllipsisCharacter;
            // Half the grid width gives the source column an even share, but MinWidth 300 wins on
            // narrow grids, e.g. 500 px would give 250 and is raised to 300.
            gcolSprache.Width = gridUebersetzungslisten.Width/2;
            gcolSprache.MinWidth = 300;

            gcolSprache = gridUebersetzungslisten.GetColumn(0, 2); // Übersetzung
            gcolSprache.MinWidth = 300;
            gcolSprache.CellMultiLine = true;
            gridUebersetzungslisten.RowSizingAutoMaxLines = 3;
            gcolSprache.TextTrimming = GridTextTrimming.EllipsisCharacter;
            // Saved settings are read after the column widths are set so a stored layout overrides
            // these defaults, and the visibility settings below override the stored layout in
            // turn.
            ReadGridSettings();

            gridUebersetzungslisten.GetColumn(0, 0).Visible = false;
            gridUebersetzungslisten.GetColumn(0, 1).Visible = true;
            gridUebersetzungslisten.GetColumn(0, 2).Visible = true;
        }

        #region ISmartPartInfoProvider Members
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            EventHandler handler = RefreshSmartPartInfo;
            if (handler != null) handler(this, System.EventArgs.Empty);
        }

        #endregion

        private void gridcomboSpracheNach_SelectedItemChanged(object sender, EventArgs e)
        {
            string spr = "";

            if (gridcomboSpracheNach.SelectedValue != null)
            {
                // The source language combo is disabled and fixed to "de", so only the target
                // selection drives this; the key sent to the controller is "from;to", e.g.
                // "de;en".
                spr = gridcomboSpracheVon.SelectedValue.ToString() + ";" + gridcomboSpracheNach.SelectedValue.ToString();
                controller.GetUebersetzungsliste(spr);
                bindingSourceUebersetzungsliste.DataSource = controller;

                // Settings are saved before the data source is replaced and read back afterwards,
                // so the user's column layout survives the rebinding of a new result set.
                this.WriteGridSettings();

                gridUebersetzungslisten.DataSource = controller.dsUebersetzungsliste;

                this.ReadGridSettings();

                // Column 0 is hidden again after every reload because loading settings can restore
                // its visibility.
                gridUebersetzungslisten.GetColumn(0, 0).Visible = false;
            }

            GridColumn gcolSprache = gridUebersetzungslisten.GetColumn(0, 1);
            gcolSprache.CellMultiLine = true;
            gridUebersetzungslisten.RowSizingAutoMaxLines = 3;
            gcolSprache.TextTrimming = GridTextTrimming.EllipsisCharacter;
            gcolSprache.MinWidth = 300;
            gcolSprache.Width = gridUebersetzungslisten.Width / 2;

            gcolSprache = gridUebersetzungslisten.GetColumn(0, 2); //Übersetzung
            gcolSprache.MinWidth = 300;
            gcolSprache.CellMultiLine = true;
            gridUebersetzungslisten.RowSizingAutoMaxLines = 3;

            gcolSprache.TextTrimming = GridTextTrimming.EllipsisCharacter;

            // Captions on the data table follow the display text of the two combos, so headers
            // name the chosen languages; ResetColumnCaption is off so the grid keeps them.
            controller.dsUebersetzungsliste.Tables[0].Columns[1].Caption = gridcomboSpracheVon.Text;
            controller.dsUebersetzungsliste.Tables[0].Columns[2].Caption = gridcomboSpracheNach.Text;

        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            structUebersetzungsliste suebe = new structUebersetzungsliste();
            suebe.Text = "";
            suebe.Sprache = "";
            // With several selected rows only the last one's translation is taken; Sprache stays
            // empty when that text is empty, so the caller can tell that nothing usable was
            // picked.
            foreach (GridRow row in gridUebersetzungslisten.Selection.Rows)
            {
                object zelle = row.GetCellValue(gridUebersetzungslisten.GetColumn(0,2));
                suebe.Text = zelle.ToString();
                if (!string.IsNullOrEmpty(suebe.Text))
                    suebe.Sprache = gridcomboSpracheNach.SelectedValue.ToString();
            }

            // Called on every click, even with no selection, in which case empty Text and Sprache
            // are handed over; the button's DialogResult OK then closes the dialog.
            controller.SetErgaenzung(suebe);
        }
       
        private void gridUebersetzungslisten_SizeChanged(object sender, EventArgs e)
        {
            GridColumn gcolSprache = gridUebersetzungslisten.GetColumn(0, 1);
            gcolSprache.Width = gridUebersetzungslisten.Width / 2;
            gcolSprache.MinWidth = 300;

            gcolSprache = gridUebersetzungslisten.GetColumn(0, 2);
            gcolSprache.MinWidth = 300;
            
            // Stored settings are reapplied after a resize so saved widths take precedence over
            // the half-width default.
            ReadGridSettings();
        }

        /// <summary>
        /// Leaving the view persists the current layout so the next opening restores it.
        /// </summary>
        private void UebersetzungslisteView_Leave(object sender, EventArgs e)
        {
            WriteGridSettings();
        }

        private void gridUebersetzungslisten_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter inside the grid acts like pressing the accept button.
                btnUebernehmen.PerformClick(); 
            }
        }

        private void gridUebersetzungslisten_Enter(object sender, EventArgs e)
        {
            // An empty grid passes focus on to the accept button so Enter still completes the
            // dialog.
            if(gridUebersetzungslisten.VisibleRowCount == 0)
                btnUebernehmen.Focus();
        }

		private void ReadGridSettings()
		{
            if (controller.IsInPlugInMode())
                return;
			GridSettings settings = settingsManager.ReadSettings<GridSettings>(gridUebersetzungslisten.Key);
			gridUebersetzungslisten.LoadSettings(gridUebersetzungslisten, settings);
		}

		private void WriteGridSettings()
		{
            if (controller.IsInPlugInMode())
                return;
		    PresentationHelperFunctions.SaveGridSettings(gridUebersetzungslisten, settingsManager);
		}
        
    }
}
