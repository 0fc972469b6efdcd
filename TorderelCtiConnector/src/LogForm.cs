using System;
using System.Windows.Forms;

namespace Torderel {
    public partial class LogForm : Form {
        private System.ComponentModel.IContainer components = null;

        //
        // P U B L I C
        //

        public LogForm() {
            InitializeComponent();
        }


        /// <summary>
        /// Safe to call from any thread; calls from a worker thread are marshalled to the UI thread
        /// before appending.
        /// </summary>
        public void GuiLog(string aLine) {
            if (richTextBoxLogs.InvokeRequired) { 
                // Re-enters GuiLog on the UI thread, where InvokeRequired is false and the else
                // branch appends.
                richTextBoxLogs.Invoke(new Action<string>(GuiLog), aLine); 
            } else 
                richTextBoxLogs.AppendText($"{aLine}{Environment.NewLine}");
        }

        //
        // E V E N T S
        //

        private void LogForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Prevent the form from closing
            e.Cancel = true;

            // Keep the app running and just hide it.
            Hide();
        }
    }
}
