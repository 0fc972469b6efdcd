namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class AuswahlAntraegeView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.gridAuswahlAntraege = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.bindingSourceAuswahlAntraege = new System.Windows.Forms.BindingSource(this.components);
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAuswahlAntraege)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = this.btnOK;
            this.windowSmartPartInfo1.CancelButton = this.btnAbbrechen;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(650, 350);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 476);
            this.windowSmartPartInfo1.Title = "Auswahl Anträge";
            // 
            // infoProvider
            // 
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(620, 438);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(710, 438);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechen.TabIndex = 3;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 6;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.gridAuswahlAntraege, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnOK, 2, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 4, 5);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 7;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 476);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // gridAuswahlAntraege
            // 
            this.gridAuswahlAntraege.ActiveCell = null;
            this.gridAuswahlAntraege.ActiveRow = null;
            this.gridAuswahlAntraege.AlphaNumericComparisonMode = Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode.TorderelStandard;
            this.gridAuswahlAntraege.BodyContextMenuKey = null;
            this.gridAuswahlAntraege.CalcFrequency = Torderel.Framework.Windows.Controls.CalcFrequency.Always;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.gridAuswahlAntraege, 4);
            this.gridAuswahlAntraege.CommandBarHost = null;
            this.gridAuswahlAntraege.DefaultSettingsContextKey = null;
            this.gridAuswahlAntraege.DeferredCalculationsEnabled = false;
            this.gridAuswahlAntraege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAuswahlAntraege.GotoSearchStrategy = null;
            this.gridAuswahlAntraege.GridSettingsChanged = false;
            this.gridAuswahlAntraege.GroupByRowContextMenuKey = null;
            this.gridAuswahlAntraege.HeaderContextMenuKey = null;
            this.gridAuswahlAntraege.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridAuswahlAntraege.Key = null;
            this.gridAuswahlAntraege.Location = new System.Drawing.Point(10, 46);
            this.gridAuswahlAntraege.Margin = new System.Windows.Forms.Padding(0);
            this.gridAuswahlAntraege.MultiSelect = true;
            this.gridAuswahlAntraege.Name = "gridAuswahlAntraege";
            this.gridAuswahlAntraege.NoDataPrompt = "Keine verknüpfbaren Anträge vorhanden";
            this.gridAuswahlAntraege.OwnerWorkItem = null;
            this.gridAuswahlAntraege.PrintTorderelIcon = false;
            this.gridAuswahlAntraege.PrintFooter = false;
            this.gridAuswahlAntraege.PrintHeader = false;
            this.gridAuswahlAntraege.PrintOrientationLandscape = false;
            this.gridAuswahlAntraege.ResetColumnCaption = true;
            this.gridAuswahlAntraege.SelectedValue = null;
            this.gridAuswahlAntraege.ShowCheckBoxColumn = true;
            this.gridAuswahlAntraege.SimpleSearchProvider = null;
            this.gridAuswahlAntraege.Size = new System.Drawing.Size(780, 382);
            this.gridAuswahlAntraege.TabIndex = 1;
            this.gridAuswahlAntraege.TabStop = true;
            this.gridAuswahlAntraege.UniversalLayoutGridSettings = null;
            this.gridAuswahlAntraege.UniversalLayoutGridSettingsContext = null;
            this.gridAuswahlAntraege.UseCalcManager = false;
            this.gridAuswahlAntraege.UseDefaultColors = true;
            this.gridAuswahlAntraege.ValueMember = null;
            this.gridAuswahlAntraege.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.gridAuswahlAntraege_DoubleClickSelectedRow);
            this.gridAuswahlAntraege.Enter += new System.EventHandler(this.gridAuswahlAntraege_Enter);
            // 
            // bindingSourceAuswahlAntraege
            // 
            this.bindingSourceAuswahlAntraege.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.AuswahlAntraegeController);
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(610, 26);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = "Wählen Sie hier die entsprechenden Anträge aus";
            this.extendedLabel1.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // AuswahlAntraegeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.AuswahlAntraegeView";
            this.Size = new System.Drawing.Size(800, 476);
            this.Leave += new System.EventHandler(this.AuswahlAntraegeView_Leave);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAuswahlAntraege)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private System.Windows.Forms.BindingSource bindingSourceAuswahlAntraege;
        private Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;
        private Framework.Windows.Controls.ExtendedGrid gridAuswahlAntraege;
    }
}
