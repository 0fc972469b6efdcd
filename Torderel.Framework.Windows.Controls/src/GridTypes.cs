/*
 * Support types for the ExtendedGrid. GridColumn extends DataGridViewColumn with a caption,
 * wrapping, alignment, a value list that maps stored values to display texts, and a sort comparer,
 * and Clone copies its extra settings. GridRow wraps either a DataGridViewRow or a bare data item.
 * It reads a cell value from the row's cells when the column belongs to the same grid, and
 * otherwise from the data item through TypeDescriptor; GridCell reads through its row. The
 * remaining types carry event data, clipboard options, print header texts, and cell conditions
 * whose formatting goes with OperatorCondition.Matches.
 */
namespace Torderel.Framework.Windows.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A column of an <see cref="ExtendedGrid"/>: text, check box or image cells by the type of the
    /// bound value, with caption, header lines, a value list (stored value -> shown text) and a
    /// sort comparer.
    /// </summary>
    public class GridColumn : DataGridViewColumn
    {
        /// <summary>
        /// Keys are compared with the objects' own Equals, so a boxed int 1 and a long 1 are
        /// different keys.
        /// </summary>
        private readonly Dictionary<object, string> valueList = new Dictionary<object, string>();

        /// <summary>
        /// Starts at 1, and the setter keeps it at 1 or more.
        /// </summary>
        private int colHeaderLines = 1;

        /// <summary>
        /// The default cell template is a text box cell.
        /// </summary>
        public GridColumn()
            : base(new DataGridViewTextBoxCell())
        {
        }

        public GridColumn(DataGridViewCell cellTemplate)
            : base(cellTemplate)
        {
        }

        /// <summary>
        /// True when the column is not offered in the grid's settings dialog (the user can not show
        /// or move it).
        /// </summary>
        public bool ExcludeFromSettingsDialog { get; set; }

        /// <summary>The column's key: the name of the bound field.</summary>
        public string Key => this.Name;

        public string Caption
        {
            get => this.HeaderText;
            set => this.HeaderText = value;
        }

        public int MinWidth
        {
            get => this.MinimumWidth;
            // Values below 2 are raised to 2 (for example, 0 gives 2), since DataGridViewColumn
            // rejects a minimum width below 2.
            set => this.MinimumWidth = Math.Max(2, value);
        }

        public int ColHeaderLines
        {
            get => this.colHeaderLines;
            set
            {
                // For example, 0 or -3 become 1.
                this.colHeaderLines = Math.Max(1, value);
                // Only the wrap mode is switched. For one line it is NotSet, so the grid's header
                // style decides.
                this.HeaderCell.Style.WrapMode = this.colHeaderLines > 1 ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            }
        }

        public bool CellMultiLine
        {
            // NotSet reads as false, whatever the inherited style says.
            get => this.DefaultCellStyle.WrapMode == DataGridViewTriState.True;
            set => this.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False;
        }

        public Alignment DataAlignment
        {
            // Only MiddleRight reads back as Right. Setting Center and reading gives Left.
            get => this.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? Alignment.Right : Alignment.Left;
            set
            {
                // Center and NearCenter map to MiddleCenter, Right and Far to MiddleRight, and
                // everything else to MiddleLeft.
                var horizontal = AlignmentConverter.ToHorizontal(value);
                this.DefaultCellStyle.Alignment = horizontal == HorizontalAlignment.Right
                    ? DataGridViewContentAlignment.MiddleRight
                    : (horizontal == HorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft);
            }
        }

        public GridTextTrimming TextTrimming { get; set; }

        /// <summary>Compares two cells (objects with a Value property) when the column is sorted.</summary>
        public IComparer SortComparer { get; set; }

        /// <summary>
        /// Read by GridRow.GetCellText to turn a stored value into its display text.
        /// </summary>
        internal IDictionary<object, string> ValueList => this.valueList;

        /// <summary>Shows each stored value of the list as its display text.</summary>
        public void SetValueList(ValueListItem[] items)
        {
            // The whole list is replaced; a null array just empties it.
            this.valueList.Clear();
            foreach (var item in items ?? new ValueListItem[0])
            {
                // Null items and null data values are skipped, since a Dictionary key cannot be
                // null. A later item with an equal value overwrites the earlier text.
                if (item?.DataValue != null)
                {
                    this.valueList[item.DataValue] = item.DisplayText;
                }
            }

            // Repaints the grid so that shown texts follow the new list; before the column is in a
            // grid, nothing is repainted.
            this.DataGridView?.Invalidate();
        }

        /// <summary>Hides the column and keeps it out of the settings dialog.</summary>
        public void HideAndExcludeFromSettingsDialog()
        {
            this.Visible = false;
            this.ExcludeFromSettingsDialog = true;
        }

        public override object Clone()
        {
            // base.Clone copies the DataGridViewColumn settings; the fields below belong to this
            // class and are copied by hand.
            var clone = (GridColumn)base.Clone();
            clone.ExcludeFromSettingsDialog = this.ExcludeFromSettingsDialog;
            clone.colHeaderLines = this.colHeaderLines;
            clone.SortComparer = this.SortComparer;
            clone.TextTrimming = this.TextTrimming;
            return clone;
        }
    }

    /// <summary>A stored value and the text shown for it.</summary>
    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            this.DataValue = dataValue;
            this.DisplayText = displayText;
        }

        public object DataValue { get; }

        public string DisplayText { get; }
    }

    /// <summary>A row of a grid (or the selected item of a grid combo box).</summary>
    public class GridRow
    {
        private readonly ExtendedGrid grid;

        private readonly DataGridViewRow row;

        /// <summary>
        /// Taken from DataBoundItem at construction, so it stays the same item even if the row is
        /// later rebound.
        /// </summary>
        private readonly object dataItem;

        internal GridRow(ExtendedGrid grid, DataGridViewRow row)
        {
            this.grid = grid;
            this.row = row;
            this.dataItem = row.DataBoundItem;
        }

        /// <summary>
        /// A form without a row, used for a combo box's selected item. Index is then -1, and the
        /// row-only properties read false or do nothing.
        /// </summary>
        internal GridRow(ExtendedGrid grid, object dataItem)
        {
            this.grid = grid;
            this.dataItem = dataItem;
        }

        /// <summary>The bound data item (e.g. a DataRowView).</summary>
        public object ListObject => this.dataItem;

        /// <summary>
        /// -1 when there is no DataGridViewRow.
        /// </summary>
        public int Index => this.row?.Index ?? -1;

        public bool Bold
        {
            get => this.row?.DefaultCellStyle.Font?.Bold ?? false;
            set
            {
                if (this.row != null)
                {
                    // A new font is built from the grid's font each time, so clearing Bold gives
                    // the grid font in regular style rather than any earlier row font.
                    this.row.DefaultCellStyle.Font = new Font(this.grid.Font, value ? FontStyle.Bold : FontStyle.Regular);
                }
            }
        }

        /// <summary>True when the row is selected in the grid.</summary>
        public bool Selected
        {
            get => this.row != null && this.row.Selected;
            set
            {
                if (this.row != null)
                {
                    this.row.Selected = value;
                }
            }
        }

        public bool Checked
        {
            // The checked state is kept by the grid through IsChecked and SetChecked. A GridRow
            // without a row is never checked.
            get => this.row != null && this.grid.IsChecked(this.row);
            set
            {
                if (this.row != null)
                {
                    this.grid.SetChecked(this.row, value);
                }
            }
        }

        /// <summary>The cells of the data columns, in column order.</summary>
        public IList<GridCell> GridCells
        {
            get
            {
                var cells = new List<GridCell>();
                // Builds one GridCell per entry of the grid's DataColumns, in that order; the
                // cells are new on every call.
                foreach (var column in this.grid.DataColumns)
                {
                    cells.Add(new GridCell(this, column));
                }

                return cells;
            }
        }

        public object GetCellValue(GridColumn column)
        {
            if (column == null)
            {
                throw new ArgumentNullException(nameof(column));
            }

            // Reads the live cell when the column sits in this row's grid and has an index. A
            // column from another grid, or one not yet added, falls back to the data item.
            if (this.row != null && column.DataGridView == this.row.DataGridView && column.Index >= 0)
            {
                return this.row.Cells[column.Index].Value;
            }

            // Otherwise the value is read from the data item by DataPropertyName, and by the
            // column name only when DataPropertyName is null.
            return GetValue(this.dataItem, column.DataPropertyName ?? column.Name);
        }

        /// <summary>
        /// The key is resolved through the grid's GetColumn. A null result makes the overload above
        /// throw ArgumentNullException.
        /// </summary>
        public object GetCellValue(string columnKey) => this.GetCellValue(this.grid.GetColumn(0, columnKey));

        public object GetCellText(GridColumn column)
        {
            var value = this.GetCellValue(column);
            // Null and DBNull both show as empty text; the value list is not consulted for them.
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }

            // A value-list entry wins; otherwise Convert.ToString is used. For example, with the
            // list {2 -> "Open"}, a stored 2 gives "Open" and a stored 3 gives "3".
            return column.ValueList.TryGetValue(value, out var text) ? text : Convert.ToString(value);
        }

        internal DataGridViewRow Row => this.row;

        private static object GetValue(object item, string name)
        {
            if (item == null || string.IsNullOrEmpty(name))
            {
                return null;
            }

            // The property lookup ignores case, and unknown names give null. For a DataRowView,
            // TypeDescriptor exposes the table's columns as properties.
            var property = TypeDescriptor.GetProperties(item).Find(name, true);
            return property?.GetValue(item);
        }
    }

    /// <summary>A cell of a grid row.</summary>
    public class GridCell
    {
        private readonly GridRow row;

        internal GridCell(GridRow row, GridColumn column)
        {
            this.row = row;
            this.Column = column;
        }

        public GridColumn Column { get; }

        public string ColumnKey => this.Column.Key;

        /// <summary>
        /// False only for a cell built without a row.
        /// </summary>
        public bool IsDataCell => this.row != null;

        public object Value => this.row.GetCellValue(this.Column);

        public string Text => Convert.ToString(this.row.GetCellText(this.Column));

        public string ToolTipText
        {
            // Null for a GridRow without a row; otherwise it uses the column's index in the row's
            // grid.
            get => this.row.Row?.Cells[this.Column.Index].ToolTipText;
            set
            {
                if (this.row.Row != null)
                {
                    // Ignored for a GridRow without a row.
                    this.row.Row.Cells[this.Column.Index].ToolTipText = value;
                }
            }
        }
    }

    /// <summary>Rows chosen in a grid (selected or checked).</summary>
    public class GridSelection
    {
        public GridSelection(IList<GridRow> rows)
        {
            this.Rows = rows;
        }

        public IList<GridRow> Rows { get; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(GridRow currentRow)
        {
            this.CurrentRow = currentRow;
        }

        public GridRow CurrentRow { get; }
    }

    public class DoubleClickEventArgs : RowEventArgs
    {
        public DoubleClickEventArgs(GridRow currentRow)
            : base(currentRow)
        {
        }
    }

    public class KeyCodeEnterEventArgs : RowEventArgs
    {
        public KeyCodeEnterEventArgs(GridRow currentRow)
            : base(currentRow)
        {
        }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(GridSelection selection)
        {
            this.Selection = selection;
        }

        public GridSelection Selection { get; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(GridRow selectedGridRow)
        {
            this.SelectedGridRow = selectedGridRow;
        }

        public GridRow SelectedGridRow { get; }
    }

    /// <summary>How copied rows go to the clipboard: replacing its content or added to it.</summary>
    public enum ClipboardOperators
    {
        None,
        Add
    }

    /// <summary>How copied cell values are written.</summary>
    public enum ClipboardColumnOption
    {
        None,
        ConvertStrings
    }

    /// <summary>A condition on a cell value.</summary>
    public class OperatorCondition
    {
        public OperatorCondition(ConditionOperator conditionOperator, object compareValue)
        {
            this.Operator = conditionOperator;
            this.CompareValue = compareValue;
        }

        public ConditionOperator Operator { get; }

        public object CompareValue { get; }

        public bool Matches(object value)
        {
            // Both sides are compared as strings in the current culture, so numbers compare as
            // text. For example, 10 is LessThan 9, because "1" sorts before "9"; null becomes an
            // empty string.
            var text = Convert.ToString(value);
            var compare = Convert.ToString(this.CompareValue);
            var result = string.Compare(text, compare, StringComparison.CurrentCulture);
            switch (this.Operator)
            {
                case ConditionOperator.NotEqual:
                    return result != 0;
                case ConditionOperator.LessThan:
                    return result < 0;
                case ConditionOperator.GreaterThan:
                    return result > 0;
                // Any operator not listed above tests for equality.
                default:
                    return result == 0;
            }
        }
    }

    /// <summary>How a matching cell is shown.</summary>
    public class GridFormattingObject
    {
        public bool Bold { get; set; }

        public Image Image { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }
    }

    /// <summary>Formats the cells of a column whose (shown) value meets the condition.</summary>
    public class GridColumnCondition
    {
        public GridColumnCondition(GridColumn column, OperatorCondition condition, GridFormattingObject formatting)
        {
            this.Column = column;
            this.Condition = condition;
            this.Formatting = formatting;
        }

        public GridColumn Column { get; }

        public OperatorCondition Condition { get; }

        public GridFormattingObject Formatting { get; }
    }

    /// <summary>Header or footer of a printed grid: tab-separated left, centre and right parts; "&lt;#&gt;" is the page number.</summary>
    public class PrintPageHeaderFooter
    {
        public PrintPageHeaderFooter(string text)
        {
            this.Text = text;
        }

        public string Text { get; set; }

        public Alignment TextAlignment { get; set; }

        public string DocumentName { get; set; }

        public Font Font { get; set; }
    }
}
