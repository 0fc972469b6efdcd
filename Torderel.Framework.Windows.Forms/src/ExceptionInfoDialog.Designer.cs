namespace Torderel.Framework.Windows.Forms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Formualar class for designer
	/// </summary>
	partial class ExceptionInfoDialog
	{
		/// <summary>
		/// Icon of the exception dialog
		/// </summary>
		private PictureBox pictureBoxIcon;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Close ExceptionInfoDialog
		/// </summary>
		private Button buttonClose;

		/// <summary>
		/// Setting the Exceptionnumber beginning with SOLVERIA
		/// </summary>
		private Label labelExceptionNo;

		/// <summary>
		/// Buttoncommand for the DropDown-Choice
		/// </summary>
		private Button buttonCommand;

		/// <summary>
		/// TablelayoutPanel, which is there for designer
		/// </summary>
		private TableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Richtextbox for a knownproblem (not shown in other cases)
		/// </summary>
		private RichTextBox richTextBoxExceptionInfo;

		/// <summary>
		/// Label for the main information text
		/// </summary>
		private Label labelUserInfo1;

		/// <summary>
		/// Label for an additional information text
		/// </summary>
		private Label labelUserInfo2;

		/// <summary>
		/// Decision of Showing the Exception or sending it via interop, if an servicetickettool is installed and reachable
		/// </summary>
		private ComboBox decisionComboBox;

		private Panel helpdokuPanel;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionInfoDialog));
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelExceptionNo = new System.Windows.Forms.Label();
			this.buttonCommand = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelUserInfo1 = new System.Windows.Forms.Label();
			this.labelUserInfo2 = new System.Windows.Forms.Label();
			this.richTextBoxExceptionInfo = new System.Windows.Forms.RichTextBox();
			this.helpdokuPanel = new System.Windows.Forms.Panel();
			this.decisionComboBox = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxIcon
			// 
			resources.ApplyResources(this.pictureBoxIcon, "pictureBoxIcon");
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.tableLayoutPanel1.SetRowSpan(this.pictureBoxIcon, 5);
			this.pictureBoxIcon.TabStop = false;
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Text = global::Torderel.Framework.Windows.Forms.Properties.LocalizableResources.ExceptionReportClose;
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.OnClickButtonClose);
			// 
			// labelExceptionNo
			// 
			resources.ApplyResources(this.labelExceptionNo, "labelExceptionNo");
			this.labelExceptionNo.BackColor = System.Drawing.Color.Transparent;
			this.labelExceptionNo.CausesValidation = false;
			this.labelExceptionNo.ForeColor = System.Drawing.Color.FromArgb(
				((int)(((byte)(101)))),
				((int)(((byte)(99)))),
				((int)(((byte)(99)))));
			this.labelExceptionNo.Name = "labelExceptionNo";
			// 
			// buttonCommand
			// 
			resources.ApplyResources(this.buttonCommand, "buttonCommand");
			this.buttonCommand.Name = "buttonCommand";
			this.buttonCommand.UseVisualStyleBackColor = true;
			this.buttonCommand.Click += new System.EventHandler(this.OnClickBtnCommand);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.pictureBoxIcon, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelExceptionNo, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelUserInfo1, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelUserInfo2, 3, 5);
			this.tableLayoutPanel1.Controls.Add(this.richTextBoxExceptionInfo, 3, 7);
			this.tableLayoutPanel1.Controls.Add(this.helpdokuPanel, 3, 9);
			this.tableLayoutPanel1.Controls.Add(this.decisionComboBox, 3, 11);
			this.tableLayoutPanel1.Controls.Add(this.buttonClose, 7, 13);
			this.tableLayoutPanel1.Controls.Add(this.buttonCommand, 5, 11);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// labelUserInfo1
			// 
			resources.ApplyResources(this.labelUserInfo1, "labelUserInfo1");
			this.labelUserInfo1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.SetColumnSpan(this.labelUserInfo1, 5);
			this.labelUserInfo1.Name = "labelUserInfo1";
			// 
			// labelUserInfo2
			// 
			resources.ApplyResources(this.labelUserInfo2, "labelUserInfo2");
			this.labelUserInfo2.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.SetColumnSpan(this.labelUserInfo2, 5);
			this.labelUserInfo2.Name = "labelUserInfo2";
			// 
			// richTextBoxExceptionInfo
			// 
			this.richTextBoxExceptionInfo.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel1.SetColumnSpan(this.richTextBoxExceptionInfo, 5);
			this.richTextBoxExceptionInfo.DetectUrls = false;
			resources.ApplyResources(this.richTextBoxExceptionInfo, "richTextBoxExceptionInfo");
			this.richTextBoxExceptionInfo.Name = "richTextBoxExceptionInfo";
			this.richTextBoxExceptionInfo.ReadOnly = true;
			this.tableLayoutPanel1.SetColumnSpan(this.helpdokuPanel, 5);
			resources.ApplyResources(this.helpdokuPanel, "helpdokuPanel");
			this.helpdokuPanel.Name = "helpdokuPanel";
			this.helpdokuPanel.TabStop = true;
			// 
			// decisionComboBox
			// 
			resources.ApplyResources(this.decisionComboBox, "decisionComboBox");
			this.decisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.decisionComboBox.Name = "decisionComboBox";
			this.decisionComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// ExceptionInfoDialog
			// 
			this.AcceptButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(
				((int)(((byte)(243)))),
				((int)(((byte)(242)))),
				((int)(((byte)(239)))));
			this.CancelButton = this.buttonClose;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExceptionInfoDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.ExceptionInfoDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
