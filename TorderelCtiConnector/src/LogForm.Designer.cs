using System.ComponentModel;

namespace Torderel
{
    partial class LogForm
    {
        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LogForm));
            richTextBoxLogs = new System.Windows.Forms.RichTextBox();
            SuspendLayout();
            // 
            // richTextBoxLogs
            // 
            richTextBoxLogs.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            richTextBoxLogs.Location = new System.Drawing.Point(12, 12);
            richTextBoxLogs.Name = "richTextBoxLogs";
            richTextBoxLogs.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            richTextBoxLogs.Size = new System.Drawing.Size(516, 239);
            richTextBoxLogs.TabIndex = 4;
            richTextBoxLogs.Text = "";
            // 
            // LogForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(540, 263);
            Controls.Add(richTextBoxLogs);
            DoubleBuffered = true;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "LogForm";
            Text = "Contact Connect Telephony Connector for TORDEREL - Logs";
            FormClosing += LogForm_FormClosing;
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.RichTextBox richTextBoxLogs;
    }
}
