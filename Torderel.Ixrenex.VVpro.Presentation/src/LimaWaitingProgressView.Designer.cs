namespace Torderel.Ixrenex.VVpro.Presentation
{
    partial class LimaWaitingProgressView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private Torderel.Framework.Windows.Controls.ProgressBarView limaProgressBarView1;
        private Torderel.Framework.Windows.Forms.WindowSmartPartInfo LimaWindowSmartPartInfo1;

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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.limaProgressBarView1 = new Torderel.Framework.Windows.Controls.ProgressBarView();
            this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
            this.LimaWindowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(273, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Lizenzanfrage läuft - bitte warten ...";
            this.label1.UseWaitCursor = true;
            // 
            // limaProgressBarView1
            // 
            this.limaProgressBarView1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.limaProgressBarView1.BackColor = System.Drawing.Color.Transparent;
            this.limaProgressBarView1.Cancelable = false;
            this.limaProgressBarView1.CancelToolTip = "";
            this.limaProgressBarView1.Continuously = true;
            this.limaProgressBarView1.Location = new System.Drawing.Point(21, 68);
            this.limaProgressBarView1.Maximum = 100;
            this.limaProgressBarView1.Name = "limaProgressBarView1";
            this.limaProgressBarView1.ProgressBarToolTip = "";
            this.limaProgressBarView1.Size = new System.Drawing.Size(259, 25);
            this.limaProgressBarView1.SmartPartManager = null;
            this.limaProgressBarView1.Step = 10;
            this.limaProgressBarView1.TabIndex = 1;
            this.limaProgressBarView1.UseWaitCursor = true;
            // 
            // LimaWindowSmartPartInfo1
            // 
            this.LimaWindowSmartPartInfo1.AcceptButton = null;
            this.LimaWindowSmartPartInfo1.BorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LimaWindowSmartPartInfo1.CancelButton = null;
            this.LimaWindowSmartPartInfo1.ControlBox = false;
            this.LimaWindowSmartPartInfo1.Description = "";
            this.LimaWindowSmartPartInfo1.MaximizeBox = false;
            this.LimaWindowSmartPartInfo1.MinimizeBox = false;
            this.LimaWindowSmartPartInfo1.Modal = true;
            this.LimaWindowSmartPartInfo1.ShowIcon = false;
            this.LimaWindowSmartPartInfo1.ShowInTaskbar = false;
            this.LimaWindowSmartPartInfo1.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.LimaWindowSmartPartInfo1.Title = "EU-Vorsteuervergütung";
            this.infoProvider.Items.Add(this.LimaWindowSmartPartInfo1);
            // 
            // LimaWaitingProgressView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.limaProgressBarView1);
            this.Controls.Add(this.label1);
            this.Name = "LimaWaitingProgressView";
            this.Size = new System.Drawing.Size(318, 124);
            this.UseWaitCursor = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
