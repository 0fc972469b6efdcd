namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class StepNameErstellenView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepNameErstellenView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.txtBezeichnung = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceStepNameErstellen = new System.Windows.Forms.BindingSource(this.components);
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStepNameErstellen)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 600);
            this.windowSmartPartInfo1.Title = "{0}";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 6;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.txtBezeichnung, 3, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 3);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 8;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // txtBezeichnung
            // 
            this.txtBezeichnung.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtBezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceStepNameErstellen, "ZertifikatNameFree", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtBezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBezeichnung.Location = new System.Drawing.Point(114, 128);
            this.txtBezeichnung.Margin = new System.Windows.Forms.Padding(0);
            this.txtBezeichnung.Name = "txtBezeichnung";
            this.txtBezeichnung.Size = new System.Drawing.Size(120, 22);
            this.txtBezeichnung.TabIndex = 3;
            this.txtBezeichnung.Leave += new System.EventHandler(this.txtBezeichnung_Leave);
            // 
            // bindingSourceStepNameErstellen
            // 
            this.bindingSourceStepNameErstellen.DataSource = typeof(ZertifikatWizardController);
            this.bindingSourceStepNameErstellen.CurrentItemChanged += new System.EventHandler(this.bindingSourceStepNameErstellen_CurrentItemChanged);
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.Location = new System.Drawing.Point(10, 128);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(94, 22);
            this.extendedLabel3.TabIndex = 2;
            this.extendedLabel3.Text = "Bezeichnung:";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Center;
            // 
            // extendedLabel2
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel2, 4);
            this.extendedLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel2.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(780, 56);
            this.extendedLabel2.TabIndex = 0;
            this.extendedLabel2.Text = resources.GetString("extendedLabel2.Text");
            // 
            // extendedLabel1
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 4);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(10, 86);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(780, 32);
            this.extendedLabel1.TabIndex = 1;
            this.extendedLabel1.Text = "Als ersten Schritt legen Sie bitte eine eindeutige, bislang noch nicht verwendete Bezeichnung für das Zertifikatspaar an.";
            // 
            // StepNameErstellenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.StepNameErstellenView";
            this.Size = new System.Drawing.Size(800, 600);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStepNameErstellen)).EndInit();
            this.ResumeLayout(false);
        }

        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtBezeichnung;
        private System.Windows.Forms.BindingSource bindingSourceStepNameErstellen;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
    }
}
