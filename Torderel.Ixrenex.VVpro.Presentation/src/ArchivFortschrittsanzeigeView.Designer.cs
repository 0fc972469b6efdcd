namespace Torderel.Ixrenex.VVpro.Presentation {
    partial class ArchivFortschrittsanzeigeView
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
        private Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel tlpFortschrittsanzeige;
        private Torderel.Framework.Windows.Controls.ExtendedLabel lbText;
        private System.Windows.Forms.PictureBox pictureBox1;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArchivFortschrittsanzeigeView));
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.tlpFortschrittsanzeige = new Torderel.Framework.Windows.Controls.ExtendedTableLayoutPanel();
            this.lbText = new Torderel.Framework.Windows.Controls.ExtendedLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tlpFortschrittsanzeige.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // windowSmartPartInfo1
            // 
            this.windowSmartPartInfo1.AcceptButton = null;
            this.windowSmartPartInfo1.AllowClose = false;
            this.windowSmartPartInfo1.CancelButton = null;
            this.windowSmartPartInfo1.ControlBox = false;
            this.windowSmartPartInfo1.Description = "";
            this.windowSmartPartInfo1.MaximizeBox = false;
            this.windowSmartPartInfo1.MaximumSize = new System.Drawing.Size(246, 150);
            this.windowSmartPartInfo1.MinimizeBox = false;
            this.windowSmartPartInfo1.MinimumSize = new System.Drawing.Size(246, 150);
            this.windowSmartPartInfo1.ShowIcon = false;
            this.windowSmartPartInfo1.Size = new System.Drawing.Size(246, 150);
            this.windowSmartPartInfo1.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.windowSmartPartInfo1.Title = "EU-Vorsteuervergütung / Archivierung";
            this.infoProvider.Items.Add(this.windowSmartPartInfo1);
            // 
            // tlpFortschrittsanzeige
            // 
            this.tlpFortschrittsanzeige.ColumnCount = 3;
            this.tlpFortschrittsanzeige.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpFortschrittsanzeige.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpFortschrittsanzeige.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpFortschrittsanzeige.Controls.Add(this.lbText, 1, 3);
            this.tlpFortschrittsanzeige.Controls.Add(this.pictureBox1, 1, 1);
            this.tlpFortschrittsanzeige.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFortschrittsanzeige.Location = new System.Drawing.Point(0, 0);
            this.tlpFortschrittsanzeige.Name = "tlpFortschrittsanzeige";
            this.tlpFortschrittsanzeige.RowCount = 5;
            this.tlpFortschrittsanzeige.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpFortschrittsanzeige.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpFortschrittsanzeige.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpFortschrittsanzeige.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFortschrittsanzeige.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpFortschrittsanzeige.Size = new System.Drawing.Size(246, 118);
            this.tlpFortschrittsanzeige.TabIndex = 0;
            // 
            // lbText
            // 
            this.lbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbText.Location = new System.Drawing.Point(25, 78);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(194, 14);
            this.lbText.TabIndex = 1;
            this.lbText.Text = "Daten werden geladen...";
            this.lbText.TextAlign = Torderel.Framework.Windows.Controls.Alignment.NearCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(101, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(41, 44);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ArchivFortschrittsanzeigeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpFortschrittsanzeige);
            this.Name = "ArchivFortschrittsanzeigeView";
            this.Size = new System.Drawing.Size(246, 118);
            this.tlpFortschrittsanzeige.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
