using System.ComponentModel;
using System.Windows.Forms;
using Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class AuswahlUnternehmensaktivitätView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region### Designer Code ### not (yet) manual editable!
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuswahlUnternehmensaktivitätView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1 = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.txtSuchen = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.extendedLabel4 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel3 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.txtEingabe = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.bindingSourceAuswahlUnternehmensaktivität = new System.Windows.Forms.BindingSource(this.components);
            this.treeUnternehmensaktivitaet = new Torderel.Framework.Windows.Controls.ExtendedTree();
            this.extendedGroupBox1 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel2 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLabel6 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.btnSuchen = new System.Windows.Forms.Button();
            this.helpButton1 = new Torderel.Framework.Windows.Controls.HelpButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.extendedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAuswahlUnternehmensaktivität)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.CancelButton = this.btnAbbrechen;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(800, 700);
            this.windowSmartPartInfo1.Modal = true;
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.ShowInTaskbar = false;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(800, 700);
            this.windowSmartPartInfo1.Title = "Unternehmensaktivitäten";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Right));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(710, 612);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.btnAbbrechen.TabIndex = 11;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // extendedTableLayoutPanel1
            // 
            this.extendedTableLayoutPanel1.ColumnCount = 15;
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.extendedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.Controls.Add(this.txtSuchen, 8, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel4, 8, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel3, 4, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.txtEingabe, 1, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.treeUnternehmensaktivitaet, 1, 11);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedGroupBox1, 1, 3);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel1, 1, 1);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel2, 1, 5);
            this.extendedTableLayoutPanel1.Controls.Add(this.extendedLabel6, 1, 9);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnAbbrechen, 13, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnSuchen, 10, 7);
            this.extendedTableLayoutPanel1.Controls.Add(this.helpButton1, 1, 13);
            this.extendedTableLayoutPanel1.Controls.Add(this.btnOK, 11, 13);
            this.extendedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.extendedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedTableLayoutPanel1.Name = "extendedTableLayoutPanel1";
            this.extendedTableLayoutPanel1.RowCount = 15;
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.extendedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.extendedTableLayoutPanel1.Size = new System.Drawing.Size(800, 650);
            this.extendedTableLayoutPanel1.TabIndex = 0;
            // 
            // txtSuchen
            // 
            this.txtSuchen.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtSuchen.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Top;
            this.txtSuchen.Location = new System.Drawing.Point(313, 111);
            this.txtSuchen.Margin = new System.Windows.Forms.Padding(0);
            this.txtSuchen.Name = "txtSuchen";
            this.txtSuchen.Size = new System.Drawing.Size(180, 22);
            this.txtSuchen.TabIndex = 6;
            this.txtSuchen.TextChanged += new System.EventHandler(this.extendedTextBox1_TextChanged_1);
            this.txtSuchen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSuchen_KeyPress);
            // 
            // extendedLabel4
            // 
            this.extendedLabel4.Location = new System.Drawing.Point(313, 83);
            this.extendedLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel4.Name = "extendedLabel4";
            this.extendedLabel4.Size = new System.Drawing.Size(124, 20);
            this.extendedLabel4.TabIndex = 3;
            this.extendedLabel4.Text = "Volltextsuche:";
            this.extendedLabel4.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // extendedLabel3
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel3, 2);
            this.extendedLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel3.Location = new System.Drawing.Point(130, 111);
            this.extendedLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel3.Name = "extendedLabel3";
            this.extendedLabel3.Size = new System.Drawing.Size(105, 23);
            this.extendedLabel3.TabIndex = 5;
            this.extendedLabel3.Text = "(z.B. 02.10)";
            this.extendedLabel3.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // txtEingabe
            // 
            this.txtEingabe.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtEingabe.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Top;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.txtEingabe, 2);
            this.txtEingabe.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceAuswahlUnternehmensaktivität, "Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEingabe.Location = new System.Drawing.Point(10, 111);
            this.txtEingabe.Margin = new System.Windows.Forms.Padding(0);
            this.txtEingabe.Name = "txtEingabe";
            this.txtEingabe.Size = new System.Drawing.Size(110, 22);
            this.txtEingabe.TabIndex = 4;
            this.txtEingabe.TextChanged += new System.EventHandler(this.extendedTextBox1_TextChanged);
            // 
            // bindingSourceAuswahlUnternehmensaktivität
            // 
            this.bindingSourceAuswahlUnternehmensaktivität.DataSource = typeof(Torderel.Ixrenex.VVpro.Presentation.AuswahlUnternehmensaktivitätController);
            // 
            // treeUnternehmensaktivitaet
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.treeUnternehmensaktivitaet, 13);
            this.treeUnternehmensaktivitaet.CommandBarHost = null;
            this.treeUnternehmensaktivitaet.DeleteQuestionMessage = null;
            this.treeUnternehmensaktivitaet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeUnternehmensaktivitaet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeUnternehmensaktivitaet.LocalUpdateActionRoutes = true;
            this.treeUnternehmensaktivitaet.Location = new System.Drawing.Point(10, 187);
            this.treeUnternehmensaktivitaet.Margin = new System.Windows.Forms.Padding(0);
            this.treeUnternehmensaktivitaet.Name = "treeUnternehmensaktivitaet";
            this.treeUnternehmensaktivitaet.Size = new System.Drawing.Size(780, 415);
            this.treeUnternehmensaktivitaet.TabIndex = 9;
            this.treeUnternehmensaktivitaet.TreeContextMenuKey = "Torderel.Framework.Windows.Controls.TreeContextMenu";
            this.treeUnternehmensaktivitaet.TreeNodeContextMenuKey = "Torderel.Framework.Windows.Controls.TreeNodeContextMenu";
            this.treeUnternehmensaktivitaet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeUnternehmensaktivitaet_MouseClick);
            this.treeUnternehmensaktivitaet.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeUnternehmensaktivitaet_MouseDoubleClick);
            // 
            // extendedGroupBox1
            // 
            this.extendedGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedGroupBox1, 13);
            this.extendedGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGroupBox1.Location = new System.Drawing.Point(10, 50);
            this.extendedGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedGroupBox1.Name = "extendedGroupBox1";
            this.extendedGroupBox1.Size = new System.Drawing.Size(780, 23);
            this.extendedGroupBox1.TabIndex = 1;
            this.extendedGroupBox1.TabStop = false;
            this.extendedGroupBox1.Text = "Unternehmensaktivität";
            // 
            // extendedLabel1
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel1, 13);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(10, 10);
            this.extendedLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(780, 30);
            this.extendedLabel1.TabIndex = 0;
            this.extendedLabel1.Text = "Hier können Sie die Unternehmensaktivität auswählen. Hierzu können Sie den Code di" +
                "rekt eingeben, oder wählen Sie den entsprechenden Eintrag aus.";
            // 
            // extendedLabel2
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel2, 2);
            this.extendedLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.extendedLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel2.Location = new System.Drawing.Point(10, 83);
            this.extendedLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel2.Name = "extendedLabel2";
            this.extendedLabel2.Size = new System.Drawing.Size(110, 23);
            this.extendedLabel2.TabIndex = 2;
            this.extendedLabel2.Text = "Direkteingabe:";
            this.extendedLabel2.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // extendedLabel6
            // 
            this.extendedTableLayoutPanel1.SetColumnSpan(this.extendedLabel6, 2);
            this.extendedLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel6.Location = new System.Drawing.Point(10, 154);
            this.extendedLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.extendedLabel6.Name = "extendedLabel6";
            this.extendedLabel6.Size = new System.Drawing.Size(110, 23);
            this.extendedLabel6.TabIndex = 8;
            this.extendedLabel6.Text = "Auswahl:";
            this.extendedLabel6.VerticalAlign = Torderel.Framework.Windows.Controls.VerticalAlignment.Bottom;
            // 
            // btnSuchen
            // 
            this.btnSuchen.Location = new System.Drawing.Point(500, 111);
            this.btnSuchen.Margin = new System.Windows.Forms.Padding(0);
            this.btnSuchen.Name = "btnSuchen";
            this.btnSuchen.Size = new System.Drawing.Size(80, 23);
            this.btnSuchen.TabIndex = 7;
            this.btnSuchen.Text = "&Suchen";
            this.btnSuchen.UseVisualStyleBackColor = true;
            this.btnSuchen.Click += new System.EventHandler(this.btnSuchen_Click);
            // 
            // helpButton1
            // 
            this.helpButton1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.extendedTableLayoutPanel1.SetColumnSpan(this.helpButton1, 2);
            this.helpButton1.HelpManager = null;
            this.helpButton1.Image = ((System.Drawing.Image)(resources.GetObject("helpButton1.Image")));
            this.helpButton1.Location = new System.Drawing.Point(10, 612);
            this.helpButton1.Margin = new System.Windows.Forms.Padding(0);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(24, 23);
            this.helpButton1.TabIndex = 12;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Right));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(620, 612);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AuswahlUnternehmensaktivitätView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedTableLayoutPanel1);
            this.Name = "Torderel.Ixrenex.VVpro.AuswahlUnternehmensaktivitätView";
            this.Size = new System.Drawing.Size(800, 650);
            this.extendedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAuswahlUnternehmensaktivität)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion 

        private System.Windows.Forms.BindingSource bindingSourceAuswahlUnternehmensaktivität;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private ExtendedTableLayoutPanel extendedTableLayoutPanel1;
        private ExtendedLabel extendedLabel1;
        private ExtendedGroupBox extendedGroupBox1;
        private ExtendedLabel extendedLabel2;
        private ExtendedLabel extendedLabel6;
        private ExtendedTree treeUnternehmensaktivitaet;
        private Button btnOK;
        private Button btnAbbrechen;
        private ExtendedLabel extendedLabel3;
        private ExtendedTextBox txtEingabe;
        private ExtendedLabel extendedLabel4;
        private ExtendedTextBox txtSuchen;
        private Button btnSuchen;
        private HelpButton helpButton1;
        private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
    }
}
