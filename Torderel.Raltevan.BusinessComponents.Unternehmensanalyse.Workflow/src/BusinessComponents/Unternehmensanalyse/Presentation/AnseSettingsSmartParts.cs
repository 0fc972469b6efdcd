/*
 * Settings pages for the analysis, shown as WinForms controls in the settings dialog. Most pages
 * derive from AnseSettingsListSmartPart: when the framework injects the work item, the page reads
 * a list from the work item's State under its key, shows it, and writes each control change back
 * into that same list object. The work item then compares and commits the edited list.
 * BwaSmartPart follows the same in-place pattern on an IBwaStammdaten object, but it also listens
 * for that State entry being replaced and redraws when it is. The BWA page and the actualization
 * page reach the work item through an action or an event topic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// The node of the analysis in the settings dialog's tree; its pages hang below it.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseKnotenSmartPart")]
    public class AnseKnotenSmartPart : UserControl
    {
        /// <summary>
        /// A plain node page with a fixed label and no settings of its own.
        /// </summary>
        public AnseKnotenSmartPart()
        {
            Name = "AnseKnotenSmartPart";
            Width = 300;
            Height = 60;
            Controls.Add(new Label { Name = "lblKnoten", Text = "Einstellungen der Unternehmensanalyse", Left = 10, Top = 12, Width = 280 });
        }
    }

    /// <summary>
    /// A settings page on a list of values of the work item's State (its key), edited in place: the values are shown
    /// when the work item is set, a control's change is written back into the list; the work item compares and commits.
    /// </summary>
    public abstract class AnseSettingsListSmartPart<T> : UserControl
    {
        /// <summary>
        /// The State key of the list this page edits.
        /// </summary>
        private readonly string settingsKey;
        private UIWorkItem workItem;

        protected AnseSettingsListSmartPart(string settingsKey)
        {
            this.settingsKey = settingsKey;
        }

        /// <summary>
        /// Injected by the framework, or null when no work item is present; setting it (also to
        /// null) always replaces the edited list.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value;
                // A missing value, or one that isn't an IList<T>, leaves Settings null, so the
                // page shows nothing and ignores edits.
                IList<T> values = value?.State[settingsKey] as IList<T>;
                // Settings stays null while Show sets the controls, so their change handlers,
                // which all test for null, don't write the shown values back.
                Settings = null;
                if (values != null)
                {
                    Show(values);
                }
                // Only from here on do control changes reach the list.
                Settings = values;
            }
        }

        /// <summary>The list edited; null while its values are shown.</summary>
        protected IList<T> Settings { get; private set; }

        /// <summary>Shows the values in the page's controls.</summary>
        protected abstract void Show(IList<T> values);
    }

    /// <summary>
    /// A settings page of limits in percent: one labelled field a value of the list, written back when changed.
    /// </summary>
    public abstract class AnseSettingsLimitsSmartPart : AnseSettingsListSmartPart<decimal>
    {
        /// <summary>
        /// One field per label, in the same order as the list's values.
        /// </summary>
        private readonly NumericUpDown[] limits;

        protected AnseSettingsLimitsSmartPart(string settingsKey, string[] labels, string namePrefix)
            : base(settingsKey)
        {
            limits = new NumericUpDown[labels.Length];
            for (int i = 0; i < limits.Length; i++)
            {
                // Copies the loop variable, because the for loop's i is shared by all lambdas and
                // would be labels.Length when a handler runs.
                int index = i;
                Controls.Add(new Label { Text = labels[i], Left = 10, Top = 12 + i * 28, Width = 120 });
                // Rows are 28 pixels apart; the field sits 2 pixels higher than its label to line
                // up the text. The range 0..100 with two decimals limits input to percentages.
                limits[i] = new NumericUpDown { Name = namePrefix + i, Left = 140, Top = 10 + i * 28, Width = 80, DecimalPlaces = 2, Minimum = 0, Maximum = 100 };
                limits[i].ValueChanged += (s, e) =>
                {
                    // Values past the end of the list are never written, so a shorter list leaves
                    // the extra fields unused.
                    if (Settings != null && index < Settings.Count)
                    {
                        Settings[index] = limits[index].Value;
                    }
                };
                Controls.Add(limits[i]);
            }
        }

        protected override void Show(IList<decimal> values)
        {
            for (int i = 0; i < limits.Length && i < values.Count; i++)
            {
                // NumericUpDown throws for values outside Minimum..Maximum, so stored values are
                // clamped for display only: 150 shows as 100, while the list keeps 150 until the
                // field is edited.
                limits[i].Value = Math.Max(limits[i].Minimum, Math.Min(limits[i].Maximum, values[i]));
            }
        }
    }

    /// <summary>
    /// Settings page of the percentage change: the one value (percent) of State "...AnseSettingsProzAend", edited
    /// in place; the work item compares and commits.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ChangeProzSmartPart")]
    public class ChangeProzSmartPart : AnseSettingsListSmartPart<int>
    {
        private const string SettingsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsProzAend";
        private readonly NumericUpDown numProzent;

        public ChangeProzSmartPart()
            : base(SettingsKey)
        {
            Name = "ChangeProzSmartPart";
            Width = 300;
            Height = 60;
            Controls.Add(new Label { Text = "Veränderung ab (%)", Left = 10, Top = 12, Width = 120 });
            // No decimal places, so the value is always whole and the int cast loses nothing;
            // 0..999 percent.
            numProzent = new NumericUpDown { Name = "numProzent", Left = 140, Top = 10, Width = 80, Minimum = 0, Maximum = 999 };
            numProzent.ValueChanged += (s, e) =>
            {
                if (Settings != null && Settings.Count > 0)
                {
                    // Writes only into an existing first entry; an empty list is never extended.
                    Settings[0] = (int)numProzent.Value;
                }
            };
            Controls.Add(numProzent);
        }

        protected override void Show(IList<int> values)
        {
            if (values.Count > 0)
            {
                numProzent.Value = Math.Max(numProzent.Minimum, Math.Min(numProzent.Maximum, values[0]));
            }
        }
    }

    /// <summary>
    /// Settings page of the actualization: radio choice and check box of State "...AnseSettingsActual"
    /// (index 0, 1), edited in place; "Anzahl Konten" fires "...CheckAnzahlKonten" to the work item.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DataActSmartPart")]
    public class DataActSmartPart : AnseSettingsListSmartPart<int>
    {
        private const string SettingsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsActual";
        private const string CheckAccountsTopic = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.CheckAnzahlKonten";
        /// <summary>
        /// Radio button index equals the value stored at list index 0 (0, 1 or 2).
        /// </summary>
        private readonly RadioButton[] choices = new RadioButton[3];
        private readonly CheckBox chkAktual;

        public DataActSmartPart()
            : base(SettingsKey)
        {
            Name = "DataActSmartPart";
            Width = 320;
            Height = 170;
            string[] texts = { "Nicht aktualisieren", "Nachfragen", "Immer aktualisieren" };
            for (int i = 0; i < choices.Length; i++)
            {
                int index = i;
                choices[i] = new RadioButton { Name = "rdoAktual" + i, Text = texts[i], Left = 10, Top = 10 + i * 26, Width = 250 };
                choices[i].CheckedChanged += (s, e) =>
                {
                    // CheckedChanged fires for the button being unchecked as well, so only the
                    // newly checked one writes its index. Both this and the check box write only
                    // when the list holds at least two values.
                    if (choices[index].Checked && Settings != null && Settings.Count > 1)
                    {
                        Settings[0] = index;
                    }
                };
                Controls.Add(choices[i]);
            }
            chkAktual = new CheckBox { Name = "chkAktual", Text = "Ungeprüfte Daten übernehmen", Left = 10, Top = 92, Width = 250 };
            chkAktual.CheckedChanged += (s, e) =>
            {
                if (Settings != null && Settings.Count > 1)
                {
                    Settings[1] = chkAktual.Checked ? 1 : 0;
                }
            };
            Controls.Add(chkAktual);
            var btnAnzahlKonten = new Button { Name = "btnAnzahlKonten", Text = "Anzahl Konten", Left = 10, Top = 124, Width = 120 };
            // Fires the topic in the work item's scope; with no work item or no such topic
            // registered, the click does nothing.
            btnAnzahlKonten.Click += (s, e) => WorkItem?.EventTopics[CheckAccountsTopic]?.Fire(this, EventArgs.Empty, WorkItem, PublicationScope.WorkItem);
            Controls.Add(btnAnzahlKonten);
        }

        protected override void Show(IList<int> values)
        {
            if (values.Count > 1)
            {
                // A value outside 0..2 checks no button and leaves the previous choice shown.
                if (values[0] >= 0 && values[0] < choices.Length)
                {
                    choices[values[0]].Checked = true;
                }
                // Any value other than 1 shows the box unchecked.
                chkAktual.Checked = values[1] == 1;
            }
        }
    }

    /// <summary>
    /// Settings page of the success key figures: the seven limits of State "...AnseSettingsKbErfolg", edited in
    /// place; the work item compares and commits.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgSmartPart")]
    public class ErfolgSmartPart : AnseSettingsLimitsSmartPart
    {
        private const string SettingsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsKbErfolg";

        /// <summary>
        /// Seven fields labelled "Kennzahl 1 (%)" to "Kennzahl 7 (%)" and named numKennzahl0 to
        /// numKennzahl6, matching list positions 0 to 6.
        /// </summary>
        public ErfolgSmartPart()
            : base(SettingsKey, Enumerable.Range(1, 7).Select(i => "Kennzahl " + i + " (%)").ToArray(), "numKennzahl")
        {
            Name = "ErfolgSmartPart";
            Width = 300;
            Height = 220;
        }
    }

    /// <summary>
    /// Settings page of the messages: the four switches of State "...AnseSettingsMeldung" (1 on, 0 off, -1 not
    /// offered: its box is disabled), edited in place.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.MeldungenSmartPart")]
    public class MeldungenSmartPart : AnseSettingsListSmartPart<int>
    {
        private const string SettingsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsMeldung";
        private readonly CheckBox[] switches = new CheckBox[4];

        public MeldungenSmartPart()
            : base(SettingsKey)
        {
            Name = "MeldungenSmartPart";
            Width = 320;
            Height = 130;
            for (int i = 0; i < switches.Length; i++)
            {
                int index = i;
                switches[i] = new CheckBox { Name = "chkMeldung" + i, Text = "Meldung " + (i + 1) + " nicht mehr anzeigen", Left = 10, Top = 10 + i * 26, Width = 280 };
                switches[i].CheckedChanged += (s, e) =>
                {
                    // An entry of -1 is never overwritten, so a message that isn't offered stays
                    // -1 even if its box changes.
                    if (Settings != null && index < Settings.Count && Settings[index] != -1)
                    {
                        Settings[index] = switches[index].Checked ? 1 : 0;
                    }
                };
                Controls.Add(switches[i]);
            }
        }

        protected override void Show(IList<int> values)
        {
            for (int i = 0; i < switches.Length && i < values.Count; i++)
            {
                // A -1 entry shows as unchecked and disabled, so the user cannot change it.
                switches[i].Checked = values[i] == 1;
                switches[i].Enabled = values[i] != -1;
            }
        }
    }

    /// <summary>
    /// Settings page of the evaluation data: the eight selections (1 taken, 0 not) of State
    /// "...AnseSettingsReportCreate", edited in place.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AuswDatenSmartPart")]
    public class AuswDatenSmartPart : AnseSettingsListSmartPart<int>
    {
        private const string SettingsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsReportCreate";
        private readonly CheckBox[] selections = new CheckBox[8];

        public AuswDatenSmartPart()
            : base(SettingsKey)
        {
            Name = "AuswDatenSmartPart";
            Width = 320;
            Height = 230;
            for (int i = 0; i < selections.Length; i++)
            {
                int index = i;
                selections[i] = new CheckBox { Name = "chkAuswahl" + i, Text = "Daten " + (i + 1) + " auswerten", Left = 10, Top = 10 + i * 26, Width = 280 };
                selections[i].CheckedChanged += (s, e) =>
                {
                    // Toggling writes 1 or 0; values past the end of the list are ignored.
                    if (Settings != null && index < Settings.Count)
                    {
                        Settings[index] = selections[index].Checked ? 1 : 0;
                    }
                };
                Controls.Add(selections[i]);
            }
        }

        protected override void Show(IList<int> values)
        {
            for (int i = 0; i < selections.Length && i < values.Count; i++)
            {
                // Only 1 shows as checked; other stored values stay as they are until the box is
                // toggled.
                selections[i].Checked = values[i] == 1;
            }
        }
    }

    /// <summary>
    /// Settings page of the BWA: the work item's copy of the BWA settings (State "...AnseSettingsBwa", set once
    /// read in the background) edited in place; "Aktualisieren" runs the work item's action
    /// "...IrwBwaStammdatenActualize", which takes the accounting's BWAs into the lists.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BwaSmartPart")]
    public class BwaSmartPart : UserControl
    {
        /// <summary>
        /// Index i of forms and lists is BWA 01, 04, 07 and manual, in the same order as the
        /// IBwaStammdaten properties read in Show and written in Take.
        /// </summary>
        private const string SettingsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsBwa";
        private const string ActualizeAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IrwBwaStammdatenActualize";
        private readonly RadioButton[] forms = new RadioButton[4];
        private readonly ComboBox[] lists = new ComboBox[4];
        private readonly CheckBox chkBwa;
        private readonly TextBox txtBwa;
        /// <summary>
        /// The object edited in place; null until State holds one, and while it is null Take writes
        /// nothing.
        /// </summary>
        private IBwaStammdaten settings;
        /// <summary>
        /// True while Show fills the controls, so their change events don't call Take with
        /// half-filled values.
        /// </summary>
        private bool showing;

        public BwaSmartPart()
        {
            Name = "BwaSmartPart";
            Width = 360;
            Height = 200;
            string[] names = { "01", "04", "07", "Manuell" };
            for (int i = 0; i < forms.Length; i++)
            {
                int index = i;
                forms[i] = new RadioButton { Name = "rdoBwa" + names[i], Text = "BWA " + names[i], Left = 10, Top = 10 + i * 28, Width = 100 };
                // Only the button that becomes checked calls Take; unchecking fires too but is
                // ignored.
                forms[i].CheckedChanged += (s, e) => { if (forms[index].Checked) Take(); };
                lists[i] = new ComboBox { Name = "cboBwa" + names[i], Left = 120, Top = 8 + i * 28, Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
                lists[i].SelectedIndexChanged += (s, e) => Take();
                Controls.Add(forms[i]);
                Controls.Add(lists[i]);
            }
            chkBwa = new CheckBox { Name = "chkBwa", Text = "Vorläufige Werte einbeziehen", Left = 10, Top = 122, Width = 220 };
            chkBwa.CheckedChanged += (s, e) => Take();
            txtBwa = new TextBox { Name = "txtBwa", Left = 10, Top = 150, Width = 200 };
            txtBwa.TextChanged += (s, e) => Take();
            var btnAktualisieren = new Button { Name = "btnAktualisieren", Text = "Aktualisieren", Left = 230, Top = 148, Width = 110 };
            btnAktualisieren.Click += (s, e) =>
            {
                // Runs the actualize action, then redraws from the same settings object, so lists
                // the action updated show at once; a missing action manager or action skips the
                // action but still redraws.
                workItem?.Services.Get<IActionManager>()?.GetAction(ActualizeAction)?.Execute();
                Show(settings);
            };
            Controls.AddRange(new Control[] { chkBwa, txtBwa, btnAktualisieren });
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                // Unsubscribes from the previous work item so a replaced work item no longer
                // redraws this page.
                if (workItem != null)
                {
                    workItem.State.StateChanged -= OnStateChanged;
                }
                workItem = value;
                if (workItem != null)
                {
                    workItem.State.StateChanged += OnStateChanged;
                    // Shows what is already in State; if the background read has not finished yet,
                    // OnStateChanged shows it later.
                    Show(workItem.State[SettingsKey] as IBwaStammdaten);
                }
            }
        }

        private UIWorkItem workItem;

        private void OnStateChanged(object sender, Torderel.Framework.StateModel.StateChangedEventArgs e)
        {
            // Only a change of the BWA entry redraws the page.
            if (e.Key != SettingsKey)
            {
                return;
            }
            // The event may come from a worker thread, so the redraw is posted to the UI thread;
            // it reads State again when it runs.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => Show(workItem?.State[SettingsKey] as IBwaStammdaten)));
            }
            else
            {
                Show(workItem?.State[SettingsKey] as IBwaStammdaten);
            }
        }

        private void Show(IBwaStammdaten values)
        {
            // Stored before the null check, so a removed entry also stops Take from writing; the
            // controls keep their last values.
            settings = values;
            if (values == null)
            {
                return;
            }
            showing = true;
            try
            {
                IList<string>[] contents = { values.ComboBoxBwa01Content, values.ComboBoxBwa04Content, values.ComboBoxBwa07Content, values.ComboBoxManuellContent };
                string[] selections = { values.ComboBoxBwa01Selection, values.ComboBoxBwa04Selection, values.ComboBoxBwa07Selection, values.ComboBoxManuellSelection };
                for (int i = 0; i < lists.Length; i++)
                {
                    lists[i].Items.Clear();
                    lists[i].Items.AddRange(contents[i].Cast<object>().ToArray());
                    // IndexOf gives -1 for a selection not in the list (or empty), which leaves
                    // the combo box without a selection.
                    lists[i].SelectedIndex = contents[i].IndexOf(selections[i] ?? string.Empty);
                }
                // An index outside 0..3 leaves the radio buttons as they were.
                if (values.RadioSelectedIndex >= 0 && values.RadioSelectedIndex < forms.Length)
                {
                    forms[values.RadioSelectedIndex].Checked = true;
                }
                chkBwa.Checked = values.CheckBoxSelection;
                txtBwa.Text = values.TextBoxText ?? string.Empty;
            }
            finally
            {
                showing = false;
            }
        }

        private void Take()
        {
            // Skips writing during Show and when there is nothing to edit.
            if (showing || settings == null)
            {
                return;
            }
            // Every control is written on any single change; with no button checked, -1 is stored,
            // and an empty list selection is stored as an empty string.
            settings.RadioSelectedIndex = Array.FindIndex(forms, form => form.Checked);
            settings.ComboBoxBwa01Selection = lists[0].SelectedItem as string ?? string.Empty;
            settings.ComboBoxBwa04Selection = lists[1].SelectedItem as string ?? string.Empty;
            settings.ComboBoxBwa07Selection = lists[2].SelectedItem as string ?? string.Empty;
            settings.ComboBoxManuellSelection = lists[3].SelectedItem as string ?? string.Empty;
            settings.CheckBoxSelection = chkBwa.Checked;
            settings.TextBoxText = txtBwa.Text;
        }
    }
}
