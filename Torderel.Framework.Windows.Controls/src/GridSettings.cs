namespace Torderel.Framework.Windows.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Torderel.Framework.SettingsModel;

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
}
