namespace Torderel.Framework.Windows.Forms
{
    partial class ExceptionReportDialog
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel lowerTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel upperLeftTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel highestTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel upperRightTableLayoutPanel;
        private System.Windows.Forms.Label thirdTextLine;
        private System.Windows.Forms.Label firstTextLine;
        private System.Windows.Forms.Label sendLabel;
        private System.Windows.Forms.LinkLabel linkLabelSecurity;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.PictureBox checkPictureBox;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.RichTextBox richtextboxLogFile;
        private System.Windows.Forms.Button btnPrint;

        #region Designercode

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionReportDialog));
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.highestTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.firstTextLine = new System.Windows.Forms.Label();
            this.linkLabelSecurity = new System.Windows.Forms.LinkLabel();
            this.upperLeftTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.thirdTextLine = new System.Windows.Forms.Label();
            this.upperRightTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSend = new System.Windows.Forms.Button();
            this.checkPictureBox = new System.Windows.Forms.PictureBox();
            this.sendLabel = new System.Windows.Forms.Label();
            this.lowerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.richtextboxLogFile = new System.Windows.Forms.RichTextBox();
            this.baseTableLayoutPanel.SuspendLayout();
            this.highestTableLayoutPanel.SuspendLayout();
            this.upperLeftTableLayoutPanel.SuspendLayout();
            this.upperRightTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkPictureBox)).BeginInit();
            this.lowerTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseTableLayoutPanel
            // 
            resources.ApplyResources(this.baseTableLayoutPanel, "baseTableLayoutPanel");
            this.baseTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(242)))), ((int)(((byte)(239)))));
            this.baseTableLayoutPanel.Controls.Add(this.highestTableLayoutPanel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this.upperLeftTableLayoutPanel, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this.lowerTableLayoutPanel, 0, 3);
            this.baseTableLayoutPanel.Controls.Add(this.richtextboxLogFile, 0, 2);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            // 
            // highestTableLayoutPanel
            // 
            resources.ApplyResources(this.highestTableLayoutPanel, "highestTableLayoutPanel");
            this.highestTableLayoutPanel.Controls.Add(this.firstTextLine, 0, 0);
            this.highestTableLayoutPanel.Controls.Add(this.linkLabelSecurity, 0, 1);
            this.highestTableLayoutPanel.Name = "highestTableLayoutPanel";
            // 
            // firstTextLine
            // 
            resources.ApplyResources(this.firstTextLine, "firstTextLine");
            this.firstTextLine.BackColor = System.Drawing.Color.Transparent;
            this.firstTextLine.Name = "firstTextLine";
            // 
            // linkLabelSecurity
            // 
            this.linkLabelSecurity.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(178)))), ((int)(((byte)(38)))));
            resources.ApplyResources(this.linkLabelSecurity, "linkLabelSecurity");
            this.linkLabelSecurity.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelSecurity.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.linkLabelSecurity.Name = "linkLabelSecurity";
            this.linkLabelSecurity.TabStop = true;
            this.linkLabelSecurity.UseCompatibleTextRendering = true;
            this.linkLabelSecurity.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(121)))), ((int)(((byte)(10)))));
            this.linkLabelSecurity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelDatenschutz_Clicked);
            // 
            // upperLeftTableLayoutPanel
            // 
            resources.ApplyResources(this.upperLeftTableLayoutPanel, "upperLeftTableLayoutPanel");
            this.upperLeftTableLayoutPanel.Controls.Add(this.thirdTextLine, 0, 0);
            this.upperLeftTableLayoutPanel.Controls.Add(this.upperRightTableLayoutPanel, 1, 0);
            this.upperLeftTableLayoutPanel.Name = "upperLeftTableLayoutPanel";
            // 
            // thirdTextLine
            // 
            resources.ApplyResources(this.thirdTextLine, "thirdTextLine");
            this.thirdTextLine.BackColor = System.Drawing.Color.Transparent;
            this.thirdTextLine.Name = "thirdTextLine";
            // 
            // upperRightTableLayoutPanel
            // 
            resources.ApplyResources(this.upperRightTableLayoutPanel, "upperRightTableLayoutPanel");
            this.upperRightTableLayoutPanel.Controls.Add(this.buttonSend, 0, 0);
            this.upperRightTableLayoutPanel.Controls.Add(this.checkPictureBox, 0, 1);
            this.upperRightTableLayoutPanel.Controls.Add(this.sendLabel, 1, 1);
            this.upperRightTableLayoutPanel.Name = "upperRightTableLayoutPanel";
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.upperRightTableLayoutPanel.SetColumnSpan(this.buttonSend, 2);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Text = Torderel.Framework.Windows.Forms.Properties.LocalizableResources.ExceptionReportSend;
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // checkPictureBox
            // 
            resources.ApplyResources(this.checkPictureBox, "checkPictureBox");
            this.checkPictureBox.Name = "checkPictureBox";
            this.checkPictureBox.TabStop = false;
            // 
            // sendLabel
            // 
            resources.ApplyResources(this.sendLabel, "sendLabel");
            this.sendLabel.BackColor = System.Drawing.Color.Transparent;
            this.sendLabel.Name = "sendLabel";
            // 
            // lowerTableLayoutPanel
            // 
            resources.ApplyResources(this.lowerTableLayoutPanel, "lowerTableLayoutPanel");
            this.lowerTableLayoutPanel.Controls.Add(this.btnClose, 3, 0);
            this.lowerTableLayoutPanel.Controls.Add(this.btnSave, 2, 0);
            this.lowerTableLayoutPanel.Controls.Add(this.btnPrint, 1, 0);
            this.lowerTableLayoutPanel.Name = "lowerTableLayoutPanel";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = Torderel.Framework.Windows.Forms.Properties.LocalizableResources.ExceptionReportClose;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickCloseButton);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = Torderel.Framework.Windows.Forms.Properties.LocalizableResources.ExceptionReportSave;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnClickSaveButton);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = Torderel.Framework.Windows.Forms.Properties.LocalizableResources.ExceptionReportPrint;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.OnClickPrintButton);
            // 
            // richtextboxLogFile
            // 
            this.richtextboxLogFile.BackColor = System.Drawing.Color.White;
            this.baseTableLayoutPanel.SetColumnSpan(this.richtextboxLogFile, 4);
            this.richtextboxLogFile.DetectUrls = false;
            resources.ApplyResources(this.richtextboxLogFile, "richtextboxLogFile");
            this.richtextboxLogFile.Name = "richtextboxLogFile";
            this.richtextboxLogFile.ReadOnly = true;
            // 
            // ExceptionReportDialog
            // 
            this.AcceptButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExceptionReportDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ExceptionReportDialog_Load);
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.highestTableLayoutPanel.ResumeLayout(false);
            this.highestTableLayoutPanel.PerformLayout();
            this.upperLeftTableLayoutPanel.ResumeLayout(false);
            this.upperLeftTableLayoutPanel.PerformLayout();
            this.upperRightTableLayoutPanel.ResumeLayout(false);
            this.upperRightTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkPictureBox)).EndInit();
            this.lowerTableLayoutPanel.ResumeLayout(false);
            this.lowerTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
