namespace Torderel.Framework.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Torderel.Framework.SettingsModel;

    /// <summary>
    /// A column of an <see cref="ExtendedGrid"/>.
    /// </summary>
    public class GridColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// True when the column is not offered in the grid's settings dialog (the user can not show
        /// or move it).
        /// </summary>
        public bool ExcludeFromSettingsDialog { get; set; }
    }

    /// <summary>
    /// The stored layout of one grid column.
    /// </summary>
    [Serializable]
    public class GridColumnSettings
    {
        public string Name { get; set; }

        public int Width { get; set; }

        public bool Visible { get; set; }

        public int DisplayIndex { get; set; }
    }

    /// <summary>
    /// The stored layout of an <see cref="ExtendedGrid"/>: its columns' width, visibility and order.
    /// </summary>
    [Serializable]
    public class GridSettings : ISettings
    {
        public GridSettings()
        {
            this.Columns = new List<GridColumnSettings>();
        }

        public List<GridColumnSettings> Columns { get; set; }

        public bool IsDirty { get; set; }

        public void PrepareSaving()
        {
        }
    }

    /// <summary>
    /// The framework's data grid: a <see cref="DataGridView"/> with a settings key under which its
    /// layout is saved and loaded.
    /// </summary>
    public class ExtendedGrid : DataGridView
    {
        /// <summary>The key the grid's settings are stored under.</summary>
        public string Key { get; set; }

        /// <summary>Takes the layout of the grid as <see cref="GridSettings"/>.</summary>
        public object SaveSettings(ExtendedGrid grid)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }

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
                if (gridColumn == null || !gridColumn.ExcludeFromSettingsDialog)
                {
                    column.Visible = columnSettings.Visible;
                }

                column.Width = columnSettings.Width;
                if (columnSettings.DisplayIndex >= 0 && columnSettings.DisplayIndex < grid.Columns.Count)
                {
                    column.DisplayIndex = columnSettings.DisplayIndex;
                }
            }
        }
    }
}
