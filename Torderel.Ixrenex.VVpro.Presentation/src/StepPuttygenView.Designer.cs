namespace Torderel.Ixrenex.VVpro.Presentation
{
  partial class StepPuttygenView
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepPuttygenView));
      this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
      this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
      this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
      this.btnPuttyGen = new System.Windows.Forms.Button();
      this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
      this.bindingSourcePuttyGen = new System.Windows.Forms.BindingSource(this.components);
      this.extendedTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePuttyGen)).BeginInit();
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
      // extendedTableLayoutPanel1
      // 
      this.extendedTableLayoutPanel1.ColumnCount = 5;
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
      this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 1);
      this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 3);
      this.extendedTableLayoutPanel1.Controls.Add(this.btnPuttyGen, 1, 5);
      this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
      this.extendedTableLayoutPanel1.RowCount = 8;
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
      this.extendedTableLayoutPanel1.TabIndex = 0;
      // 
      // extendedLabel2
      // 
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel2, 3);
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
      this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 3);
      this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.extendedLabel1.Location = new System.Drawing.Point(10, 86);
      this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
      this.extendedLabel1.Name = "extendedLabel1";
      this.extendedLabel1.Size = new System.Drawing.Size(780, 68);
      this.extendedLabel1.TabIndex = 1;
      this.extendedLabel1.Text = resources.GetString("extendedLabel1.Text");
      // 
      // btnPuttyGen
      // 
      this.btnPuttyGen.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSourcePuttyGen, "PuttyGenActive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.btnPuttyGen.Location = new System.Drawing.Point(10, 174);
      this.btnPuttyGen.Margin = new System.Windows.Forms.Padding(0);
      this.btnPuttyGen.Name = "btnPuttyGen";
      this.btnPuttyGen.Size = new System.Drawing.Size(134, 23);
      this.btnPuttyGen.TabIndex = 2;
      this.btnPuttyGen.Text = "PPK-Datei erzeugen";
      this.btnPuttyGen.UseVisualStyleBackColor = true;
      this.btnPuttyGen.Click += new System.EventHandler(this.btnPuttyGen_Click);
      // 
      // bindingSourcePuttyGen
      // 
      this.bindingSourcePuttyGen.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.ZertifikatWizardController);
      this.bindingSourcePuttyGen.CurrentItemChanged += new System.EventHandler(this.bindingSourcePuttyGen_CurrentItemChanged);
      // 
      // StepPuttygenView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.extendedTableLayoutPanel1);
      this.Name = "Torderel.Ixrenex.VVpro.StepPuttygenView";
      this.Size = new System.Drawing.Size(800, 600);
      this.Load += new System.EventHandler(this.StepPuttygenView_Load);
      this.extendedTableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePuttyGen)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel extendedTableLayoutPanel1;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
    private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
    private System.Windows.Forms.Button btnPuttyGen;
    private System.Windows.Forms.BindingSource bindingSourcePuttyGen;
    private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
    private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
  }
}
