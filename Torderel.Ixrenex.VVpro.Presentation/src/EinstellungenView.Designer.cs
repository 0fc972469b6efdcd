namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class EinstellungenView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EinstellungenView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.labelUeberschrift = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.deckWorkspace = new Torderel.Framework.Windows.Forms.DeckWorkspace();
            this.treeEinstellungen = new Torderel.Framework.Windows.Controls.ExtendedTree();
            this.btnOk = new System.Windows.Forms.Button();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.bindingSourceEinstellungen = new System.Windows.Forms.BindingSource(this.components);
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungen)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = this.btnAbbrechen;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(800, 600);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 650);
            this.windowSmartPartInfo1.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.windowSmartPartInfo1.Title = "EU-Vorsteuervergütung - Einstellungen";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(704, 562);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechen.TabIndex = 5;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 10;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Controls.Add(this.labelUeberschrift, 3, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.deckWorkspace, 3, 2);
            this.extendedTableLayoutPanel1.Controls.Add(this.treeEinstellungen, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnOk, 6, 4);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 8, 4);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 4);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnUebernehmen, 3, 4);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 6;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // labelUeberschrift
            // 
            this.labelUeberschrift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.extendedTableLayoutPanel1.SetColumnSpan(this.labelUeberschrift, 6);
            this.labelUeberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUeberschrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUeberschrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.labelUeberschrift.Location = new System.Drawing.Point(165, 10);
            this.labelUeberschrift.Margin = new System.Windows.Forms.Padding(0);
            this.labelUeberschrift.Name = "labelUeberschrift";
            this.labelUeberschrift.Size = new System.Drawing.Size(619, 40);
            this.labelUeberschrift.TabIndex = 1;
            this.labelUeberschrift.Text = "Überschrift";
            this.labelUeberschrift.TextAlign = Torderel.Framework.Windows.Controls.Alignment.Left;
            this.labelUeberschrift.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
            // 
            // deckWorkspace
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.deckWorkspace, 6);
            this.deckWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deckWorkspace.Location = new System.Drawing.Point(165, 50);
            this.deckWorkspace.Margin = new System.Windows.Forms.Padding(0);
            this.deckWorkspace.Name = "deckWorkspace";
            this.deckWorkspace.Size = new System.Drawing.Size(619, 502);
            this.deckWorkspace.TabIndex = 1;
            this.deckWorkspace.TabStop = false;
            this.deckWorkspace.Text = "deckWorkspace1";
            this.deckWorkspace.WorkItem = null;
            this.deckWorkspace.WorkspaceManager = null;
            // 
            // treeEinstellungen
            // 
            this.treeEinstellungen.CommandBarHost = null;
            this.treeEinstellungen.DeleteQuestionMessage = null;
            this.treeEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeEinstellungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeEinstellungen.LocalUpdateActionRoutes = true;
            this.treeEinstellungen.Location = new System.Drawing.Point(10, 10);
            this.treeEinstellungen.Margin = new System.Windows.Forms.Padding(0);
            this.treeEinstellungen.Name = "treeEinstellungen";
            this.extendedTableLayoutPanel1.SetRowSpan(this.treeEinstellungen, 2);
            this.treeEinstellungen.Size = new System.Drawing.Size(150, 542);
            this.treeEinstellungen.TabIndex = 0;
            this.treeEinstellungen.TreeContextMenuKey = "Torderel.Framework.Windows.Controls.TreeContextMenu";
            this.treeEinstellungen.TreeNodeContextMenuKey = "Torderel.Framework.Windows.Controls.TreeNodeContextMenu";
            this.treeEinstellungen.AfterSelect += new Torderel.Framework.Windows.Controls.ExtendedTreeEventHandler(this.treeEinstellungen_AfterSelect);
            this.treeEinstellungen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeEinstellungen_KeyDown);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(619, 562);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // helpButton1
            // 
            this.helpButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton1.HelpManager = null;
            this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
            this.helpButton1.Location = new System.Drawing.Point(10, 563);
            this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(23, 22);
            this.helpButton1.TabIndex = 2;
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUebernehmen.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourceEinstellungen, "bDirty", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnUebernehmen.Location = new System.Drawing.Point(435, 562);
            this.btnUebernehmen.Margin = new System.Windows.Forms.Padding(0);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(80, 23);
            this.btnUebernehmen.TabIndex = 3;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Visible = false;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // bindingSourceEinstellungen
            // 
            this.bindingSourceEinstellungen.DataSource = typeof(EinstellungenController);
            // 
            // EinstellungenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EinstellungenView";
            this.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEinstellungen)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource bindingSourceEinstellungen;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Forms.DeckWorkspace deckWorkspace;
        private Torderel.Framework.Windows.Controls.ExtendedLabel labelUeberschrift;
        private Torderel.Framework.Windows.Controls.ExtendedTree treeEinstellungen;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAbbrechen;
        private Torderel.Framework.Windows.Controls.HelpButton helpButton1;
        private System.Windows.Forms.Button btnUebernehmen;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
    }
}
