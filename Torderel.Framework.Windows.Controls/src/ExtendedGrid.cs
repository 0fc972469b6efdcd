/*
 * Extends the standard data grid so that a list, a data table, a binding source or the first table
 * of a data set is shown through generated, read-only keyed columns. Setting DataSource rebuilds
 * the columns, binds the grid and reports each row through RowAdded. Other members read and steer
 * the bound rows through GridRow, GridCell and GridSelection wrappers. Context menus come from a
 * command bar host whose entries run the owner work item's actions. Formatting, clipboard copy,
 * printing and the column layout all work from the same data columns, with an optional check box
 * column kept in front.
 */
namespace Torderel.Framework.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;
    using Torderel.Framework.PresentationModel.CommandBars;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// The framework's data grid: a <see cref="DataGridView"/> bound to a list or to the first table
    /// of a data set, with keyed <see cref="GridColumn"/>s, full-row selection, an optional check
    /// box column in front, conditional formatting, printing and a settings key under which its
    /// layout is saved and loaded.
    /// </summary>
    public class ExtendedGrid : DataGridView
    {
        /// <summary>
        /// Names the check box column. It is a plain check box column rather than a GridColumn, so
        /// DataColumns, GetColumn, Copy and the settings dialog never include it.
        /// </summary>
        private const string CheckBoxColumnName = "__ExtendedGridCheck";

        /// <summary>
        /// One shared 1×1 bitmap, drawn for empty image cells.
        /// </summary>
        private static readonly Image BlankImage = new Bitmap(1, 1);

        /// <summary>
        /// Conditions are applied in the order they were added: formatting lets a later match
        /// override an earlier one, and painting uses the first image match.
        /// </summary>
        private readonly List<GridColumnCondition> columnConditions = new List<GridColumnCondition>();

        /// <summary>
        /// Holds the value as it was set; for a data set this differs from the list the base grid
        /// is bound to.
        /// </summary>
        private object dataSource;

        private ICommandBarHost commandBarHost;

        private string bodyContextMenuKey;

        private bool showCheckBoxColumn;

        private string noDataPrompt = string.Empty;

        public ExtendedGrid()
        {
            this.AutoGenerateColumns = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.MultiSelect = false;
            this.BackgroundColor = SystemColors.Window;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            // A binding context of its own lets the grid bind data before it is placed on a form.
            this.BindingContext = new BindingContext();
        }

        /// <summary>
        /// These hide the base events with other handler types; the overrides below raise them
        /// after the base handling.
        /// </summary>
        public new event EventHandler<KeyEventArgs> KeyDown;

        public new event EventHandler<KeyPressEventArgs> KeyPress;

        public new event EventHandler<EventArgs> MouseMove;

        public new event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public event EventHandler<DoubleClickEventArgs> DoubleClickSelectedRow;

        public event EventHandler<KeyCodeEnterEventArgs> KeyCodeEnterSelectedRow;

        public event EventHandler<RowEventArgs> RowAdded;

        public event EventHandler<EventArgs> RowsDeleted;

        public event EventHandler<EventArgs> CheckBoxColumnCellsUpdated;

        /// <summary>The key the grid's settings are stored under.</summary>
        public string Key { get; set; }

        /// <summary>A list, a data table or a data set (its first table is shown).</summary>
        [DefaultValue(null)]
        public new object DataSource
        {
            get => this.dataSource;
            set
            {
                if (value != null && ReferenceEquals(value, this.dataSource))
                {
                    // Bound already (its changes show through the binding): set again, as on the standard grid, it changes
                    // nothing, the selection included.
                    return;
                }

                this.dataSource = value;
                // For example, a data set with tables A and B shows A, and a data set with no
                // tables binds null. Any other value is bound as it is.
                var list = value is DataSet dataSet ? (dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null) : value;
                // The columns are built before binding, which is why AutoGenerateColumns is turned
                // off in the constructor.
                this.BuildColumns(list);
                if (list is BindingSource bindingSource)
                {
                    // A binding source over a list member of another binding source's object (as the
                    // designer code binds a controller's list): the grid shows the member's list,
                    // bound again whenever the owner's binding changes. The member is kept as it is
                    // set: Mono's binding source drops a member its source does not have yet.
                    var member = bindingSource.DataMember;
                    bindingSource.DataMemberChanged += (sender, e) =>
                    {
                        if (!string.IsNullOrEmpty(bindingSource.DataMember))
                        {
                            member = bindingSource.DataMember;
                        }
                    };
                    bindingSource.ListChanged += (sender, e) =>
                    {
                        // Rebinding happens only while this binding source is still the grid's
                        // source and its own source is another binding source. BindMember then
                        // replaces the grid's list with the member's list.
                        if (ReferenceEquals(this.dataSource, bindingSource) && bindingSource.DataSource is BindingSource owner && !string.IsNullOrEmpty(member))
                        {
                            this.BindMember(owner, member);
                        }
                    };
                }

                base.DataSource = list;
                // Every row present after binding is reported, starting at index 0.
                this.RaiseRowAdded(0, this.Rows.Count);
            }
        }

        public WorkItem OwnerWorkItem { get; set; }

        /// <summary>
        /// The host of the grid's context menus; created for the grid on first use. The template
        /// named by <see cref="BodyContextMenuKey"/> opens on a right-click in the grid; its entries
        /// run the actions of their keys in the <see cref="OwnerWorkItem"/>.
        /// </summary>
        public ICommandBarHost CommandBarHost
        {
            get
            {
                if (this.commandBarHost == null)
                {
                    // The name carries a new GUID in N form (32 hex digits, no dashes), so each
                    // grid's host gets a name of its own.
                    this.commandBarHost = new Torderel.Framework.Windows.Forms.CommandBars.CommandBarHost("ExtendedGrid_" + (this.Name ?? string.Empty) + "_" + Guid.NewGuid().ToString("N"));

                    // A menu entry runs the action of its key in the owner work item (routed to the view's action target),
                    // the grid focused first so that its view has activated its action context.
                    // The grid's own command (its column settings) it runs itself.
                    this.commandBarHost.CommandBarHostEvent += (sender, e) =>
                    {
                        // The grid settings command is handled by the grid even when there is no
                        // owner work item.
                        if (e.EventType == CommandBarHostEventType.RunCommand && e.ControlTemplate.Key == Torderel.Framework.CommonId.Grid.GridSettings)
                        {
                            this.ShowGridSettingsDialog();
                        }
                        else if (e.EventType == CommandBarHostEventType.RunCommand && this.OwnerWorkItem != null)
                        {
                            this.Focus();
                            this.ActionOf(e.ControlTemplate.Key)?.Execute();
                        }
                    };

                    // As a menu opens, each entry shows its action's status: greyed where the view's status handler says it
                    // cannot run (a greyed entry runs nothing).
                    this.commandBarHost.BeforeContextMenuShowing += (sender, e) =>
                    {
                        this.Focus();
                        foreach (var template in this.commandBarHost.ControlTemplates)
                        {
                            var action = this.ActionOf(template.Key);
                            action?.QueryStatus();
                            // A missing action or a missing status leaves the entry enabled; only
                            // an explicit Executable of false greys it.
                            template.Enabled = action?.Status?.Executable != false;
                        }
                    };
                    this.AttachBodyContextMenu();
                }

                return this.commandBarHost;
            }

            set
            {
                this.commandBarHost = value;
                // A host set later gets the body menu too. BodyContextMenuKey calls the same
                // method, so the two can be set in either order.
                this.AttachBodyContextMenu();
            }
        }

        public string BodyContextMenuKey
        {
            get => this.bodyContextMenuKey;
            set
            {
                this.bodyContextMenuKey = value;
                this.AttachBodyContextMenu();
            }
        }

        public string HeaderContextMenuKey { get; set; }

        public string GroupByRowContextMenuKey { get; set; }

        public AlphaNumericComparisonMode AlphaNumericComparisonMode { get; set; }

        public CalcFrequency CalcFrequency { get; set; }

        public bool DeferredCalculationsEnabled { get; set; }

        public bool UseCalcManager { get; set; }

        public bool UseDefaultColors { get; set; } = true;

        public bool AllowSort { get; set; } = true;

        public bool AutoSelectActiveRow { get; set; }

        public bool SingleBand { get; set; } = true;

        public bool ResetColumnCaption { get; set; } = true;

        public bool GridSettingsChanged { get; set; }

        public DataSourceChangedOptions DataSourceChangedOption { get; set; }

        public object DefaultSettings { get; set; }

        public string DefaultSettingsContextKey { get; set; }

        public object UniversalLayoutGridSettings { get; set; }

        public string UniversalLayoutGridSettingsContext { get; set; }

        public object GotoSearchStrategy { get; set; }

        public object SimpleSearchProvider { get; set; }

        public string InputDataPrompt { get; set; }

        public bool ShowNoDataPrompt { get; set; }

        public string NoDataPrompt
        {
            get => this.noDataPrompt;
            set
            {
                // Null becomes empty, and the repaint lets OnPaint draw the new prompt.
                this.noDataPrompt = value ?? string.Empty;
                this.Invalidate();
            }
        }

        public bool PrintHeader { get; set; }

        public bool PrintFooter { get; set; }

        public bool PrintOrientationLandscape { get; set; }

        public bool PrintTorderelIcon { get; set; }

        public int RowSizingAutoMaxLines { get; set; }

        public PerformAutoSizeType PerformAutoSizeType { get; set; }

        /// <summary>The field whose value <see cref="SelectedValue"/> gives (default: the first column).</summary>
        public string ValueMember { get; set; }

        /// <summary>Shows a check box column in front; the checked rows are <see cref="CheckedData"/>.</summary>
        public bool ShowCheckBoxColumn
        {
            get => this.showCheckBoxColumn;
            set
            {
                this.showCheckBoxColumn = value;
                // The column is added or removed at once, not only on the next bind.
                this.EnsureCheckBoxColumn();
            }
        }

        /// <summary>
        /// Counts only fully shown rows, so a partly visible last row is left out.
        /// </summary>
        public int VisibleRowCount => this.DisplayedRowCount(false);

        /// <summary>The selected rows.</summary>
        public GridSelection Selection
        {
            get
            {
                // Sorted by index, so the selection is in row order whatever order the rows were
                // selected in.
                var rows = this.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => new GridRow(this, r)).ToList();
                // Falls back to the current row when that row is marked selected but SelectedRows
                // is empty.
                if (rows.Count == 0 && this.CurrentRow != null && this.CurrentRow.Selected)
                {
                    rows.Add(new GridRow(this, this.CurrentRow));
                }

                return new GridSelection(rows);
            }
        }

        /// <summary>The rows whose check box is set.</summary>
        public GridSelection CheckedData => new GridSelection(this.Rows.Cast<DataGridViewRow>().Where(this.IsChecked).Select(r => new GridRow(this, r)).ToList());

        public GridRow ActiveRow
        {
            get => this.CurrentRow == null ? null : new GridRow(this, this.CurrentRow);
            set
            {
                if (value?.Row != null)
                {
                    // Moving the current cell to the row's first visible cell makes that row
                    // current; a row without visible cells clears the current cell.
                    this.CurrentCell = value.Row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                }
            }
        }

        public GridCell ActiveCell
        {
            // Null when the current cell is in the check box column, since that column is not a
            // GridColumn.
            get => this.CurrentCell?.OwningColumn is GridColumn column && this.CurrentRow != null ? new GridCell(new GridRow(this, this.CurrentRow), column) : null;
            set
            {
                // Only clearing is handled here. The current cell is dropped unless it is being
                // edited, and a refusal by the base grid is ignored.
                if (value == null && this.CurrentCell != null && !this.IsCurrentCellInEditMode)
                {
                    try
                    {
                        this.CurrentCell = null;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }

        /// <summary>Value of the <see cref="ValueMember"/> field of the active row; setting selects the row holding the value.</summary>
        public object SelectedValue
        {
            get
            {
                var column = this.ValueColumn();
                return column == null || this.CurrentRow == null ? null : new GridRow(this, this.CurrentRow).GetCellValue(column);
            }
            set
            {
                var column = this.ValueColumn();
                if (column == null || value == null)
                {
                    return;
                }

                foreach (DataGridViewRow row in this.Rows)
                {
                    // Both sides are compared as strings, so 5 and "5" match. The first matching
                    // row wins, and if nothing matches the selection stays as it was.
                    if (Equals(Convert.ToString(row.Cells[column.Index].Value), Convert.ToString(value)))
                    {
                        this.ClearSelection();
                        this.CurrentCell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                        row.Selected = true;
                        return;
                    }
                }
            }
        }

        /// <summary>The data columns (without the check box column).</summary>
        internal IList<GridColumn> DataColumns => this.Columns.OfType<GridColumn>().OrderBy(c => c.Index).ToList();

        public GridColumn GetColumn(int band, string key)
        {
            // The band argument is not read. A column is looked up by name first, then by header
            // text.
            return this.DataColumns.FirstOrDefault(c => c.Name == key) ?? this.DataColumns.FirstOrDefault(c => c.HeaderText == key);
        }

        public GridColumn GetColumn(int band, int index)
        {
            var columns = this.DataColumns;
            // Indexes count data columns only, so with the check box column shown, index 0 is
            // still the first data column. An index out of range gives null.
            return index >= 0 && index < columns.Count ? columns[index] : null;
        }

        public IList<GridRow> GetRows() => this.Rows.Cast<DataGridViewRow>().Select(r => new GridRow(this, r)).ToList();

        public GridRow GetRowFromPoint(Point point)
        {
            var hit = this.HitTest(point.X, point.Y);
            // HitTest gives -1 over headers or empty space, which yields null.
            return hit.RowIndex >= 0 ? new GridRow(this, this.Rows[hit.RowIndex]) : null;
        }

        public GridCell GetCellFromPoint(Point point)
        {
            var hit = this.HitTest(point.X, point.Y);
            if (hit.RowIndex < 0 || hit.ColumnIndex < 0 || !(this.Columns[hit.ColumnIndex] is GridColumn column))
            {
                return null;
            }

            return new GridCell(new GridRow(this, this.Rows[hit.RowIndex]), column);
        }

        public void AddColumnCondition(GridColumnCondition condition)
        {
            if (condition != null)
            {
                this.columnConditions.Add(condition);
                this.Invalidate();
            }
        }

        public void RefreshNoDataPrompt() => this.Invalidate();

        public void PerformAutoSize(int band)
        {
            // Column sizes to the headers, OnData sizes to the displayed cells without headers,
            // and any other value sizes to all cells.
            switch (this.PerformAutoSizeType)
            {
                case PerformAutoSizeType.Column:
                    this.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);
                    break;
                case PerformAutoSizeType.OnData:
                    this.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader);
                    break;
                default:
                    this.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    break;
            }
        }

        /// <summary>Takes the layout of the grid as <see cref="GridSettings"/>.</summary>
        public object SaveSettings(ExtendedGrid grid)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }

            // Every column is taken in the grid's column order, the check box column included.
            var settings = new GridSettings { IsDirty = true };
            foreach (DataGridViewColumn column in grid.Columns)
            {
                settings.Columns.Add(new GridColumnSettings
                {
                    Name = column.Name,
                    Width = column.Width,
                    Visible = column.Visible,
                    DisplayIndex = column.DisplayIndex
                });
            }

            return settings;
        }

        /// <summary>Applies a layout taken by <see cref="SaveSettings"/>; unknown columns are skipped.</summary>
        public void LoadSettings(ExtendedGrid grid, object settings)
        {
            var gridSettings = settings as GridSettings;
            if (grid == null || gridSettings == null)
            {
                return;
            }

            foreach (GridColumnSettings columnSettings in gridSettings.Columns)
            {
                if (columnSettings.Name == null || !grid.Columns.Contains(columnSettings.Name))
                {
                    continue;
                }

                DataGridViewColumn column = grid.Columns[columnSettings.Name];
                var gridColumn = column as GridColumn;
                // Columns kept out of the settings dialog keep their visibility, while the width
                // is always applied.
                if (gridColumn == null || !gridColumn.ExcludeFromSettingsDialog)
                {
                    column.Visible = columnSettings.Visible;
                }

                column.Width = columnSettings.Width;
                // Display indexes out of range are ignored, so a layout saved with more columns
                // still loads.
                if (columnSettings.DisplayIndex >= 0 && columnSettings.DisplayIndex < grid.Columns.Count)
                {
                    column.DisplayIndex = columnSettings.DisplayIndex;
                }
            }
        }

        /// <summary>
        /// Copies rows as tab-separated text to the clipboard: all rows or only the selected, with
        /// the column captions as first line; <see cref="ClipboardOperators.Add"/> appends to the
        /// text already on the clipboard.
        /// </summary>
        public void Copy(int band, ClipboardOperators clipboardOperator, bool allRows, bool withHeaders, bool visibleColumnsOnly, ClipboardColumnOption columnOption, bool formattedValues)
        {
            // Without allRows, only the rows of Selection are copied, in row order.
            var rows = allRows ? this.GetRows() : this.Selection.Rows;
            // Columns follow the DataColumns order, which is their index and not their on-screen
            // display order.
            var columns = this.DataColumns.Where(c => !visibleColumnsOnly || c.Visible).ToList();
            var text = new System.Text.StringBuilder();
            // When appending, a line break is added after the old text if it does not already end
            // with one.
            if (clipboardOperator == ClipboardOperators.Add && Clipboard.ContainsText())
            {
                text.Append(Clipboard.GetText());
                if (text.Length > 0 && !text.ToString().EndsWith(Environment.NewLine, StringComparison.Ordinal))
                {
                    text.AppendLine();
                }
            }

            Func<object, string> cellText = value =>
            {
                var s = Convert.ToString(value) ?? string.Empty;
                // ConvertStrings turns tabs and line breaks into spaces, so each value stays one
                // field on one line.
                return columnOption == ClipboardColumnOption.ConvertStrings ? s.Replace("\t", " ").Replace("\r", " ").Replace("\n", " ") : s;
            };
            if (withHeaders)
            {
                text.AppendLine(string.Join("\t", columns.Select(c => cellText(c.HeaderText))));
            }

            foreach (var row in rows)
            {
                // Example: columns A and B, one row with the values 1 and 2, and headers on give
                // the lines "A\tB" and "1\t2", each ending in a line break.
                text.AppendLine(string.Join("\t", columns.Select(c => cellText(row.GetCellText(c)))));
            }

            // With nothing to copy, the clipboard is left unchanged.
            if (text.Length > 0)
            {
                Clipboard.SetText(text.ToString());
            }
        }

        /// <summary>The action of the key in the owner work item (null: none).</summary>
        private Torderel.Framework.ActionModel.IAction ActionOf(string key) => this.OwnerWorkItem?.Services.Get<Torderel.Framework.ActionModel.IActionManager>()?.GetAction(key);

        /// <summary>Lets the user choose the visible columns (not those excluded from the dialog).</summary>
        public void ShowGridSettingsDialog()
        {
            // Excluded columns keep their state. The list entries are in the same order as
            // columns, so item i sets columns[i].
            var columns = this.DataColumns.Where(c => !c.ExcludeFromSettingsDialog).ToList();
            using (var form = new Form { Text = "Spalteneinstellungen", Size = new Size(320, 400), StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false })
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (var column in columns)
                {
                    list.Items.Add(column.HeaderText.Replace("\n", " "), column.Visible);
                }

                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (Torderel.Framework.Windows.Forms.WindowWorkspace.ShowDialog(form, this.FindForm()) == DialogResult.OK)
                {
                    for (var i = 0; i < columns.Count; i++)
                    {
                        columns[i].Visible = list.GetItemChecked(i);
                    }

                    // Set only when the dialog is confirmed.
                    this.GridSettingsChanged = true;
                }
            }
        }

        /// <summary>Prints the rows (all, or only the selected), or shows the print preview.</summary>
        public void Print(PrintPageHeaderFooter header, PrintPageHeaderFooter footer, GridPrintMode mode)
        {
            // The rows and visible columns are taken once, when Print is called, in DataColumns
            // order.
            var rows = (mode == GridPrintMode.SelectedRows ? this.Selection.Rows : this.GetRows()).ToList();
            var columns = this.DataColumns.Where(c => c.Visible).ToList();
            var document = new PrintDocument { DocumentName = header?.DocumentName ?? this.Name };
            document.DefaultPageSettings.Landscape = this.PrintOrientationLandscape;
            var next = 0;
            var page = 0;
            // next and page are shared by all pages. Resetting them on BeginPrint makes a second
            // print of the same document, for example from the preview, start again at the first
            // row.
            document.BeginPrint += (s, e) =>
            {
                next = 0;
                page = 0;
            };
            document.PrintPage += (s, e) =>
            {
                page++;
                var bounds = e.MarginBounds;
                var font = this.Font;
                // Each line is the font height plus 4, and the header takes two lines.
                var lineHeight = font.GetHeight(e.Graphics) + 4;
                var y = (float)bounds.Top;
                if (header != null)
                {
                    DrawHeaderFooter(e.Graphics, header, bounds.Left, bounds.Width, y, page, font);
                    y += lineHeight * 2;
                }

                var totalWidth = Math.Max(1, columns.Sum(c => c.Width));
                // Columns shrink in proportion when they are wider than the margins but never
                // grow. For example, widths summing to 1000 with 750 available give a scale of
                // 0.75.
                var scale = Math.Min(1f, bounds.Width / (float)totalWidth);
                var x = (float)bounds.Left;
                using (var bold = new Font(font, FontStyle.Bold))
                {
                    foreach (var column in columns)
                    {
                        e.Graphics.DrawString(column.HeaderText.Replace("\n", " "), bold, Brushes.Black, new RectangleF(x, y, column.Width * scale, lineHeight));
                        x += column.Width * scale;
                    }
                }

                y += lineHeight;
                // Two lines are kept free for the footer, which is drawn on the last line above
                // the bottom margin.
                var bottom = bounds.Bottom - (footer != null ? lineHeight * 2 : 0);
                // A row is printed only if it fits whole; the rest go to the next page.
                while (next < rows.Count && y + lineHeight <= bottom)
                {
                    x = bounds.Left;
                    foreach (var column in columns)
                    {
                        e.Graphics.DrawString(Convert.ToString(rows[next].GetCellText(column)), font, Brushes.Black, new RectangleF(x, y, column.Width * scale, lineHeight));
                        x += column.Width * scale;
                    }

                    y += lineHeight;
                    next++;
                }

                if (footer != null)
                {
                    DrawHeaderFooter(e.Graphics, footer, bounds.Left, bounds.Width, bounds.Bottom - lineHeight, page, font);
                }

                e.HasMorePages = next < rows.Count;
            };

            if (mode == GridPrintMode.PrintPreview)
            {
                using (var preview = new PrintPreviewDialog { Document = document })
                {
                    preview.ShowDialog(this.FindForm());
                }
            }
            else
            {
                using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
                {
                    if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        document.Print();
                    }
                }
            }
        }

        internal bool IsChecked(DataGridViewRow row)
        {
            // Only a cell value equal to true counts, so null or DBNull read as unchecked. Nothing
            // is checked while the column is hidden.
            return this.showCheckBoxColumn && this.Columns.Contains(CheckBoxColumnName) && Equals(row.Cells[CheckBoxColumnName].Value, true);
        }

        internal void SetChecked(DataGridViewRow row, bool value)
        {
            if (this.showCheckBoxColumn && this.Columns.Contains(CheckBoxColumnName))
            {
                row.Cells[CheckBoxColumnName].Value = value;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            this.KeyDown?.Invoke(this, e);
        }

        /// <summary>Enter on a row is reported (<see cref="KeyCodeEnterSelectedRow"/>) instead of moving to the next row.</summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Applies only when a handler is attached; otherwise Enter moves to the next row as
            // usual.
            if (e.KeyCode == Keys.Enter && this.CurrentRow != null && this.KeyCodeEnterSelectedRow != null)
            {
                this.KeyCodeEnterSelectedRow(this, new KeyCodeEnterEventArgs(new GridRow(this, this.CurrentRow)));
                return true;
            }

            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A right-click attaches the body menu if the grid has no context menu yet.
            if (e.Button == MouseButtons.Right && this.ContextMenuStrip == null)
            {
                this.AttachBodyContextMenu();
            }

            // A right click on a selected row keeps the selection for the context menu (Mono's grid would select only that row).
            var row = this.HitTest(e.X, e.Y).RowIndex;
            if (e.Button == MouseButtons.Right && row >= 0 && this.Rows[row].Selected)
            {
                return;
            }

            // Mono's grid clears the selection when a click moves the current row of its list: a Ctrl click adds its row to
            // the selection or takes it out, as on Windows.
            var selected = e.Button == MouseButtons.Left && ModifierKeys == Keys.Control ? this.SelectedRows.Cast<DataGridViewRow>().ToList() : null;
            // The selection from before the click is kept, so it can be restored after the base
            // grid moves the current row.
            base.OnMouseDown(e);
            if (selected != null && row >= 0)
            {
                // Example: with rows 1 and 3 selected, a Ctrl-click on 3 leaves only 1 selected,
                // and a Ctrl-click on 5 selects 1, 3 and 5. Ctrl held together with another
                // modifier is not handled here.
                selected.ForEach(r => r.Selected = r.Index != row);
                this.Rows[row].Selected = !selected.Contains(this.Rows[row]);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            this.KeyPress?.Invoke(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.MouseMove?.Invoke(this, e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            this.SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(this.Selection));
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            // Clicks on column headers and in the check box column do not raise
            // DoubleClickSelectedRow, so ticking twice is not reported as a double-click.
            if (e.RowIndex >= 0 && (e.ColumnIndex < 0 || this.Columns[e.ColumnIndex].Name != CheckBoxColumnName))
            {
                this.DoubleClickSelectedRow?.Invoke(this, new DoubleClickEventArgs(new GridRow(this, this.Rows[e.RowIndex])));
            }
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            // Rows are reported here only for a bound list; DataSource reports the initial rows
            // itself.
            if (base.DataSource != null)
            {
                this.RaiseRowAdded(e.RowIndex, e.RowCount);
            }
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            this.RowsDeleted?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            // A tick (click or space key) counts at once: Mono's check box cell never marks the current cell dirty.
            base.OnCellContentClick(e);
            if (this.CurrentCell?.OwningColumn?.Name == CheckBoxColumnName)
            {
                this.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.ColumnIndex >= 0 && this.Columns[e.ColumnIndex].Name == CheckBoxColumnName)
            {
                // Raised for any change of a value in that column.
                this.CheckBoxColumnCellsUpdated?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.Value is DBNull && e.DesiredType == typeof(Image))
            {
                // An empty image cell of a data table (an icon column without an icon) shows nothing: a blank image, as Mono
                // draws its "missing image" cross for none.
                e.Value = BlankImage;
                e.FormattingApplied = true;
                return;
            }

            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(this.Columns[e.ColumnIndex] is GridColumn column))
            {
                return;
            }

            // The value list maps a raw value to its display text. The conditions below then see
            // the mapped text.
            if (e.Value != null && column.ValueList.TryGetValue(e.Value, out var text))
            {
                e.Value = text;
                e.FormattingApplied = true;
            }

            // Every matching condition is applied in order, so a later condition overrides the
            // colours set by an earlier one.
            foreach (var condition in this.columnConditions)
            {
                if (condition.Column == column && condition.Condition.Matches(e.Value))
                {
                    if (condition.Formatting.Bold)
                    {
                        e.CellStyle.Font = new Font(this.Font, FontStyle.Bold);
                    }

                    if (!condition.Formatting.ForeColor.IsEmpty)
                    {
                        e.CellStyle.ForeColor = condition.Formatting.ForeColor;
                    }

                    if (!condition.Formatting.BackColor.IsEmpty)
                    {
                        e.CellStyle.BackColor = condition.Formatting.BackColor;
                    }

                    if (condition.Formatting.Image != null)
                    {
                        // The image itself is drawn in OnCellPainting, so the value is kept as the
                        // cell's tooltip.
                        this.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = Convert.ToString(e.Value);
                    }
                }
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(this.Columns[e.ColumnIndex] is GridColumn column))
            {
                return;
            }

            // Matching uses the formatted value as shown, and only the first matching image
            // condition is drawn.
            var condition = this.columnConditions.FirstOrDefault(c => c.Column == column && c.Formatting.Image != null && c.Condition.Matches(e.FormattedValue));
            if (condition != null)
            {
                // The cell is painted in full first and the image on top; Handled then stops the
                // default painting.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                var image = condition.Formatting.Image;
                // Example: a 22-pixel cell gets a 16-pixel image 3 pixels from the top, and a
                // 12-pixel cell gets a 10-pixel image 1 pixel from the top. Either image sits 2
                // pixels from the right edge.
                var size = Math.Min(16, e.CellBounds.Height - 2);
                e.Graphics.DrawImage(image, e.CellBounds.Right - size - 2, e.CellBounds.Top + ((e.CellBounds.Height - size) / 2), size, size);
                e.Handled = true;
            }
        }

        protected override void OnSortCompare(DataGridViewSortCompareEventArgs e)
        {
            // Columns without a comparer keep the grid's default comparison.
            if (e.Column is GridColumn column && column.SortComparer != null)
            {
                e.SortResult = column.SortComparer.Compare(e.CellValue1, e.CellValue2);
                e.Handled = true;
            }

            base.OnSortCompare(e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // Passing false suppresses the grid's default error dialog; DataError handlers are
            // still called.
            base.OnDataError(false, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The prompt shows only when there are no rows, the flag is on and the text is not
            // empty.
            if (this.Rows.Count == 0 && this.ShowNoDataPrompt && !string.IsNullOrEmpty(this.noDataPrompt))
            {
                TextRenderer.DrawText(e.Graphics, this.noDataPrompt, this.Font, this.ClientRectangle, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        private static void DrawHeaderFooter(Graphics graphics, PrintPageHeaderFooter part, float left, float width, float y, int page, Font font)
        {
            // <#> becomes the page number. Tabs split the text into left, centre and right parts,
            // and any part beyond the third is not drawn.
            var pieces = (part.Text ?? string.Empty).Replace("<#>", page.ToString()).Split('\t');
            if (pieces.Length == 1)
            {
                // A single part is aligned by TextAlignment: Center or NearCenter centre it, Far
                // or Right push it to the right, and anything else aligns it left.
                var format = new StringFormat { Alignment = part.TextAlignment == Alignment.Center || part.TextAlignment == Alignment.NearCenter ? StringAlignment.Center : (part.TextAlignment == Alignment.Far || part.TextAlignment == Alignment.Right ? StringAlignment.Far : StringAlignment.Near) };
                graphics.DrawString(pieces[0], font, Brushes.Black, new RectangleF(left, y, width, font.GetHeight(graphics) + 4), format);
                return;
            }

            var alignments = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            for (var i = 0; i < pieces.Length && i < 3; i++)
            {
                graphics.DrawString(pieces[i], font, Brushes.Black, new RectangleF(left, y, width, font.GetHeight(graphics) + 4), new StringFormat { Alignment = alignments[i] });
            }
        }

        private void AttachBodyContextMenu()
        {
            // Attaches only when the host, the key and the template all exist, so it can be called
            // whenever one of them changes; until all three exist, nothing happens.
            if (this.commandBarHost != null && !string.IsNullOrEmpty(this.bodyContextMenuKey)
                && this.commandBarHost.GetControlTemplate(this.bodyContextMenuKey) != null)
            {
                this.commandBarHost.AttachContextMenu(this, this.bodyContextMenuKey);
            }
        }

        private GridColumn ValueColumn()
        {
            // With no ValueMember, the first data column is used.
            return string.IsNullOrEmpty(this.ValueMember) ? this.GetColumn(0, 0) : this.GetColumn(0, this.ValueMember);
        }

        private void RaiseRowAdded(int index, int count)
        {
            if (this.RowAdded == null)
            {
                return;
            }

            // The loop stops at the last row, so a count running past the end is cut short.
            for (var i = index; i < index + count && i < this.Rows.Count; i++)
            {
                this.RowAdded(this, new RowEventArgs(new GridRow(this, this.Rows[i])));
            }
        }

        private void BindMember(BindingSource owner, string member)
        {
            // The member is looked up among the owner's item properties; an unknown name leaves
            // the grid as it is.
            var property = ListBindingHelper.GetListItemProperties(owner).Find(member, false);
            if (property == null)
            {
                return;
            }

            // A generic list property gives its item type, whose properties become the columns if
            // no data columns exist yet.
            var itemType = property.PropertyType.IsGenericType ? property.PropertyType.GetGenericArguments()[0] : null;
            if (itemType != null && this.DataColumns.Count == 0)
            {
                this.BuildColumns(null, TypeDescriptor.GetProperties(itemType));
            }

            var item = owner.Count > 0 ? owner[0] : null;
            // The grid binds to the member's value on the owner's first item. An empty owner, or
            // one whose first item is a Type, binds null.
            base.DataSource = item == null || item is Type ? null : property.GetValue(item);
        }

        /// <summary>Builds one keyed column per field of the bound list; kept columns of the same key stay.</summary>
        private void BuildColumns(object list, PropertyDescriptorCollection fields = null)
        {
            // Explicit fields win; otherwise the list's item properties are used, or none for a
            // null list.
            var properties = fields ?? (list == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(list));
            // A data table's column captions become the header texts; other lists use each
            // property's display name.
            var captions = list is DataTable table ? table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => c.Caption) : new Dictionary<string, string>();
            foreach (var old in this.DataColumns)
            {
                // Every data column is removed and built again, while the check box column stays.
                this.Columns.Remove(old);
            }

            foreach (PropertyDescriptor property in properties)
            {
                // Nullable types are unwrapped, so bool? gets a check box cell too.
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                DataGridViewCell template;
                if (type == typeof(bool))
                {
                    template = new DataGridViewCheckBoxCell();
                }
                else if (typeof(Image).IsAssignableFrom(type))
                {
                    template = new DataGridViewImageCell();
                }
                else
                {
                    template = new DataGridViewTextBoxCell();
                }

                var column = new GridColumn(template)
                {
                    Name = property.Name,
                    DataPropertyName = property.Name,
                    HeaderText = captions.TryGetValue(property.Name, out var caption) ? caption : property.DisplayName,
                    ReadOnly = true,
                    SortMode = this.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable
                };
                // Binary fields get a column, but it is created hidden.
                if (type == typeof(byte[]))
                {
                    column.Visible = false;
                }

                this.Columns.Add(column);
            }

            this.EnsureCheckBoxColumn();
        }

        private void EnsureCheckBoxColumn()
        {
            var has = this.Columns.Contains(CheckBoxColumnName);
            if (this.showCheckBoxColumn && !has)
            {
                var column = new DataGridViewCheckBoxColumn { Name = CheckBoxColumnName, HeaderText = string.Empty, Width = 24, ReadOnly = false, SortMode = DataGridViewColumnSortMode.NotSortable };
                // Inserting at 0 and setting display index 0 keep the column in front even after
                // the columns have been reordered.
                this.Columns.Insert(0, column);
                column.DisplayIndex = 0;
            }
            else if (!this.showCheckBoxColumn && has)
            {
                this.Columns.Remove(CheckBoxColumnName);
            }
        }
    }
}
