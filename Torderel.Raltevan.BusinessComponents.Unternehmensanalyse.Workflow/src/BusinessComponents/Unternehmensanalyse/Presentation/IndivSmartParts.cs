using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>Shared plumbing of the individual analysis' windows: the work item, its actions and a settings' column list.</summary>
    public abstract class IndivSmartPartBase : UserControl
    {
        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        protected void Execute(string action, object data = null)
        {
            WorkItemActions.Execute(WorkItem, action, this, data);
        }

        protected static DataGridView ColumnGrid(string name)
        {
            var grid = new DataGridView { Name = name, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            grid.Columns.Add("Spalte", "Spalte");
            grid.Columns.Add("Vergleichsart", "Vergleichsart");
            grid.Columns.Add("Zeitraum", "Zeitraum");
            grid.Columns.Add("Vergleich", "Vergleichszeitraum");
            grid.Columns.Add("Mandant", "Mandant");
            grid.Columns.Add("Prozentbasis", "Prozentbasis");
            return grid;
        }

        protected static void ShowColumns(DataGridView grid, IIndivSettings settings)
        {
            grid.Rows.Clear();
            if (settings?.Spaltensettings == null)
            {
                return;
            }
            foreach (ISpaltenSettings column in settings.Spaltensettings)
            {
                grid.Rows.Add(column.Spaltennummer, column.Vergleichsart, column.TrendDurchsettings?.Count > 0 ? string.Join(", ", column.TrendDurchsettings.Select(p => p.DateFrom + "-" + p.DateTo)) : column.DatumVonActual + "-" + column.DatumBisActual, column.DatumVonVergleich + "-" + column.DatumBisVergleich,
                    column.MandantName, column.ProzentVariableText);
            }
        }
    }

    /// <summary>
    /// The individual analysis: its columns (State "...AnseIndivHtmlSettings"), the selected column's periods, percent
    /// basis and client (each handed to its action), the template windows and OK; Ctrl+Shift+Delete deletes the
    /// reference system.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivHtmlSmartPart")]
    public class IndivHtmlSmartPart : IndivSmartPartBase
    {
        private const string Actions = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.";
        private readonly DataGridView grdSpalten;

        public IndivHtmlSmartPart()
        {
            Name = "IndivHtmlSmartPart";
            Width = 560;
            Height = 320;
            grdSpalten = ColumnGrid("grdSpalten");
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 68 };
            buttons.Controls.Add(ColumnButton("btnZeitraeume", "Zeiträume...", Actions + "ParamsForIndivZrAuswahl"));
            buttons.Controls.Add(ColumnButton("btnProzentbasis", "Prozentbasis...", Actions + "ParamsForProzentbasisAuswahl"));
            buttons.Controls.Add(ColumnButton("btnMandant", "Mandant...", Actions + "ParamsForMandantenAuswahl"));
            buttons.Controls.Add(Button("btnVorlageOpen", "Vorlage öffnen...", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageOpenDlg"));
            buttons.Controls.Add(Button("btnVorlageSave", "Als Vorlage speichern...", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageSaveDlg"));
            buttons.Controls.Add(Button("btnVorlageVerwalt", "Vorlagen verwalten...", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageVerwaltDlg"));
            buttons.Controls.Add(Button("btnOk", "OK", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivSettingOk"));
            var btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen" };
            btnCancel.Click += (s, e) => FindForm()?.Close();
            buttons.Controls.Add(btnCancel);
            Controls.Add(grdSpalten);
            Controls.Add(buttons);
        }

        private Button Button(string name, string text, string action)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += (s, e) => Execute(action);
            return button;
        }

        /// <summary>A button handing the selected column to the action, then showing the columns as they are now.</summary>
        private Button ColumnButton(string name, string text, string action)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += (s, e) =>
            {
                var settings = WorkItem?.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivHtmlSettings"] as IIndivSettings;
                int row = grdSpalten.CurrentCell?.RowIndex ?? -1;
                if (settings?.Spaltensettings != null && row >= 0 && row < settings.Spaltensettings.Count)
                {
                    Execute(action, settings.Spaltensettings[row]);
                    ShowColumns(grdSpalten, settings);
                }
            };
            return button;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Shift | Keys.Delete))
            {
                Execute(Actions + "IndivAuswSpecialKeyHack");
                ShowColumns(grdSpalten, WorkItem?.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivHtmlSettings"] as IIndivSettings);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowColumns(grdSpalten, WorkItem?.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivHtmlSettings"] as IIndivSettings);
        }
    }

    /// <summary>The templates (State "...IndivVorlListBox2": id, name); "Öffnen" hands "id;name" to the action "...IndivAuswVorlageOpen".</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlOpenSmartPart")]
    public class IndivVorlOpenSmartPart : IndivSmartPartBase
    {
        private readonly ListBox lstVorlagen;

        public IndivVorlOpenSmartPart()
        {
            Name = "IndivVorlOpenSmartPart";
            Width = 360;
            Height = 280;
            lstVorlagen = new ListBox { Name = "lstVorlagen", Dock = DockStyle.Fill };
            var btnOpen = new Button { Name = "btnOpen", Text = "Öffnen", Dock = DockStyle.Bottom };
            var btnClose = new Button { Name = "btnClose", Text = "Schließen", Dock = DockStyle.Bottom };
            Controls.Add(lstVorlagen);
            Controls.Add(btnOpen);
            Controls.Add(btnClose);
            btnOpen.Click += (s, e) =>
            {
                if (lstVorlagen.SelectedItem is DataRowView row)
                {
                    Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageOpen", (short)row[0] + ";" + (string)row[1]);
                }
            };
            btnClose.Click += (s, e) => FindForm()?.Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lstVorlagen.DisplayMember = "Name";
            lstVorlagen.DataSource = WorkItem?.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlListBox2"] as DataTable;
        }
    }

    /// <summary>
    /// A template's preview (State "...AnseIndivVorschauHtmlSettings"): "Prüfen" runs the check, OK checks, hands the
    /// template to the individual analysis (event "...IndivVorschauDlgOk") and closes.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlPreviewSmartPart")]
    public class IndivVorlPreviewSmartPart : IndivSmartPartBase
    {
        private readonly Label lblVorlage;
        private readonly DataGridView grdSpalten;
        private IIndivSettings settings;

        public IndivVorlPreviewSmartPart()
        {
            Name = "IndivVorlPreviewSmartPart";
            Width = 560;
            Height = 300;
            lblVorlage = new Label { Name = "lblVorlage", Dock = DockStyle.Top, Height = 24 };
            grdSpalten = ColumnGrid("grdSpalten");
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            var btnPruefen = new Button { Name = "btnPruefen", Text = "Prüfen" };
            var btnOk = new Button { Name = "btnOk", Text = "OK" };
            var btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen" };
            buttons.Controls.AddRange(new Control[] { btnPruefen, btnOk, btnCancel });
            Controls.Add(grdSpalten);
            Controls.Add(lblVorlage);
            Controls.Add(buttons);
            btnPruefen.Click += (s, e) => Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageVorschauDisplay");
            btnOk.Click += (s, e) =>
            {
                Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageVorschauOnOk");
                if (settings != null)
                {
                    VorschauDlgOk?.Invoke(this, new DataEventArgs<IIndivSettings>(settings));
                }
                FindForm()?.Close();
            };
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorschauDlgOk", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<IIndivSettings>> VorschauDlgOk;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            settings = WorkItem?.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivVorschauHtmlSettings"] as IIndivSettings;
            lblVorlage.Text = settings == null ? "" : settings.Vorlagenname;
            ShowColumns(grdSpalten, settings);
        }
    }

    /// <summary>
    /// The template name (State "...AnseIndivRenameMode": empty saves a new template, "id;name" renames that one,
    /// "egal" asks a new name for an import). OK publishes the name; a name cleared by the receiver (taken) keeps the
    /// window open.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlSaveSmartPart")]
    public class IndivVorlSaveSmartPart : IndivSmartPartBase
    {
        private readonly TextBox txtName;
        private string mode;

        public IndivVorlSaveSmartPart()
        {
            Name = "IndivVorlSaveSmartPart";
            Width = 340;
            Height = 110;
            txtName = new TextBox { Name = "txtName", Left = 10, Top = 30, Width = 310 };
            var btnOk = new Button { Name = "btnOk", Text = "OK", Left = 160, Top = 70, Width = 75 };
            var btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 245, Top = 70, Width = 75 };
            Controls.Add(new Label { Text = "Name der Vorlage", Left = 10, Top = 8, Width = 310 });
            Controls.AddRange(new Control[] { txtName, btnOk, btnCancel });
            btnOk.Click += (s, e) => OnOk();
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingSaveAs", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<IList<string>>> SaveAs;

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingRenameAs", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<IList<string>>> RenameAs;

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingNewName", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<IList<string>>> NewName;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            mode = WorkItem?.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivRenameMode"] as string;
            int pos = mode?.IndexOf(';') ?? -1;
            if (pos >= 0)
            {
                txtName.Text = mode.Substring(pos + 1);
            }
        }

        private void OnOk()
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                return;
            }
            int pos = mode?.IndexOf(';') ?? -1;
            IList<string> data = new List<string> { pos >= 0 ? mode.Substring(0, pos + 1) + name : name };
            EventHandler<DataEventArgs<IList<string>>> handler = mode == "egal" ? NewName : pos >= 0 ? RenameAs : SaveAs;
            handler?.Invoke(this, new DataEventArgs<IList<string>>(data));
            if (!string.IsNullOrEmpty(data[0]))
            {
                FindForm()?.Close();
            }
        }
    }

    /// <summary>
    /// The template management (State "...IndivVorlListBox": id, name): delete, rename, export to and import from a
    /// template file, each handed to the individual analysis by its event.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlVerwaltSmartPart")]
    public class IndivVorlVerwaltSmartPart : IndivSmartPartBase
    {
        private readonly ListBox lstVorlagen;

        public IndivVorlVerwaltSmartPart()
        {
            Name = "IndivVorlVerwaltSmartPart";
            Width = 420;
            Height = 300;
            lstVorlagen = new ListBox { Name = "lstVorlagen", Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            var btnDelete = new Button { Name = "btnDelete", Text = "Löschen" };
            var btnRename = new Button { Name = "btnRename", Text = "Umbenennen" };
            var btnExport = new Button { Name = "btnExport", Text = "Exportieren" };
            var btnImport = new Button { Name = "btnImport", Text = "Importieren" };
            var btnClose = new Button { Name = "btnClose", Text = "Schließen" };
            buttons.Controls.AddRange(new Control[] { btnDelete, btnRename, btnExport, btnImport, btnClose });
            Controls.Add(lstVorlagen);
            Controls.Add(buttons);
            btnDelete.Click += (s, e) => { if (Selected != null) DeleteCall?.Invoke(this, new DataEventArgs<string>(Selected[0].ToString())); };
            btnRename.Click += (s, e) => { if (Selected != null) RenameAsCall?.Invoke(this, new DataEventArgs<string>(Selected[0] + ";" + Selected[1])); };
            btnExport.Click += (s, e) => { if (Selected != null) ExportCall?.Invoke(this, new DataEventArgs<int>((short)Selected[0])); };
            btnImport.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "Vorlagen (*.ini)|*.ini|Alle Dateien (*.*)|*.*" })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ImportCall?.Invoke(this, new DataEventArgs<string>(dialog.FileName));
                    }
                }
            };
            btnClose.Click += (s, e) => FindForm()?.Close();
        }

        private DataRowView Selected => lstVorlagen.SelectedItem as DataRowView;

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingDeleteCall", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<string>> DeleteCall;

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingRenameAsCall", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<string>> RenameAsCall;

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingExportCall", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<int>> ExportCall;

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingImportCall", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<string>> ImportCall;

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivFileSaveDlgResult", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<string>> FileSaveDlgResult;

        /// <summary>The export asks where to write the template (its name proposed).</summary>
        [EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivFileSaveDlgCall")]
        public void OnFileSaveDlgCall(object sender, DataEventArgs<string> e)
        {
            using (var dialog = new SaveFileDialog { FileName = e.Data + ".ini", Filter = "Vorlagen (*.ini)|*.ini" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileSaveDlgResult?.Invoke(this, new DataEventArgs<string>(dialog.FileName));
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lstVorlagen.DisplayMember = "Name";
            lstVorlagen.DataSource = WorkItem?.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlListBox"] as DataTable;
        }
    }
}
