/*
 * Loads one archive through an Importer when a file name is given, keeps only its visible tree
 * entries and shows them either as a classic tree or as tiles with a breadcrumb path, depending on
 * the requested view. A tree selection, a tile that holds a process and a double-clicked search
 * hit all end in OpenProcess, which fills the right-hand list with that process's points. Search
 * runs the given search fields against the text box through SearchControllerViewer. With no file
 * name, importer and searchController stay null, so searching and opening do nothing and the
 * ProCheck button stays disabled. The importer is disposed when the window closes.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Torderel.ProCheckViewer.Business;
using Torderel.ProCheckViewer.Environment;
using Torderel.ProCheckViewer.Interfaces;
using Torderel.VGS.BusinessCore.DataExchange;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter;
using Torderel.VGS.Data;

namespace Torderel.ProCheckViewer.Presentation
{
    /// <summary>
    /// The viewer window: the process tree of the opened archive (as tiles level by level or as a
    /// classic tree), the archive search, the points of the opened process and the hand-over to ProCheck.
    /// </summary>
    public class MainWindow : Window, IOpenProcess
    {
        /// <summary>
        /// Null or empty when no file was given; the constructor creates importer and
        /// searchController only for a non-empty name.
        /// </summary>
        private readonly string fileName;
        private readonly Importer importer;
        private readonly SearchControllerViewer searchController;
        /// <summary>
        /// Never null; holds only visible entries and is the single source for Children, FillTree
        /// and ShowLevel.
        /// </summary>
        private readonly IList<ITreeEntry> treeEntries;
        /// <summary>
        /// The controls are created here, before the constructor runs, so CreateLayout can place
        /// them and the fill and search steps can reach them.
        /// </summary>
        private readonly TextBox searchBox = new TextBox { MinWidth = 250, Margin = new Thickness(4) };
        private readonly ListView searchResults = new ListView { MaxHeight = 200 };
        private readonly StackPanel breadcrumb = new StackPanel { Orientation = Orientation.Horizontal };
        private readonly WrapPanel tiles = new WrapPanel();
        private readonly TreeView tree = new TreeView();
        private readonly ListBox processView = new ListBox { HorizontalContentAlignment = HorizontalAlignment.Stretch };
        /// <summary>
        /// Passed unchanged to every search.
        /// </summary>
        private readonly IList<int> searchFields;

        /// <summary>
        /// importer is created before CreateLayout because the ProCheck button's enabled state is
        /// read only once, there.
        /// </summary>
        internal MainWindow(StartArguments arguments, BusinessController businessController)
        {
            Title = "ProCheck Viewer";
            Width = 1000;
            Height = 700;
            fileName = arguments[CommandLineParameter.FileName];
            searchFields = arguments.SearchFields;

            if (!string.IsNullOrEmpty(fileName))
            {
                importer = new Importer(fileName, businessController);
                searchController = new SearchControllerViewer(importer);
                // Hidden entries are dropped, so entries under a hidden entry are never reached
                // from the root either.
                treeEntries = importer.GetTreeEntryList().Where(t => t.TreeEntryVisibleKZ != 0).ToList();
                Title = Path.GetFileName(fileName) + " - ProCheck Viewer";
            }
            else
            {
                treeEntries = new List<ITreeEntry>();
            }

            Content = CreateLayout(arguments.View);
            // importer is null without a file, hence the null-conditional call.
            Closed += (sender, e) => importer?.Dispose();

            // Only the control for the chosen view is filled; the other one is never placed in the
            // layout.
            if (arguments.View == View.Classic)
                FillTree(tree.Items, null);
            else
                ShowLevel(null);

            // A search string from the command line runs at once; without an archive Search
            // returns right away.
            string searchString = arguments[CommandLineParameter.SearchString];
            if (!string.IsNullOrEmpty(searchString))
            {
                searchBox.Text = searchString;
                Search();
            }
        }

        private UIElement CreateLayout(View view)
        {
            var searchButton = new Button { Content = "Suchen", Margin = new Thickness(4), IsDefault = true };
            searchButton.Click += (sender, e) => Search();
            var proCheckButton = new Button { Content = "An ProCheck übergeben", Margin = new Thickness(4), IsEnabled = ProCheck.IsInstalled && importer != null };
            proCheckButton.Click += (sender, e) => HandOverToProCheck();

            var toolbar = new StackPanel { Orientation = Orientation.Horizontal };
            toolbar.Children.Add(searchBox);
            toolbar.Children.Add(searchButton);
            toolbar.Children.Add(proCheckButton);

            var gridView = new GridView();
            gridView.Columns.Add(new GridViewColumn { Header = "Prozess", DisplayMemberBinding = new System.Windows.Data.Binding("ProcessName") });
            gridView.Columns.Add(new GridViewColumn { Header = "Nr.", DisplayMemberBinding = new System.Windows.Data.Binding("ProzesspunktNummer") });
            gridView.Columns.Add(new GridViewColumn { Header = "Prozesspunkt", DisplayMemberBinding = new System.Windows.Data.Binding("ProzesspunktBezeichnung") });
            searchResults.View = gridView;
            searchResults.MouseDoubleClick += (sender, e) =>
            {
                // A hit carries a process ID, which GetUniqueId turns into the unique ID that Open
                // expects.
                if (searchResults.SelectedItem is IProcessSearch hit)
                    Open(searchController.GetUniqueId(hit.ProcessID));
            };
            tree.SelectedItemChanged += (sender, e) =>
            {
                // Entries without a process only expand or select; nothing is opened for them.
                if ((e.NewValue as TreeViewItem)?.Tag is ITreeEntry entry && !string.IsNullOrEmpty(entry.ProcessUniqueID))
                    Open(entry.ProcessUniqueID);
            };

            var navigation = new DockPanel();
            if (view == View.Classic)
            {
                navigation.Children.Add(tree);
            }
            else
            {
                // The breadcrumb is docked on top, and the ScrollViewer, added last, fills the
                // rest.
                DockPanel.SetDock(breadcrumb, Dock.Top);
                navigation.Children.Add(breadcrumb);
                navigation.Children.Add(new ScrollViewer { Content = tiles });
            }

            // Two equal star columns: navigation on the left, the points of the process on the
            // right.
            var body = new Grid();
            body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            Grid.SetColumn(processView, 1);
            // Without horizontal scrolling the items take the list's width, so wrapped titles and
            // texts actually wrap.
            ScrollViewer.SetHorizontalScrollBarVisibility(processView, ScrollBarVisibility.Disabled);
            body.Children.Add(navigation);
            body.Children.Add(processView);

            // Toolbar and search results are docked first so the body, added last, fills the
            // remaining space.
            var layout = new DockPanel();
            DockPanel.SetDock(toolbar, Dock.Top);
            DockPanel.SetDock(searchResults, Dock.Bottom);
            layout.Children.Add(toolbar);
            layout.Children.Add(searchResults);
            layout.Children.Add(body);
            return layout;
        }

        /// <summary>
        /// A null or empty parent ID selects the roots, meaning entries whose own parent ID is null
        /// or empty. For example, Children(null) returns the roots and Children("A") returns the
        /// entries whose parent is "A".
        /// </summary>
        private IEnumerable<ITreeEntry> Children(string parentUniqueId) =>
            treeEntries.Where(t => string.IsNullOrEmpty(parentUniqueId) ? string.IsNullOrEmpty(t.TreeEntryParentUniqueID) : t.TreeEntryParentUniqueID == parentUniqueId);

        /// <summary>
        /// Recurses once per level, so the tree mirrors the parent links of treeEntries.
        /// </summary>
        private void FillTree(ItemCollection items, string parentUniqueId)
        {
            foreach (ITreeEntry entry in Children(parentUniqueId))
            {
                var item = new TreeViewItem { Header = entry.TreeEntryName, Tag = entry };
                items.Add(item);
                FillTree(item.Items, entry.TreeEntryUniqueID);
            }
        }

        /// <summary>
        /// Shows the entries below a tree entry as tiles, with the path to it above them.
        /// </summary>
        private void ShowLevel(ITreeEntry parent)
        {
            breadcrumb.Children.Clear();
            var path = new List<ITreeEntry>();
            // Walks up the parent links and inserts each entry at the front, so the path runs from
            // the root down. For C under B under root A this gives [A, B, C]. The walk stops where
            // no parent is found, either at a root or at a hidden parent.
            for (ITreeEntry entry = parent; entry != null; entry = treeEntries.FirstOrDefault(t => t.TreeEntryUniqueID == entry.TreeEntryParentUniqueID))
                path.Insert(0, entry);
            // The first button carries a null entry and leads back to the root level.
            AddBreadcrumb("Übersicht", null);
            foreach (ITreeEntry entry in path)
                AddBreadcrumb(entry.TreeEntryName, entry);

            tiles.Children.Clear();
            foreach (ITreeEntry entry in Children(parent?.TreeEntryUniqueID))
            {
                var tile = new Button { Content = new TextBlock { Text = entry.TreeEntryName, TextWrapping = TextWrapping.Wrap }, Width = 160, Height = 90, Margin = new Thickness(4) };
                // Each click handler keeps the entry of its own tile.
                ITreeEntry tileEntry = entry;
                tile.Click += (sender, e) =>
                {
                    // A tile that holds a process opens it; any other tile descends one level.
                    if (!string.IsNullOrEmpty(tileEntry.ProcessUniqueID))
                        Open(tileEntry.ProcessUniqueID);
                    else
                        ShowLevel(tileEntry);
                };
                tiles.Children.Add(tile);
            }
        }

        private void AddBreadcrumb(string text, ITreeEntry entry)
        {
            var button = new Button { Content = text, Margin = new Thickness(2) };
            // Clicking a crumb redraws that level, which also cuts the path back to it.
            button.Click += (sender, e) => ShowLevel(entry);
            breadcrumb.Children.Add(button);
        }

        private void Search()
        {
            // Without an archive there is no search controller.
            if (searchController == null)
                return;
            // The wait cursor is reset in finally, even if the search throws.
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                // The result replaces the previous hits completely.
                searchResults.ItemsSource = searchController.Search(searchFields, searchBox.Text);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>The opened archive; Torderel.VGS.BusinessCore.MainController's Viewer extracts an embedded working aid through it.</summary>
        public Importer Importer => importer;

        /// <inheritdoc />
        public void Open(string processUniqueId)
        {
            // Opens a process without preselecting any point.
            OpenProcess(processUniqueId, null);
        }

        /// <summary>
        /// Shows the points of a process with their details, benefit, responsibility and working aids, and selects the
        /// point <paramref name="activityUniqueId"/> (the target of a process link, which Torderel.VGS.BusinessCore.MainController's Viewer opens here).
        /// </summary>
        public void OpenProcess(string processUniqueId, string activityUniqueId)
        {
            // Both a missing archive and a missing ID leave the current view untouched.
            if (importer == null || string.IsNullOrEmpty(processUniqueId))
                return;
            IProcess process = importer.GetProcess(processUniqueId, true);
            processView.Items.Clear();
            // If the process is not found, the list is cleared and stays empty.
            foreach (IActivityBase activity in process?.ActivitiesBase ?? new List<IActivityBase>())
            {
                var item = new ListBoxItem { Content = CreatePoint(process, activity) };
                processView.Items.Add(item);
                // The point matching the target is selected and scrolled into view; the others are
                // only listed.
                if (activity.ActivityUniqueID == activityUniqueId)
                {
                    processView.SelectedItem = item;
                    processView.ScrollIntoView(item);
                }
            }
        }

        private static UIElement CreatePoint(IProcess process, IActivityBase activity)
        {
            // The left margin indents by level; at ActivityEbene 2 the indent is 32.
            var point = new StackPanel { Margin = new Thickness(activity.ActivityEbene * 16, 4, 4, 8) };
            // A process-information point is titled with the process name instead of its number
            // and name.
            string title = activity.ActivityType == ActivityType.ProcessInformation ? process.ProcessName : activity.ActivityNr + " " + activity.ActivityName;
            point.Children.Add(new TextBlock { Text = title, FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap });
            if (!string.IsNullOrEmpty(activity.Qualification?.QualificationName))
                point.Children.Add(new TextBlock { Text = "Zuständigkeit: " + activity.Qualification.QualificationName });
            AddRtf(point, "Detailinfo", activity.ActivityDetail);
            AddRtf(point, "Ziel/Nutzen", activity.ActivityZielNutzen);
            // The caption appears only when at least one working aid follows.
            if (activity.CallingFunctions.Count > 0)
                point.Children.Add(new TextBlock { Text = "Arbeitshilfen", FontStyle = FontStyles.Italic });
            foreach (ICallingFunction function in activity.CallingFunctions)
            {
                // The viewer starts its own functions only (files of the archive, links, other processes).
                var link = new Hyperlink(new Run(function.Bezeichnung)) { IsEnabled = Viewer.CanStartFunction(function), ToolTip = function.Beschreibung };
                // A disabled hyperlink does not raise Click, so StartFunction runs only for
                // functions the viewer can start.
                link.Click += (sender, e) => Viewer.StartFunction(function);
                point.Children.Add(new TextBlock(link) { Margin = new Thickness(8, 0, 0, 0) });
            }

            return point;
        }

        /// <summary>A text of the point (RTF or plain) under its caption; nothing for an empty text.</summary>
        private static void AddRtf(Panel point, string caption, string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
                return;
            point.Children.Add(new TextBlock { Text = caption, FontStyle = FontStyles.Italic });
            // The converter result is cast to FlowDocument and shown in a read-only, borderless
            // RichTextBox, so it reads like plain text.
            var document = (FlowDocument)new RtfToFlowDocumentConverter().Convert(rtf, typeof(FlowDocument), null, CultureInfo.CurrentCulture);
            point.Children.Add(new RichTextBox(document) { IsReadOnly = true, BorderThickness = new Thickness(0) });
        }

        private void HandOverToProCheck()
        {
            // Each known result gets its own message; any other result falls into the default
            // error message.
            switch (ProCheck.Import(fileName))
            {
                case ImportSuccess.Ok:
                    MessageBox.Show(this, "Die Datei wurde an ProCheck übergeben.", Title);
                    break;
                case ImportSuccess.ProCheckIsRunning:
                    MessageBox.Show(this, "Bitte beenden Sie ProCheck und versuchen Sie es erneut.", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case ImportSuccess.FileNotFound:
                    MessageBox.Show(this, "Die Datei wurde nicht gefunden.", Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;
                default:
                    MessageBox.Show(this, "ProCheck konnte nicht gestartet werden.", Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;
            }
        }
    }
}
