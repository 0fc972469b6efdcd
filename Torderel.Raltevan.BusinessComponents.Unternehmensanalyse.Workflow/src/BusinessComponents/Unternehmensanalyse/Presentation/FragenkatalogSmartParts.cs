/*
 * Two work-item-injected views for the question catalogue. The catalogue view builds a tree from
 * the root of the start view and edits the grade and explanation of a chosen leaf question. It
 * sends answers and file requests as pipe-separated parameter strings through named actions and
 * recomputes group means in memory. The files dialog edits a file table from State in place,
 * copying or linking files and marking removals. It hands the table over through actions on OK and
 * when opening a copy. Both views address their actions by a shared name prefix plus a short
 * action name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// The question catalogue (State FragenkatalogInits): the catalogue's tree in the start view; for the chosen
    /// question its grade and explanation, saved through the action DrsLightSaveDataToDb ("node|view|grade|texts"),
    /// its files (action DrsLightFilesForFragenId, "node|question"); the output takes the chosen node (all its tabs):
    /// printed, to Word, exported as PDF or handed to the document management (the actions the WorkItem handles, offered
    /// as their status allows).
    /// A smart part of its own (no adapter): the WorkItem knows its closing by this view itself.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FragenKatalogSmartPart")]
    public class FragenKatalogSmartPart : UserControl, ISmartPart
    {
        /// <summary>
        /// Action names are this prefix plus the short name passed to Execute.
        /// </summary>
        private const string Actions = "Torderel.Raltevan.ApplicationComponents.Anse.";
        private readonly TreeView tree = new TreeView { Name = "treeFragen", Left = 10, Top = 10, Width = 360, Height = 400, HideSelection = false };
        private readonly ComboBox note = new ComboBox { Name = "cmbNote", Left = 500, Top = 10, Width = 260, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox explanation = new TextBox { Name = "txtErlaeuterung", Left = 500, Top = 40, Width = 260, Height = 80, Multiline = true };
        private readonly Label question = new Label { Name = "lblFrage", Left = 380, Top = 130, Width = 380, Height = 60 };
        /// <summary>
        /// Output buttons are keyed by their action name, so the WorkItem setter can enable each
        /// one from its action's status. An action name listed twice would make Add throw.
        /// </summary>
        private readonly Dictionary<string, Button> outputs = new Dictionary<string, Button>();
        private IDrsLightAllData data;
        private UIWorkItem workItem;

        public FragenKatalogSmartPart()
        {
            Name = "FragenKatalogSmartPart";
            Controls.Add(new Label { Text = "Note", Left = 380, Top = 12, Width = 110 });
            Controls.Add(new Label { Text = "Erläuterung", Left = 380, Top = 42, Width = 110 });
            var save = new Button { Name = "btnSpeichern", Text = "Speichern", Left = 380, Top = 200 };
            var files = new Button { Name = "btnDateien", Text = "Dateien...", Left = 480, Top = 200 };
            save.Click += (s, e) => Save();
            files.Click += (s, e) =>
            {
                if (Chosen is FragenIdHierarchie item && item.Children.Count == 0)
                {
                    // Files are only requested for leaf questions. The parameter is the node, a
                    // pipe, then the question id and text; node 17 with id 4 gives "17|4 "
                    // followed by the text.
                    Execute("DrsLightFilesForFragenId", item.Knoten.ToString(CultureInfo.InvariantCulture) + "|" + item.FragenId + " " + item.Texte);
                }
            };
            // Any selection, including the automatic one in Fill, refreshes the grade and
            // explanation controls.
            tree.AfterSelect += (s, e) => ShowChosen();
            Controls.AddRange(new Control[] { tree, note, explanation, question, save, files });
            foreach (var output in WorkItemActions.Outputs)
            {
                // Buttons are placed 100 pixels apart according to how many exist so far: the
                // first at 380, the second at 480.
                var button = new Button { Name = output.Button, Text = output.Text, Left = 380 + outputs.Count * 100, Top = 240, Width = 95 };
                button.Click += (s, e) => WorkItemActions.Execute(WorkItem, output.Action, this, null);
                outputs.Add(output.Action, button);
                Controls.Add(button);
            }
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value;
                // The catalogue data is read before Fill, which needs it. A null work item leaves
                // data null and the tree empty.
                data = value?.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FragenkatalogInits"] as IDrsLightAllData;
                Fill();
                foreach (KeyValuePair<string, Button> output in outputs)
                {
                    // Enabled states are set once per injection and are not refreshed afterwards.
                    output.Value.Enabled = WorkItemActions.Executable(value, output.Key);
                }
            }
        }

        /// <summary>
        /// For the smart part interface, the key is the control name, the control is its own
        /// platform object, and it is not an adapter.
        /// </summary>
        public string Key => Name;

        public object PlatformObject => this;

        public bool IsAdapter => false;

        /// <summary>
        /// Looked up on each access; null without a work item.
        /// </summary>
        public ISmartPartManager SmartPartManager => WorkItem?.Services.Get<ISmartPartManager>();

        /// <summary>
        /// Null when nothing is selected or when the node's tag is not a hierarchy item.
        /// </summary>
        private IFragenIdHierarchie Chosen => tree.SelectedNode?.Tag as IFragenIdHierarchie;

        /// <summary>The output asks for the chosen node and tab rank (-1: all tabs of the node).</summary>
        [EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FragenkatalogSelTaben")]
        public void OnFragenkatalogSelTaben(object sender, DataEventArgs<IList<int>> e)
        {
            // The caller's list is filled in place and read back. Without a selection the first
            // root node is used, and a tag that is not the concrete hierarchy class leaves the
            // list unchanged. Node 17 gives [17, -1].
            if (e?.Data != null && (tree.SelectedNode ?? tree.Nodes.Cast<TreeNode>().FirstOrDefault())?.Tag is FragenIdHierarchie item)
            {
                e.Data.Clear();
                e.Data.Add(item.Knoten);
                e.Data.Add(-1);
            }
        }

        private void Fill()
        {
            tree.Nodes.Clear();
            // The start view is converted to short to key the root dictionary. An unknown view or
            // missing data leaves the tree empty after the Clear above.
            if (data?.DictCalcRootItem == null || !data.DictCalcRootItem.TryGetValue((short)data.SichtweiseStart, out IFragenIdHierarchie root))
            {
                return;
            }

            // The root node shows only its text; child nodes show the id, two spaces and the text.
            TreeNode top = tree.Nodes.Add(root.Texte);
            top.Tag = root;
            Add(top, root);
            top.ExpandAll();
            // Selecting the root raises AfterSelect, which fills the editing controls for it.
            tree.SelectedNode = top;
        }

        private static void Add(TreeNode parent, IFragenIdHierarchie item)
        {
            // Depth-first recursion, so every descendant gets a node carrying its item in the tag.
            foreach (IFragenIdHierarchie child in item.Children)
            {
                TreeNode node = parent.Nodes.Add(child.FragenId + "  " + child.Texte);
                node.Tag = child;
                Add(node, child);
            }
        }

        private IQualitativInfos Describe(IFragenIdHierarchie item)
        {
            // Only tabs of the question-list kind with the item's id count. Items without such a
            // tab, such as groups, get null and cannot be edited.
            return data?.ListTabsTableInfo?.FirstOrDefault(tab => tab.KindOfTab == TabenArten.tabFragebogenfragen && tab.FragenId == item?.FragenId)?.QualitativInfos;
        }

        private void ShowChosen()
        {
            IFragenIdHierarchie item = Chosen;
            IQualitativInfos infos = Describe(item);
            note.Items.Clear();
            // Both editing controls are enabled only for a question that has a description.
            note.Enabled = explanation.Enabled = infos != null;
            question.Text = infos == null ? string.Empty : infos.FrageText + Environment.NewLine + infos.Hypothese;
            if (infos == null)
            {
                explanation.Text = string.Empty;
                return;
            }

            // Index 0 is the not-answered entry, so each later combo index equals its grade.
            note.Items.Add(data.ResourceNotAnswered ?? string.Empty);
            // Grades start at 1, so entry 0 of the radio values is skipped. Five radio values give
            // the items not answered and (1) to (4).
            for (int grade = 1; grade < infos.ListQualityRadioValues.Count; grade++)
            {
                note.Items.Add("(" + grade + ") " + infos.ListQualityRadioValues[grade].KurzText);
            }
            // A missing grade, or one outside the item range, selects not answered. A fractional
            // grade is truncated: 2.5 selects index 2.
            note.SelectedIndex = item.Note.HasValue && item.Note.Value >= 0 && item.Note.Value < note.Items.Count ? (int)item.Note.Value : 0;
            explanation.Text = item.ErlaeuterungsText ?? string.Empty;
        }

        /// <summary>Saves the chosen question's answer in the start view; the groups above it take the mean of their answered questions.</summary>
        private void Save()
        {
            IFragenIdHierarchie item = Chosen;
            // Only concrete hierarchy items carry the node number needed in the parameter, and
            // only described questions are saved.
            if (!(item is FragenIdHierarchie node) || Describe(item) == null)
            {
                return;
            }

            // Index 0 clears the grade.
            item.Note = note.SelectedIndex > 0 ? note.SelectedIndex : (decimal?)null;
            item.ErlaeuterungsText = explanation.Text;
            string grade = item.Note.HasValue ? item.Note.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            // Texts are sent only when there is a grade or an explanation. A fully cleared answer
            // sends an empty grade and empty texts.
            string texts = item.Note.HasValue || explanation.Text.Length > 0 ? explanation.Text + "|" + item.BegruendungText + "|" + item.MassnahmeText : string.Empty;
            // For example, node 17, start view 1, grade 3, explanation "ok" and no reason or
            // measure text give "17|1|3|ok||".
            Execute("DrsLightSaveDataToDb", node.Knoten.ToString(CultureInfo.InvariantCulture) + "|" + ((short)data.SichtweiseStart).ToString(CultureInfo.InvariantCulture) + "|" + grade + "|" + texts);
            // Walking upwards after the leaf is updated lets each level average the already
            // refreshed means below it. Only the chosen question goes to the action; the group
            // grades change in memory only.
            for (TreeNode parent = tree.SelectedNode.Parent; parent != null; parent = parent.Parent)
            {
                var group = (IFragenIdHierarchie)parent.Tag;
                var notes = group.Children.Where(c => c.Note.HasValue).Select(c => c.Note.Value).ToList();
                // Unanswered children are ignored, so 2, 3 and none give 2.5, and 1, 2 and 2 give
                // 1.7. Math.Round rounds midpoints to even.
                group.Note = notes.Count == 0 ? (decimal?)null : Math.Round(notes.Average(), 1);
            }
        }

        private void Execute(string action, string parameterData)
        {
            // The short action name gets the shared prefix, and this view is passed along with the
            // parameter string.
            WorkItemActions.Execute(WorkItem, Actions + action, this, parameterData);
        }
    }

    /// <summary>
    /// The files of a question (State DrsLightFilesVerwaltInits: table "Files" filename, nurlink, refid, status,
    /// index, selection; table "Zusatz" the output folder, the folder of opened copies, question, first call, node),
    /// shown modally: adding copies a file into the output folder (or keeps a link to it), removing marks it; OK hands
    /// the list over (action DrsLightUpdateFilesinDb); opening works on a copy (action DrsLightOpenDocUrteilshilfenDlg).
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FilesForFragenIdSmartPart")]
    public class FilesForFragenIdSmartPart : UserControl
    {
        private const string Actions = "Torderel.Raltevan.ApplicationComponents.Anse.";
        private readonly ListBox list = new ListBox { Name = "lstDateien", Left = 10, Top = 10, Width = 440, Height = 180 };
        private readonly TextBox file = new TextBox { Name = "txtDatei", Left = 10, Top = 200, Width = 340 };
        private readonly CheckBox link = new CheckBox { Name = "chkNurLink", Text = "nur verknüpfen", Left = 360, Top = 200, Width = 110 };
        /// <summary>
        /// The data set from State is edited in place; the hand-over actions run without being
        /// passed it.
        /// </summary>
        private DataSet files;
        private UIWorkItem workItem;

        public FilesForFragenIdSmartPart()
        {
            Name = "FilesForFragenIdSmartPart";
            Size = new System.Drawing.Size(480, 300);
            var add = new Button { Name = "btnHinzufuegen", Text = "Hinzufügen", Left = 10, Top = 230 };
            var remove = new Button { Name = "btnEntfernen", Text = "Entfernen", Left = 100, Top = 230 };
            var open = new Button { Name = "btnOeffnen", Text = "Öffnen", Left = 190, Top = 230 };
            var ok = new Button { Name = "btnOk", Text = "OK", Left = 370, Top = 260 };
            add.Click += (s, e) => Add();
            remove.Click += (s, e) => Remove();
            open.Click += (s, e) => Open();
            ok.Click += (s, e) =>
            {
                Execute("DrsLightUpdateFilesinDb");
                FindForm()?.Close();
            };
            Controls.AddRange(new Control[] { list, file, link, add, remove, open, ok });
            // shown as a modal window of the work item's window workspace
            ParentChanged += (s, e) =>
            {
                // Registration needs the work item to be injected already when the control gets a
                // parent; otherwise no window info is registered.
                if (Parent != null && workItem != null)
                {
                    workItem.RegisterSmartPartInfo(Parent, new WindowSmartPartInfo { Modal = true, Title = "Dateien" });
                }
            };
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value;
                // Every injection reloads the list from the State entry; a missing entry leaves
                // the list empty.
                files = value?.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightFilesVerwaltInits"] as DataSet;
                Refill();
            }
        }

        /// <summary>
        /// The file table is returned only when a second table exists too, since Extra reads from
        /// that second table.
        /// </summary>
        private DataTable Files => files?.Tables.Count > 1 ? files.Tables[0] : null;

        /// <summary>
        /// The first row of the second table, or null when that table is missing or empty.
        /// </summary>
        private DataRow Extra => files?.Tables.Count > 1 && files.Tables[1].Rows.Count > 0 ? files.Tables[1].Rows[0] : null;

        private void Refill()
        {
            list.Items.Clear();
            // Rows with status 2, as Remove sets it, are hidden but kept in the table.
            foreach (DataRow row in Files?.Rows.Cast<DataRow>().Where(r => (int)r["status"] != 2) ?? Enumerable.Empty<DataRow>())
            {
                list.Items.Add(row["filename"]);
            }
        }

        private void Add()
        {
            // A path that does not name an existing file is ignored.
            if (Files == null || !File.Exists(file.Text))
            {
                return;
            }

            string name = file.Text;
            if (!link.Checked)
            {
                string folder = Extra["filefolderAusgabe"] as string;
                Directory.CreateDirectory(folder);
                // The copy overwrites a file of the same name in the output folder. The row then
                // stores only the file name, while a link keeps the full path.
                File.Copy(file.Text, Path.Combine(folder, Path.GetFileName(file.Text)), true);
                name = Path.GetFileName(file.Text);
            }
            // Values in table column order: name, link flag as short, reference id from Extra,
            // status 1, the row count before adding as index (removed rows included), and
            // selection 0. With three rows present, the new row gets index 3.
            Files.Rows.Add(name, (short)(link.Checked ? 1 : 0), Extra["refid"], 1, Files.Rows.Count, 0);
            file.Text = string.Empty;
            Refill();
        }

        private void Remove()
        {
            // The first visible row with the selected name is marked; with duplicate names, only
            // that one.
            DataRow row = Files?.Rows.Cast<DataRow>().FirstOrDefault(r => (int)r["status"] != 2 && Equals(r["filename"], list.SelectedItem));
            if (row != null)
            {
                // Marked instead of deleted, so the row stays in the table handed over on OK.
                row["status"] = 2;
                Refill();
            }
        }

        /// <summary>Opens a copy of the chosen file (in the folder of opened copies) with the system's program for it.</summary>
        private void Open()
        {
            DataRow row = Files?.Rows.Cast<DataRow>().FirstOrDefault(r => (int)r["status"] != 2 && Equals(r["filename"], list.SelectedItem));
            if (row == null)
            {
                return;
            }

            // Linked rows hold the full path; copied rows are resolved against the output folder.
            string path = (short)row["nurlink"] == 1 ? (string)row["filename"] : Path.Combine((string)Extra["filefolderAusgabe"], (string)row["filename"]);
            if ((short)row["nurlink"] == 0)
            {
                string copies = Extra["filefolderTemp"] as string;
                Directory.CreateDirectory(copies);
                string copy = Path.Combine(copies, Path.GetFileName(path));
                // Opening works on an overwritten copy in the folder of opened copies, not on the
                // stored file. The first-call flag is cleared and the action runs before the
                // program starts.
                File.Copy(path, copy, true);
                path = copy;
                Extra["firstcall"] = false;
                Execute("DrsLightOpenDocUrteilshilfenDlg");
            }
            // Shell execution opens the document with the program registered for its file type.
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }

        private void Execute(string action)
        {
            // A missing action manager or action does nothing.
            WorkItem?.Services.Get<IActionManager>()?.GetAction(Actions + action)?.Execute();
        }
    }
}
