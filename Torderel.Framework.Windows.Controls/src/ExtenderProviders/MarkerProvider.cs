/*
 * An extender provider that gives every Control three designer properties, kept per control in
 * dictionaries. Setting Mandatory true saves the control's current back colour once and paints the
 * control in MandatoryFieldColor; setting it false restores the saved colour and forgets it. Note
 * text and note link text are combined by UpdateToolTip into one tool tip on the shared ToolTip,
 * which is rebuilt whenever either text changes.
 */
namespace Torderel.Framework.Windows.Controls.ExtenderProviders
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Marks controls of a form: mandatory fields get the mandatory colour, a note text is shown as
    /// tool tip of the control (with its link text in front).
    /// </summary>
    [ProvideProperty("Mandatory", typeof(Control))]
    [ProvideProperty("NoteText", typeof(Control))]
    [ProvideProperty("NoteLinkText", typeof(Control))]
    public class MarkerProvider : Component, IExtenderProvider, ISupportInitialize
    {
        /// <summary>The designer code brackets its settings with these; the marks apply as they are set.</summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Entries stay after a value is set back to false or empty. The getters treat a missing
        /// entry as false or empty.
        /// </summary>
        private readonly Dictionary<Control, bool> mandatory = new Dictionary<Control, bool>();

        private readonly Dictionary<Control, string> noteTexts = new Dictionary<Control, string>();

        private readonly Dictionary<Control, string> noteLinkTexts = new Dictionary<Control, string>();

        /// <summary>
        /// Holds the back colour a control had before it was marked; an entry exists only while the
        /// control is marked.
        /// </summary>
        private readonly Dictionary<Control, Color> originalColors = new Dictionary<Control, Color>();

        private readonly ToolTip toolTip = new ToolTip();

        public MarkerProvider()
        {
            // This is the default mandatory colour. Changing the property later does not repaint
            // controls that are already marked.
            this.MandatoryFieldColor = Color.FromArgb(255, 255, 225);
        }

        public MarkerProvider(IContainer container)
            : this()
        {
            // Adding the provider to the container ties its disposal to the form's components. A
            // null container is allowed.
            container?.Add(this);
        }

        public Color MandatoryFieldColor { get; set; }

        public Color LegacyFieldColor { get; set; }

        public Color NoteFieldColor { get; set; }

        /// <summary>
        /// The three properties are offered to every control, whatever its kind.
        /// </summary>
        public bool CanExtend(object extendee) => extendee is Control;

        public bool GetMandatory(Control control) => control != null && this.mandatory.TryGetValue(control, out var value) && value;

        public void SetMandatory(Control control, bool value)
        {
            if (control == null)
            {
                return;
            }

            this.mandatory[control] = value;
            if (value)
            {
                // Only the first marking saves a colour, so marking a control twice does not
                // record the mandatory colour as its original.
                if (!this.originalColors.ContainsKey(control))
                {
                    this.originalColors[control] = control.BackColor;
                }

                control.BackColor = this.MandatoryFieldColor;
            }
            else if (this.originalColors.TryGetValue(control, out var color))
            {
                // The colour is restored only if one was saved; unmarking a control that was never
                // marked leaves its colour alone.
                control.BackColor = color;
                // Removed so that a later marking saves the colour the control has at that time.
                this.originalColors.Remove(control);
            }
        }

        public string GetNoteText(Control control) => control != null && this.noteTexts.TryGetValue(control, out var text) ? text : string.Empty;

        public void SetNoteText(Control control, string value)
        {
            if (control == null)
            {
                return;
            }

            // Null is stored as empty, so the getter and UpdateToolTip see a single form.
            this.noteTexts[control] = value ?? string.Empty;
            this.UpdateToolTip(control);
        }

        public string GetNoteLinkText(Control control) => control != null && this.noteLinkTexts.TryGetValue(control, out var text) ? text : string.Empty;

        public void SetNoteLinkText(Control control, string value)
        {
            if (control == null)
            {
                return;
            }

            this.noteLinkTexts[control] = value ?? string.Empty;
            this.UpdateToolTip(control);
        }

        private void UpdateToolTip(Control control)
        {
            var link = this.GetNoteLinkText(control);
            var note = this.GetNoteText(control);
            // The link comes first, then ": ", then the note. For example, link "See" and note
            // "Required" give "See: Required"; either text alone is shown as it is.
            var text = string.IsNullOrEmpty(link) ? note : (string.IsNullOrEmpty(note) ? link : link + ": " + note);
            // Empty text passes null, which removes the tool tip from the control.
            this.toolTip.SetToolTip(control, string.IsNullOrEmpty(text) ? null : text);
        }
    }
}
