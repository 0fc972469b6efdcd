using System.Drawing;
using System.Windows.Forms;
using Torderel.Models;

namespace Torderel
{
    /// <summary>
    /// Asks the user for the note of one call. StartNew opens it empty for a call id; the button
    /// raises OnSetCallNote with that id and the text and hides the form. Closing only hides it,
    /// the one instance is reused.
    /// </summary>
    public class CallNoteForm : Form
    {
        private readonly TextBox textBoxNote;
        private readonly Button buttonUpdate;
        private string mCallId = "";

        public event EventHandler<SetCallNoteEventArgs> OnSetCallNote;

        public CallNoteForm()
        {
            textBoxNote = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(416, 150), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Name = "textBoxNote" };
            buttonUpdate = new Button { Location = new Point(12, 170), Size = new Size(416, 32), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Text = "Update callnote", Name = "buttonUpdate" };
            buttonUpdate.Click += (sender, e) => UpdateCallNote();
            ClientSize = new Size(440, 214);
            Controls.Add(textBoxNote);
            Controls.Add(buttonUpdate);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Callnote";
            FormClosing += (sender, e) => { e.Cancel = true; Hide(); };
        }

        public string CallId
        {
            get { return mCallId; }
        }

        public string Note
        {
            get { return textBoxNote.Text; }
            set { textBoxNote.Text = value; }
        }

        public void SetButtonCaption(string aCaption)
        {
            buttonUpdate.Text = aCaption;
        }

        /// <summary>
        /// Opens the form empty for the call aCallId.
        /// </summary>
        public void StartNew(string aCallId)
        {
            mCallId = aCallId;
            textBoxNote.Text = "";
            Show();
            Activate();
            textBoxNote.Focus();
        }

        /// <summary>
        /// Hands the note to the handler and hides the form.
        /// </summary>
        public void UpdateCallNote()
        {
            OnSetCallNote?.Invoke(this, new SetCallNoteEventArgs { CallId = mCallId, CallNote = textBoxNote.Text });
            Hide();
        }
    }
}
