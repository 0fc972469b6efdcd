namespace Torderel.Ixrenex.VVpro.Presentation
{
    public partial class SelectBeraterMandantNummerView
    {
        private System.Windows.Forms.BindingSource bindingSourceSelectBeraterMandantNummer;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtMandantNummer;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtBeraternummer;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel3;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAbort;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtMandantNummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceSelectBeraterMandantNummer = new System.Windows.Forms.BindingSource(this.components);
            this.txtBeraternummer = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelectBeraterMandantNummer)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.BorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.HelpButton = true;
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.windowSmartPartInfo1.Title = "{0}";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(3, 0);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbort.Location = new System.Drawing.Point(93, 0);
            this.btnAbort.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(83, 23);
            this.btnAbort.TabIndex = 6;
            this.btnAbort.Text = "Abbrechen";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.Controls.Add(this.txtMandantNummer, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtBeraternummer, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.extendedLabel3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(362, 201);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtMandantNummer
            // 
            this.txtMandantNummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtMandantNummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSourceSelectBeraterMandantNummer, "MandantNummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMandantNummer.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Std;
            this.txtMandantNummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMandantNummer.FormatString = "####0";
            this.txtMandantNummer.InputMask = "######";
            this.txtMandantNummer.Location = new System.Drawing.Point(183, 105);
            this.txtMandantNummer.Name = "txtMandantNummer";
            this.txtMandantNummer.Size = new System.Drawing.Size(170, 22);
            this.txtMandantNummer.TabIndex = 4;
            this.txtMandantNummer.Validating += new System.ComponentModel.CancelEventHandler(this.txtMandantNummer_Validating);
            // 
            // bindingSourceSelectBeraterMandantNummer
            // 
            this.bindingSourceSelectBeraterMandantNummer.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.SelectBeraterMandantNummerController);
            // 
            // txtBeraternummer
            // 
            this.txtBeraternummer.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.txtBeraternummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSourceSelectBeraterMandantNummer, "BeraterNummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtBeraternummer.TorderelFormatType = Torderel.Framework.Windows.Controls.FormatType.Std;
            this.txtBeraternummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBeraternummer.FormatString = "####0";
            this.txtBeraternummer.InputMask = "######";
            this.txtBeraternummer.Location = new System.Drawing.Point(183, 77);
            this.txtBeraternummer.Name = "txtBeraternummer";
            this.txtBeraternummer.Size = new System.Drawing.Size(170, 22);
            this.txtBeraternummer.TabIndex = 3;
            this.txtBeraternummer.Validating += new System.ComponentModel.CancelEventHandler(this.txtBeraternummer_Validating);
            // 
            // extendedLabel3
            // 
            this.extendedLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel3.Location = new System.Drawing.Point(7, 105);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(170, 22);
            this.extendedLabel3.TabIndex = 2;
            this.extendedLabel3.Text = "Mandant";
            // 
            // extendedLabel2
            // 
            this.extendedLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel2.Location = new System.Drawing.Point(7, 77);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(170, 22);
            this.extendedLabel2.TabIndex = 1;
            this.extendedLabel2.Text = "Berater";
            // 
            // extendedLabel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 2);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(7, 7);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(346, 64);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = "Beim Mandanten \'%MANDANT%\' wurde der Leistung \'EU-Vorsteuervergütung\' noch kein Ber" +
    "ater und Mandant zugeordnet. Bitte erfassen Sie jetzt die Berater-/Mandantennumme" +
    "r.";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnOk, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAbort, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(180, 174);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(176, 23);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // SelectBeraterMandantNummerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.SelectBeraterMandantNummerView";
            this.Size = new System.Drawing.Size(362, 201);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSelectBeraterMandantNummer)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
