namespace Torderel.Eufw.Presentation
{
    public partial class SelectCurrencyView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.extendedLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.extendedLinkLabel1 = new Torderel.Framework.Windows.Controls.ExtendedLinkLabel();
            this.chkBaseCurrency = new Torderel.Framework.Windows.Controls.ExtendedCheckBox();
            this.deckWorkspace1 = new Torderel.Framework.Windows.Forms.DeckWorkspace();
            this.txtLongname = new Torderel.Framework.Windows.Controls.ExtendedTextBox();
            this.lblBaseCurrency = new System.Windows.Forms.Label();
            this.extendedGroupBox2 = new Torderel.Framework.Windows.Controls.ExtendedGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.extendedGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.extendedGroupBox2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(192, 149);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.extendedLabel1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.extendedLinkLabel1, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.chkBaseCurrency, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.deckWorkspace1, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtLongname, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblBaseCurrency, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(186, 109);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // extendedLabel1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.extendedLabel1, 3);
            this.extendedLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedLabel1.Location = new System.Drawing.Point(3, 32);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(180, 14);
            this.extendedLabel1.TabIndex = 4;
            this.extendedLabel1.Text = "Beträge umrechnen in:";
            // 
            // extendedLinkLabel1
            // 
            this.extendedLinkLabel1.AccessibleName = "Währungstabelle bearbeiten";
            this.extendedLinkLabel1.AccessibleRole = System.Windows.Forms.AccessibleRole.Link;
            this.tableLayoutPanel2.SetColumnSpan(this.extendedLinkLabel1, 3);
            this.extendedLinkLabel1.HintContent = null;
            this.extendedLinkLabel1.Location = new System.Drawing.Point(3, 79);
            this.extendedLinkLabel1.Name = "extendedLinkLabel1";
            this.extendedLinkLabel1.Size = new System.Drawing.Size(180, 23);
            this.extendedLinkLabel1.TabIndex = 3;
            this.extendedLinkLabel1.TextContent = "Währungstabelle bearbeiten";
            this.extendedLinkLabel1.TextContentFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.extendedLinkLabel1.TextContentHoverFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Underline);
            this.extendedLinkLabel1.UseDefaultImageContent = true;
            this.extendedLinkLabel1.Click += new System.EventHandler(this.extendedLinkLabel1_Click);
            // 
            // chkBaseCurrency
            // 
            this.chkBaseCurrency.AutoSize = true;
            this.chkBaseCurrency.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.tableLayoutPanel2.SetColumnSpan(this.chkBaseCurrency, 2);
            this.chkBaseCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkBaseCurrency.Location = new System.Drawing.Point(3, 3);
            this.chkBaseCurrency.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chkBaseCurrency.Name = "chkBaseCurrency";
            this.chkBaseCurrency.Size = new System.Drawing.Size(106, 18);
            this.chkBaseCurrency.TabIndex = 1;
            this.chkBaseCurrency.Text = "Basiswährung";
            this.chkBaseCurrency.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkBaseCurrency.UseVisualStyleBackColor = true;
            this.chkBaseCurrency.CheckedChanged += new System.EventHandler(this.chkBaseCurrency_CheckedChanged);
            this.chkBaseCurrency.MouseEnter += new System.EventHandler(this.chkBaseCurrency_MouseEnter);
            this.chkBaseCurrency.MouseLeave += new System.EventHandler(this.chkBaseCurrency_MouseLeave);
            // 
            // deckWorkspace1
            // 
            this.deckWorkspace1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deckWorkspace1.Location = new System.Drawing.Point(3, 52);
            this.deckWorkspace1.Name = "deckWorkspace1";
            this.deckWorkspace1.Size = new System.Drawing.Size(64, 21);
            this.deckWorkspace1.TabIndex = 2;
            this.deckWorkspace1.TabStop = false;
            this.deckWorkspace1.Text = "deckWorkspace1";
            this.deckWorkspace1.WorkItem = null;
            this.deckWorkspace1.WorkspaceManager = null;
            // 
            // txtLongname
            // 
            this.txtLongname.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.Left;
            this.tableLayoutPanel2.SetColumnSpan(this.txtLongname, 2);
            this.txtLongname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLongname.Location = new System.Drawing.Point(73, 52);
            this.txtLongname.Name = "txtLongname";
            this.txtLongname.ReadOnly = true;
            this.txtLongname.Size = new System.Drawing.Size(110, 22);
            this.txtLongname.TabIndex = 0;
            this.txtLongname.TabStop = false;
            // 
            // lblBaseCurrency
            // 
            this.lblBaseCurrency.AutoSize = true;
            this.lblBaseCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBaseCurrency.Location = new System.Drawing.Point(109, 3);
            this.lblBaseCurrency.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblBaseCurrency.Name = "lblBaseCurrency";
            this.lblBaseCurrency.Size = new System.Drawing.Size(74, 18);
            this.lblBaseCurrency.TabIndex = 0;
            this.lblBaseCurrency.Text = "label1";
            this.lblBaseCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // extendedGroupBox2
            // 
            this.extendedGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.extendedGroupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.extendedGroupBox2.Controls.Add(this.tableLayoutPanel3);
            this.extendedGroupBox2.Location = new System.Drawing.Point(3, 118);
            this.extendedGroupBox2.Name = "extendedGroupBox2";
            this.extendedGroupBox2.Size = new System.Drawing.Size(186, 28);
            this.extendedGroupBox2.TabIndex = 1;
            this.extendedGroupBox2.Text = "Kurs je 1 Euro";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 13);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(186, 15);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // SelectCurrencyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "SelectCurrencyView";
            this.Size = new System.Drawing.Size(192, 149);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.extendedGroupBox2.ResumeLayout(false);
            this.extendedGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Torderel.Framework.Windows.Controls.ExtendedGroupBox extendedGroupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Torderel.Framework.Windows.Controls.ExtendedCheckBox chkBaseCurrency;
        private Torderel.Framework.Windows.Forms.DeckWorkspace deckWorkspace1;
        private Torderel.Framework.Windows.Controls.ExtendedLinkLabel extendedLinkLabel1;
        private Torderel.Framework.Windows.Controls.ExtendedTextBox txtLongname;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblBaseCurrency;
        private Torderel.Framework.Windows.Controls.ExtendedLabel extendedLabel1;
    }
}
