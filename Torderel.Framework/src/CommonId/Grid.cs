namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Grid
    /// </summary>
    public static class Grid
    {

        /// <summary>
        /// SettingsDialog
        /// </summary>
        public const string GridSettings = "Torderel.Framework.Windows.Controls.GridSettings";
        /// <summary>
        /// SettingsDialog
        /// </summary>
        public const string DefaultGridSettings = "Torderel.Framework.Windows.Controls.DefaultGridSettings";

        /// <summary>
        /// Select all
        /// </summary>
        public const string SelectAll = "Torderel.Framework.Windows.Controls.SelectAll";

        /// <summary>
        /// Clear selection
        /// </summary>
        public const string ClearSelection = "Torderel.Framework.Windows.Controls.ClearSelection";

        /// <summary>
        /// Check all
        /// </summary>
        public const string CheckAll = "Torderel.Framework.Windows.Controls.CheckAll";

        /// <summary>
        /// UnCheck all
        /// </summary>
        public const string UnCheckAll = "Torderel.Framework.Windows.Controls.UncheckAll";

        /// <summary>
        /// Sort ascending
        /// </summary>
        public const string SortAscending = "Torderel.Framework.Windows.Controls.SortAscending";

        /// <summary>
        /// Sort descending
        /// </summary>
        public const string SortDescending = "Torderel.Framework.Windows.Controls.SortDescending";

        /// <summary>
        /// GroupBy-Box
        /// </summary>
        public const string GroupByBox = "Torderel.Framework.Windows.Controls.GroupByBox";

        /// <summary>
        /// GroupBy function
        /// </summary>
        public const string GroupBy = "Torderel.Framework.Windows.Controls.GroupBy";

        /// <summary>
        /// Fixed headers
        /// </summary>
        public const string FixedHeaders = "Torderel.Framework.Windows.Controls.FixedHeaders";

        /// <summary>
        /// Column alignment
        /// </summary>
        public const string Alignment = "Torderel.Framework.Windows.Controls.Alignment";

        /// <summary>
        /// Alignment Default
        /// </summary>
        public const string AlignmentDefault = "Torderel.Framework.Windows.Controls.AlignmentDefault";

        /// <summary>
        /// Alignment Left
        /// </summary>
        public const string AlignmentLeft = "Torderel.Framework.Windows.Controls.AlignmentLeft";

        /// <summary>
        /// Alignment Right
        /// </summary>
        public const string AlignmentRight = "Torderel.Framework.Windows.Controls.AlignmentRight";

        /// <summary>
        /// Alignment Center
        /// </summary>
        public const string AlignmentCenter = "Torderel.Framework.Windows.Controls.AlignmentCenter";

        /// <summary>
        /// AutoColSize
        /// </summary>
        public const string AutoColumnSize = "Torderel.Framework.Windows.Controls.AutoColumnSize";

        /// <summary>
        /// AutoColSize Multiple Selection
        /// </summary>
        public const string AutoColumnSizeAll = "Torderel.Framework.Windows.Controls.AutoColumnSizeAll";

        /// <summary>
        /// GotoDialog
        /// </summary>
        public const string GotoDialogColumn = "Torderel.Framework.Windows.Controls.GotoDialogColumn";

        /// <summary>
        /// Hide column
        /// </summary>
        public const string HideColumn = "Torderel.Framework.Windows.Controls.HideColumn";

        /// <summary>
        /// Print
        /// </summary>
        public const string Print = "Torderel.Framework.Windows.Controls.Print";

        /// <summary>
        /// Print Preview
        /// </summary>
        public const string PrintPreview = "Torderel.Framework.Windows.Controls.PrintPreview";

        /// <summary>
        /// Calculation
        /// </summary>
        public const string Calculation = "Torderel.Framework.Windows.Controls.Calculation";

        /// <summary>
        /// Calculation count
        /// </summary>
        public const string CalcCount = "Torderel.Framework.Windows.Controls.CalcCount";

        /// <summary>
        /// Calculation count all
        /// </summary>
        public const string CalcCountAll = "Torderel.Framework.Windows.Controls.CalcCountAll";

        /// <summary>
        /// Calculation count without null
        /// </summary>
        public const string CalcCountWithoutNull = "Torderel.Framework.Windows.Controls.CalcCountWithoutNull";

        /// <summary>
        /// Calculation sum
        /// </summary>
        public const string CalcSum = "Torderel.Framework.Windows.Controls.CalcSum";

        /// <summary>
        /// Calculation max
        /// </summary>
        public const string CalcMax = "Torderel.Framework.Windows.Controls.CalcMax";

        /// <summary>
        /// Calculation min
        /// </summary>
        public const string CalcMin = "Torderel.Framework.Windows.Controls.CalcMin";

        /// <summary>
        /// Calculation average
        /// </summary>
        public const string CalcAverage = "Torderel.Framework.Windows.Controls.CalcAverage";

        /// <summary>
        /// Calculation average all
        /// </summary>
        public const string CalcAverageAll = "Torderel.Framework.Windows.Controls.CalcAverageAll";

        /// <summary>
        /// Calculation average without null
        /// </summary>
        public const string CalcAverageWithoutNull = "Torderel.Framework.Windows.Controls.CalcAverageWithoutNull";

        /// <summary>
        /// Expansion state
        /// </summary>
        public const string ExpansionState = "Torderel.Framework.Windows.Controls.ExpansionState";

        /// <summary>
        /// Promoted button: Expand all
        /// </summary>
        public const string ExpandAll = "Torderel.Framework.Windows.Controls.ExpandAll";

        /// <summary>
        /// Promoted button: Collapse all
        /// </summary>
        public const string CollapseAll = "Torderel.Framework.Windows.Controls.CollapseAll";




        /// <summary>
        /// working
        /// </summary>
        public const string Working = "Grid.Working";

        /// <summary>
        /// No data prompt
        /// </summary>
        public const string NoDataPrompt = "Grid.NoDataPrompt";

        /// <summary>
        /// Input prompt
        /// </summary>
        public const string InputPrompt = "Grid.InputPrompt";
    }
}
