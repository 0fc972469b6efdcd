namespace Torderel.Framework.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// A combo box whose items are the rows of a list, a data table or the first table of a data
    /// set; <see cref="DropDownControl"/> is a grid over the same rows that gives the columns, the
    /// shown text is the display member (or the display members joined), typing searches the
    /// search columns.
    /// </summary>
    public class ExtendedGridComboBox : ComboBox
    {
        private readonly ExtendedGrid dropDownControl = new ExtendedGrid();

        private object dataSource;

        private string[] displayMembers;

        private string displaySeparator = " ";

        private string[] searchColumns;

        public ExtendedGridComboBox()
        {
            this.FormattingEnabled = true;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public event EventHandler SelectedItemChanged;

        public event EventHandler<SelectedItemChangedEventArgs> SelectedRowChanged;

        public ExtendedGrid DropDownControl => this.dropDownControl;

        private bool takingDataSource;

        public WorkItem OwnerWorkItem { get; set; }

        public bool ColumnHeadersVisible
        {
            get => this.dropDownControl.ColumnHeadersVisible;
            set => this.dropDownControl.ColumnHeadersVisible = value;
        }

        [DefaultValue(null)]
        public new object DataSource
        {
            get => this.dataSource;
            set
            {
                // Taking a data source selects nothing: no selection change is reported meanwhile.
                this.takingDataSource = true;
                try
                {
                    this.TakeDataSource(value);
                }
                finally
                {
                    this.takingDataSource = false;
                }
            }
        }

        private void TakeDataSource(object value)
        {
            this.dataSource = value;
            var list = value is DataSet dataSet ? (dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null) : value;
            this.dropDownControl.DataSource = list;
            var valueMember = this.ValueMember;
            var displayMember = this.DisplayMember;
            base.DataSource = list;
            if (list != null)
            {
                // Without a value member the value is the first column's (a row's key).
                this.ValueMember = string.IsNullOrEmpty(valueMember) && list is DataTable table && table.Columns.Count > 0 ? table.Columns[0].ColumnName : valueMember;
                this.DisplayMember = displayMember;
                this.SelectedIndex = -1;
            }
        }

        /// <summary>The row of the selected item (null without selection); setting null clears the selection.</summary>
        public GridRow SelectedRow
        {
            get => this.SelectedItem == null ? null : new GridRow(this.dropDownControl, this.SelectedItem);
            set
            {
                if (value == null)
                {
                    this.SelectedIndex = -1;
                }
                else
                {
                    this.SelectedItem = value.ListObject;
                }
            }
        }

        private bool clearingSelection;

        /// <summary>
        /// Setting -1 clears the selection: Mono's list control hands -1 to its currency manager, which takes the first
        /// row for it and has that row selected again (.NET leaves the position alone).
        /// </summary>
        public override int SelectedIndex
        {
            get => base.SelectedIndex;
            set
            {
                if (this.clearingSelection)
                {
                    return;
                }

                this.clearingSelection = value == -1;
                try
                {
                    base.SelectedIndex = value;
                }
                finally
                {
                    this.clearingSelection = false;
                }
            }
        }

        /// <summary>The value of the selected item (null without selection); setting null clears the selection.</summary>
        public new object SelectedValue
        {
            get => base.SelectedValue;
            set
            {
                if (value == null)
                {
                    // The bound member is handed null for no selection (Mono's binding would hand it DBNull,
                    // which a string or nullable member cannot take).
                    foreach (Binding binding in this.DataBindings)
                    {
                        if (binding.PropertyName == nameof(this.SelectedValue) && binding.DataSourceNullValue is DBNull)
                        {
                            binding.DataSourceNullValue = null;
                        }
                    }

                    this.SelectedIndex = -1;
                }
                else
                {
                    base.SelectedValue = value;
                }
            }
        }

        /// <summary>Shows the values of the members joined by the separator.</summary>
        public void SetDisplayMembers(string[] members, string separator)
        {
            this.displayMembers = members;
            this.displaySeparator = separator ?? " ";
            this.RefreshItems();
        }

        /// <summary>The fields typed text is searched in (default: the display member).</summary>
        public void SetSearchColumns(string[] columns)
        {
            this.searchColumns = columns;
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);
            if (this.displayMembers != null && this.displayMembers.Length > 0)
            {
                e.Value = string.Join(this.displaySeparator, this.displayMembers.Select(m => Convert.ToString(GetValue(e.ListItem, m))));
            }
            else if (string.IsNullOrEmpty(this.DisplayMember))
            {
                var first = TypeDescriptor.GetProperties(e.ListItem).Cast<PropertyDescriptor>().FirstOrDefault();
                if (first != null && !(e.ListItem is string))
                {
                    e.Value = Convert.ToString(first.GetValue(e.ListItem));
                }
            }
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (!this.takingDataSource)
            {
                base.OnSelectedValueChanged(e);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.takingDataSource)
            {
                return;
            }

            base.OnSelectedIndexChanged(e);
            this.SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            this.SelectedRowChanged?.Invoke(this, new SelectedItemChangedEventArgs(this.SelectedRow));
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || this.searchColumns == null || this.searchColumns.Length == 0)
            {
                return;
            }

            var text = e.KeyChar.ToString();
            for (var i = 0; i < this.Items.Count; i++)
            {
                var item = this.Items[i];
                if (this.searchColumns.Any(c => Convert.ToString(GetValue(item, c)).StartsWith(text, StringComparison.CurrentCultureIgnoreCase)))
                {
                    this.SelectedIndex = i;
                    e.Handled = true;
                    return;
                }
            }
        }

        private static object GetValue(object item, string name)
        {
            var property = item == null ? null : TypeDescriptor.GetProperties(item).Find(name, true);
            return property?.GetValue(item);
        }
    }
}
