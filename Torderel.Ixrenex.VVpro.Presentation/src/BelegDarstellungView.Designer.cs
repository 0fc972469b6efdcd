namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class BelegDarstellungView
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.BindingSource bindingSourceBelegDarstellung;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedGrid gridBelegUebersicht;
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellNeuerBeleg;
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel ellImportIRW;
        private System.Windows.Forms.Button btnNeuerAntrag;
        private Torderel.Framework.Windows.Controls.ExtendedDropDownButton FilterButtonBelege;
        private Torderel.Framework.Windows.Controls.Headline2 Filter_Label_Belege;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelegDarstellungView));
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridBelegUebersicht = new Torderel.Framework.Windows.Controls.ExtendedGrid();
            this.ellNeuerBeleg = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.ellImportIRW = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.btnNeuerAntrag = new System.Windows.Forms.Button();
            this.FilterButtonBelege = new Torderel.Framework.Windows.Controls.ExtendedDropDownButton();
            this.Filter_Label_Belege = new Torderel.Framework.Windows.Controls.Headline2();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.bindingSourceBelegDarstellung = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBelegDarstellung)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.Title = "{0}";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(243, 242, 239);
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34502F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.32749F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.32749F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.Controls.Add(this.gridBelegUebersicht, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.ellNeuerBeleg, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ellImportIRW, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnNeuerAntrag, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.FilterButtonBelege, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Filter_Label_Belege, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(850, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gridBelegUebersicht
            // 
            this.gridBelegUebersicht.ActiveCell = null;
            this.gridBelegUebersicht.ActiveRow = null;
            this.gridBelegUebersicht.AlphaNumericComparisonMode = default(Torderel.Framework.Windows.Controls.AlphaNumericComparisonMode);
            this.gridBelegUebersicht.BodyContextMenuKey = null;
            this.gridBelegUebersicht.CalcFrequency = default(Torderel.Framework.Windows.Controls.CalcFrequency);
            this.tableLayoutPanel1.SetColumnSpan(this.gridBelegUebersicht, 7);
            this.gridBelegUebersicht.CommandBarHost = null;
            this.gridBelegUebersicht.DefaultSettings = null;
            this.gridBelegUebersicht.DefaultSettingsContextKey = null;
            this.gridBelegUebersicht.DeferredCalculationsEnabled = false;
            this.gridBelegUebersicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBelegUebersicht.GotoSearchStrategy = null;
            this.gridBelegUebersicht.GridSettingsChanged = false;
            this.gridBelegUebersicht.GroupByRowContextMenuKey = null;
            this.gridBelegUebersicht.HeaderContextMenuKey = null;
            this.gridBelegUebersicht.InputDataPrompt = "Bitte geben Sie ein Filterkriterium ein.";
            this.gridBelegUebersicht.Key = null;
            this.gridBelegUebersicht.Location = new System.Drawing.Point(10, 89);
            this.gridBelegUebersicht.Margin = new System.Windows.Forms.Padding(0);
            this.gridBelegUebersicht.MultiSelect = true;
            this.gridBelegUebersicht.Name = "gridBelegUebersicht";
            this.gridBelegUebersicht.NoDataPrompt = "";
            this.gridBelegUebersicht.OwnerWorkItem = null;
            this.gridBelegUebersicht.PrintTorderelIcon = false;
            this.gridBelegUebersicht.PrintFooter = false;
            this.gridBelegUebersicht.PrintHeader = false;
            this.gridBelegUebersicht.PrintOrientationLandscape = false;
            this.gridBelegUebersicht.ResetColumnCaption = true;
            this.gridBelegUebersicht.SelectedValue = null;
            this.gridBelegUebersicht.ShowNoDataPrompt = false;
            this.gridBelegUebersicht.SimpleSearchProvider = null;
            this.gridBelegUebersicht.Size = new System.Drawing.Size(817, 263);
            this.gridBelegUebersicht.TabIndex = 4;
            this.gridBelegUebersicht.TabStop = true;
            this.gridBelegUebersicht.UniversalLayoutGridSettings = null;
            this.gridBelegUebersicht.UniversalLayoutGridSettingsContext = null;
            this.gridBelegUebersicht.UseCalcManager = false;
            this.gridBelegUebersicht.UseDefaultColors = true;
            this.gridBelegUebersicht.ValueMember = null;
            this.gridBelegUebersicht.DataSourceChanged += new System.EventHandler(this.gridBelegUebersicht_DataSourceChanged);
            this.gridBelegUebersicht.DoubleClickSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.DoubleClickEventArgs>(this.extendedGrid1_DoubleClickSelectedRow);
            this.gridBelegUebersicht.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.gridBelegUebersicht_KeyDown);
            this.gridBelegUebersicht.KeyCodeEnterSelectedRow += new System.EventHandler<Torderel.Framework.Windows.Controls.KeyCodeEnterEventArgs>(this.gridBelegUebersicht_KeyCodeEnterSelectedRow);
            ((System.Windows.Forms.Control)this.gridBelegUebersicht).Enter += new System.EventHandler(this.gridBelegUebersicht_Enter);
            // 
            // ellNeuerBeleg
            // 
            this.ellNeuerBeleg.AccessibleName = "Neuen Beleg erfassen";
            this.ellNeuerBeleg.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.ellNeuerBeleg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel1.SetColumnSpan(this.ellNeuerBeleg, 3);
            this.ellNeuerBeleg.HintContent = null;
            this.ellNeuerBeleg.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellNeuerBeleg.ImageContent")));
            this.ellNeuerBeleg.Location = new System.Drawing.Point(10, 56);
            this.ellNeuerBeleg.Margin = new System.Windows.Forms.Padding(0);
            this.ellNeuerBeleg.Name = "ellNeuerBeleg";
            this.ellNeuerBeleg.Size = new System.Drawing.Size(158, 23);
            this.ellNeuerBeleg.TabIndex = 1;
            this.ellNeuerBeleg.TextContent = "Neuen Beleg erfassen";
            this.ellNeuerBeleg.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ellNeuerBeleg.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ellNeuerBeleg.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ellNeuerBeleg.TextContentForeColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.ellNeuerBeleg.TextContentHoverForeColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.ellNeuerBeleg.LinkClicked += new System.EventHandler(this.ellNeuerBeleg_LinkClicked);
            // 
            // ellImportIRW
            // 
            this.ellImportIRW.AccessibleName = "Belege aus Rechnungswesen";
            this.ellImportIRW.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.ellImportIRW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ellImportIRW.HintContent = null;
            this.ellImportIRW.ImageContent = ((System.Drawing.Image)(resources.GetObject("ellImportIRW.ImageContent")));
            this.ellImportIRW.Location = new System.Drawing.Point(286, 56);
            this.ellImportIRW.Margin = new System.Windows.Forms.Padding(0);
            this.ellImportIRW.Name = "ellImportIRW";
            this.ellImportIRW.Size = new System.Drawing.Size(224, 23);
            this.ellImportIRW.TabIndex = 2;
            this.ellImportIRW.TextContent = "Belege aus Rechnungswesen";
            this.ellImportIRW.TextContentActivatedFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ellImportIRW.TextContentActivatedHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ellImportIRW.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ellImportIRW.TextContentForeColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.ellImportIRW.TextContentHoverForeColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.ellImportIRW.LinkClicked += new System.EventHandler(this.ellImportIRW_LinkClicked);
            // 
            // btnNeuerAntrag
            // 
            this.btnNeuerAntrag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel1.SetColumnSpan(this.btnNeuerAntrag, 7);
            this.btnNeuerAntrag.Location = new System.Drawing.Point(10, 362);
            this.btnNeuerAntrag.Margin = new System.Windows.Forms.Padding(0);
            this.btnNeuerAntrag.Name = "btnNeuerAntrag";
            this.btnNeuerAntrag.Size = new System.Drawing.Size(220, 23);
            this.btnNeuerAntrag.TabIndex = 5;
            this.btnNeuerAntrag.Text = "&Nächster Schritt: Neuen Antrag erfassen";
            this.btnNeuerAntrag.UseVisualStyleBackColor = true;
            this.btnNeuerAntrag.Click += new System.EventHandler(this.btnNeuerAntrag_Click);
            // 
            // FilterButtonBelege
            // 
            this.FilterButtonBelege.AccessibleRole = System.Windows.Forms.AccessibleRole.SplitButton;
            this.FilterButtonBelege.Image = ((System.Drawing.Image)(resources.GetObject("FilterButtonBelege.Image")));
            this.FilterButtonBelege.Location = new System.Drawing.Point(10, 10);
            this.FilterButtonBelege.Margin = new System.Windows.Forms.Padding(0);
            this.FilterButtonBelege.Name = "FilterButtonBelege";
            this.FilterButtonBelege.Size = new System.Drawing.Size(42, 26);
            this.FilterButtonBelege.TabIndex = 0;
            // 
            // Filter_Label_Belege
            // 
            this.Filter_Label_Belege.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.Filter_Label_Belege, 3);
            this.Filter_Label_Belege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Filter_Label_Belege.Location = new System.Drawing.Point(62, 10);
            this.Filter_Label_Belege.Margin = new System.Windows.Forms.Padding(0);
            this.Filter_Label_Belege.Name = "Filter_Label_Belege";
            this.Filter_Label_Belege.OwnerWorkItem = null;
            this.Filter_Label_Belege.Size = new System.Drawing.Size(448, 26);
            this.Filter_Label_Belege.TabIndex = 6;
            this.Filter_Label_Belege.Text = "headline11";
            // 
            // bindingSourceBelegDarstellung
            // 
            this.bindingSourceBelegDarstellung.DataSource = typeof(BelegDarstellungController);
            // 
            // BelegDarstellungView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(850, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BelegDarstellungView";
            this.Size = new System.Drawing.Size(850, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBelegDarstellung)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
