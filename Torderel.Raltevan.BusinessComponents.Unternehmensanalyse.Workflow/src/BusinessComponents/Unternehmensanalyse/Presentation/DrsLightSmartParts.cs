/*
 * The DRS light wizard pages and its start dialog all work on the first row of a DataTable from
 * the work item's State. SichtweiseButtons builds the three view radio buttons shared by page 3
 * and the dialog, reports a user's pick through a callback, and lets Show set the buttons from a
 * stored value without calling back. Page 1 writes its choice into column 0, page 2 only reads
 * column 0 when shown, and page 3 reads and writes column 2. The dialog keeps the view in column 0
 * of its own table and closes after OK only when the action reports the finish.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>The views of the strengths/weaknesses analysis, as radio buttons (0 compact, 1 middle, 2 extended).</summary>
    internal sealed class SichtweiseButtons
    {
        private readonly RadioButton[] buttons =
        {
            new RadioButton { Name = "rbKompakt", Text = "Kompakt", Left = 10, Width = 200 },
            new RadioButton { Name = "rbMittel", Text = "Mittel", Left = 10, Width = 200 },
            new RadioButton { Name = "rbErweitert", Text = "Erweitert", Left = 10, Width = 200 },
        };

        public SichtweiseButtons(Control parent, int top, Action<int> chosen)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                // Copy of the counter for the lambda; the for variable itself would be 3 by the
                // time any event fires.
                int value = i;
                // Stacked 26 pixels apart from the given top: with top 10 they sit at 10, 36 and
                // 62.
                buttons[i].Top = top + i * 26;
                buttons[i].CheckedChanged += (s, e) =>
                {
                    // Only the newly checked button reports. The unchecking of its sibling fires
                    // too but is dropped, as are all changes made by Show.
                    if (((RadioButton)s).Checked && !Showing)
                    {
                        chosen(value);
                    }
                };
                // All three go into the same parent, so checking one unchecks the others
                // automatically.
                parent.Controls.Add(buttons[i]);
            }
        }

        private bool Showing { get; set; }

        public void Show(int value)
        {
            // Raised while the buttons are set, so the chosen callback does not write the value
            // back.
            Showing = true;
            for (int i = 0; i < buttons.Length; i++)
            {
                // A value outside 0 to 2 leaves all three unchecked.
                buttons[i].Checked = i == value;
            }
            Showing = false;
        }
    }

    /// <summary>DRS light wizard, page 1 (general): determine the resolution value anew (1) or keep the stored one (2) (table 0 [0]).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightPage1SmartPart")]
    public class DrsLightPage1SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightWizardPage1Params";
        private readonly RadioButton anew = new RadioButton { Name = "rbNeuBestimmen", Text = "Auflösungswert neu bestimmen", Left = 10, Top = 10, Width = 300 };
        private readonly RadioButton keep = new RadioButton { Name = "rbBeibehalten", Text = "Gespeicherten Auflösungswert beibehalten", Left = 10, Top = 36, Width = 300 };
        private DataTable values;

        public DrsLightPage1SmartPart()
        {
            Name = "DrsLightPage1SmartPart";
            Controls.Add(anew);
            Controls.Add(keep);
            // Only anew has a handler: checking keep unchecks anew, which writes 2, and checking
            // anew writes 1.
            anew.CheckedChanged += (s, e) => Set(anew.Checked ? 1 : 2);
        }

        protected override void Bind(UIWorkItem item)
        {
            // Cleared first and set only after the buttons, so the Checked changes below pass null
            // rather than this table to SetFirstRow. A Bind that returns early leaves no earlier
            // table to write into.
            values = null;
            DataTable table = item?.State[ParamsKey] as DataTable;
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }

            // Any value but 2 selects "determine anew".
            anew.Checked = (int)table.Rows[0][0] != 2;
            keep.Checked = !anew.Checked;
            values = table;
        }

        private void Set(int choice) => SetFirstRow(values, 0, choice);
    }

    /// <summary>DRS light wizard, page 2 (entry): what the analysis starts from (table 0 [0]).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightPage2SmartPart")]
    public class DrsLightPage2SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightWizardPage2Params";
        private readonly Label entry = new Label { Name = "lblEinstieg", Dock = DockStyle.Fill };
        private DataTable values;

        public DrsLightPage2SmartPart()
        {
            Name = "DrsLightPage2SmartPart";
            Controls.Add(entry);
            // The text is built each time the page becomes visible, so it follows column 0 as it
            // stands then rather than at Bind. Hiding the page changes nothing.
            VisibleChanged += (s, e) =>
            {
                if (Visible && values != null && values.Rows.Count > 0)
                {
                    // 2 gives the "keep the stored value" text; any other value gives the
                    // "determine anew" text.
                    entry.Text = (int)values.Rows[0][0] == 2
                        ? "Die Analyse setzt auf dem gespeicherten Auflösungswert und seiner Sichtweise auf."
                        : "Der Auflösungswert wird mit der gewählten Sichtweise neu bestimmt.";
                }
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            values = item?.State[ParamsKey] as DataTable;
        }
    }

    /// <summary>DRS light wizard, page 3 (view): the view of the analysis (table 0 [2]), read again when shown (the stored one may have been taken).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightPage3SmartPart")]
    public class DrsLightPage3SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightWizardPage3Params";
        private readonly SichtweiseButtons sichtweise;
        private DataTable values;

        public DrsLightPage3SmartPart()
        {
            Name = "DrsLightPage3SmartPart";
            // A pick writes the view, 0 to 2, into column 2.
            sichtweise = new SichtweiseButtons(this, 10, value => SetFirstRow(values, 2, value));
            VisibleChanged += (s, e) =>
            {
                // Shown again on becoming visible because column 2 may have changed since Bind.
                if (Visible && values != null && values.Rows.Count > 0)
                {
                    sichtweise.Show((int)values.Rows[0][2]);
                }
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            values = item?.State[ParamsKey] as DataTable;
            if (values != null && values.Rows.Count > 0)
            {
                sichtweise.Show((int)values.Rows[0][2]);
            }
        }
    }

    /// <summary>
    /// The DRS light start dialog on State "...StarkSchwachCallSettings" (one row: [0] view, [1] new / resumed from an old
    /// analysis / changed (FromAssiKennung)). OK runs "...DrsLightCallDlgOk" with a result list and closes when the work
    /// item reports the finish (1) in it.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightCallSmartPart")]
    public class DrsLightCallSmartPart : UserControl
    {
        private const string SettingsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.StarkSchwachCallSettings";
        private const string OkAction = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightCallDlgOk";
        private readonly Label kind = new Label { Name = "lblArt", Left = 10, Top = 10, Width = 330 };
        private readonly SichtweiseButtons sichtweise;
        private readonly Button btnOk = new Button { Name = "btnOk", Text = "OK", Left = 180, Top = 130, Width = 75 };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 265, Top = 130, Width = 75 };
        private DataTable settings;

        public DrsLightCallSmartPart()
        {
            Name = "DrsLightCallSmartPart";
            Text = "Stärken-/Schwächen-Analyse";
            Width = 360;
            Height = 170;
            Controls.Add(kind);
            // The view pick is written straight into column 0 of the settings row; with no
            // settings it is dropped.
            sichtweise = new SichtweiseButtons(this, 40, value =>
            {
                if (settings != null && settings.Rows.Count > 0)
                {
                    settings.Rows[0][0] = value;
                }
            });
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            btnOk.Click += (s, e) => OnOk();
            // Cancel closes the form without running any action.
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Read at load rather than in the constructor, because the injected WorkItem property
            // cannot be set while the constructor runs.
            settings = WorkItem?.State[SettingsKey] as DataTable;
            if (settings == null || settings.Rows.Count == 0)
            {
                return;
            }

            DataRow row = settings.Rows[0];
            sichtweise.Show((int)row[0]);
            // Column 1 is compared with FromAssiKennung: ResumeAssi and ModifyAssi each have their
            // own text, and every other value reads as a new analysis.
            kind.Text = (int)row[1] == (int)Interface.FromAssiKennung.ResumeAssi ? "Die Analyse wird aus dem alten Archiv des Falls übernommen."
                : (int)row[1] == (int)Interface.FromAssiKennung.ModifyAssi ? "Die Sichtweise der Analyse wird geändert." : "Eine neue Analyse wird angelegt.";
        }

        private void OnOk()
        {
            // An empty list the action may fill with return codes; the dialog stays open unless
            // the list contains AssiFinish.
            var result = new List<int>();
            WorkItemActions.Execute(WorkItem, OkAction, this, result);
            if (result.Contains((int)Interface.ReturnValue.AssiFinish))
            {
                // FindForm is null when the control is not on a form, and then nothing closes.
                FindForm()?.Close();
            }
        }
    }
}
