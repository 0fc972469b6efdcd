namespace Torderel.Ixrenex.VVpro.Presentation
{
  partial class StepPEMwaehlenView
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepPEMwaehlenView));
      this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
      this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
      this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
      this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.txtPEMDatei = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
      this.bindingSourceStepPEMwaehlen = new System.Windows.Forms.BindingSource(this.components);
      this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.button1 = new System.Windows.Forms.Button();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.extendedTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStepPEMwaehlen)).BeginInit();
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
      this.extendedTableLayoutPanel1.ColumnCount = 7;
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 1, 3);
      this.extendedTableLayoutPanel1.Controls.Add(this.txtPEMDatei, 3, 7);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 1, 7);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 1);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 5);
      this.extendedTableLayoutPanel1.Controls.Add(this.button1, 5, 7);
      this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
      this.extendedTableLayoutPanel1.RowCount = 10;
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
      this.extendedTableLayoutPanel1.TabIndex = 0;
      // 
      // extendedLabel4
      // 
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel4, 5);
      this.extendedLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedLabel4.Location = new System.Drawing.Point(10, 86);
      this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel4.Name = "extendedLabel4";
      this.extendedLabel4.Size = new System.Drawing.Size(780, 80);
      this.extendedLabel4.TabIndex = 5;
      this.extendedLabel4.Text = resources.GetString("extendedLabel4.Text");
      // 
      // txtPEMDatei
      // 
      this.txtPEMDatei.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
      this.txtPEMDatei.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceStepPEMwaehlen, "PEMDateiname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.txtPEMDatei.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtPEMDatei.Location = new System.Drawing.Point(120, 228);
      this.txtPEMDatei.Margin = new System.Windows.Forms.Padding(0);
      this.txtPEMDatei.Name = "txtPEMDatei";
      this.txtPEMDatei.ReadOnly = true;
      this.txtPEMDatei.Size = new System.Drawing.Size(628, 22);
      this.txtPEMDatei.TabIndex = 3;
      // 
      // bindingSourceStepPEMwaehlen
      // 
      this.bindingSourceStepPEMwaehlen.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.ZertifikatWizardController);
      this.bindingSourceStepPEMwaehlen.CurrentItemChanged += new System.EventHandler(this.bindingSourceStepPEMwaehlen_CurrentItemChanged);
      // 
      // extendedLabel3
      // 
      this.extendedLabel3.Location = new System.Drawing.Point(10, 228);
      this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel3.Name = "extendedLabel3";
      this.extendedLabel3.Size = new System.Drawing.Size(100, 23);
      this.extendedLabel3.TabIndex = 2;
      this.extendedLabel3.Text = "PEM-Datei:";
      this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Middle;
      // 
      // extendedLabel2
      // 
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel2, 5);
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
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 5);
      this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedLabel1.Location = new System.Drawing.Point(10, 186);
      this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel1.Name = "extendedLabel1";
      this.extendedLabel1.Size = new System.Drawing.Size(780, 32);
      this.extendedLabel1.TabIndex = 1;
      this.extendedLabel1.Text = "Wählen Sie nun die vom BZSt erhaltene PEM-Datei aus.";
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(758, 228);
      this.button1.Margin = new System.Windows.Forms.Padding(0);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(32, 23);
      this.button1.TabIndex = 4;
      this.button1.Text = "...";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.Filter = "PEM Dateien | *.pem";
      // 
      // StepPEMwaehlenView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.extendedTableLayoutPanel1);
      this.Name = "Torderel.Ixrenex.VVpro.StepPEMwaehlenView";
      this.Size = new System.Drawing.Size(800, 600);
      this.extendedTableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceStepPEMwaehlen)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
    private Torderel.Framework.Windows.Controls.ExtendedTextBox txtPEMDatei;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.BindingSource bindingSourceStepPEMwaehlen;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel4;
    private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
    private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
  }
}
