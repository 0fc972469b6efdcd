using System;
using System.ComponentModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
	partial class WaitingProgressView : Torderel.Framework.PresentationModel.SmartParts.ISmartPartInfoProvider
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private IContainer components = null;

		private Torderel.Framework.Windows.Forms.WindowSmartPartInfo windowSmartPartInfo1;
		private Torderel.Framework.Windows.Controls.ProgressBarView progressBarView1;
		private System.Windows.Forms.Label lblText;

		#region Komponenten-Designer generierter Code

		private Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider infoProvider;
		private void InitializeComponent()
		{
			this.infoProvider = new Torderel.Framework.PresentationModel.SmartParts.SmartPartInfoProvider();
			this.windowSmartPartInfo1 = new Torderel.Framework.Windows.Forms.WindowSmartPartInfo();
			this.progressBarView1 = new Torderel.Framework.Windows.Controls.ProgressBarView();
			this.lblText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// windowSmartPartInfo1
			// 
			this.windowSmartPartInfo1.AcceptButton = null;
			this.windowSmartPartInfo1.BorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.windowSmartPartInfo1.CancelButton = null;
			this.windowSmartPartInfo1.ControlBox = false;
			this.windowSmartPartInfo1.Description = "";
			this.windowSmartPartInfo1.MaximizeBox = false;
			this.windowSmartPartInfo1.MinimizeBox = false;
			this.windowSmartPartInfo1.Modal = true;
			this.windowSmartPartInfo1.ShowIcon = false;
			this.windowSmartPartInfo1.ShowInTaskbar = false;
			this.windowSmartPartInfo1.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.windowSmartPartInfo1.Title = "Bitte warten...";
			this.infoProvider.Items.Add(this.windowSmartPartInfo1);
			// 
			// progressBarView1
			// 
			this.progressBarView1.BackColor = System.Drawing.Color.Transparent;
			this.progressBarView1.Cancelable = false;
			this.progressBarView1.CancelToolTip = "";
			this.progressBarView1.Continuously = true;
			this.progressBarView1.Location = new System.Drawing.Point(49, 61);
			this.progressBarView1.Maximum = 100;
			this.progressBarView1.Name = "progressBarView1";
			this.progressBarView1.ProgressBarToolTip = "";
			this.progressBarView1.Size = new System.Drawing.Size(175, 20);
			this.progressBarView1.SmartPartManager = null;
			this.progressBarView1.Step = 10;
			this.progressBarView1.TabIndex = 5;
			// 
			// lblText
			// 
			this.lblText.AutoSize = true;
			this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblText.Location = new System.Drawing.Point(45, 23);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(106, 20);
			this.lblText.TabIndex = 4;
			this.lblText.Text = "Bitte warten...";
			// 
			// WaitingProgressView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.progressBarView1);
			this.Controls.Add(this.lblText);
			this.Name = "Torderel.Ixrenex.VVpro.WaitingProgressView";
			this.Size = new System.Drawing.Size(268, 104);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Torderel.Framework.PresentationModel.SmartParts.ISmartPartInfoProvider Member
		public Torderel.Framework.PresentationModel.SmartParts.ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
		{
			return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
		}

		public event EventHandler RefreshSmartPartInfo;
		private void FireRefreshSmartPartInfo()
		{
			if (RefreshSmartPartInfo != null)
				RefreshSmartPartInfo(this, EventArgs.Empty);
		}

		#endregion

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

	}
}
