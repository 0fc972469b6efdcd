namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for View
    /// </summary>
    public static class View
    {
        /// <summary>
        /// Home window
        /// </summary>
        public const string HomeWindow = "View.HomeWindow";

        /// <summary>
        /// Contextual links panel
        /// </summary>
        public const string ContextualLinksPanel = "View.ContextualLinksPanel";

        /// <summary>
        /// Data quality panel
        /// </summary>
        public const string DataQualityPanel = "View.DataQualityPanel";

        /// <summary>
        /// Data quality panel with errors
        /// </summary>
        public const string DataQualityPanelWithEntries = "View.DataQualityPanelWithEntries";

        /// <summary>
        /// Details panel
        /// </summary>
        public const string DetailsPanel = "View.DetailsPanel";

        /// <summary>
        /// TaskPane [Ansicht]
        /// </summary>
        public const string Group = "View.Group";

        /// <summary>
        /// Group panel
        /// </summary>
        public const string GroupPanel = "View.GroupPanel";

        /// <summary>
        /// History panel
        /// </summary>
        public const string HistoryPanel = "View.HistoryPanel";

        /// <summary>
        /// Knowledge navigator panel
        /// </summary>
        public const string KnowledgeNavigatorPanel = "View.KnowledgeNavigatorPanel";

        /// <summary>
        /// Note panel
        /// </summary>
        public const string NotePanel = "View.NotePanel";

        /// <summary>
        /// Note panel
        /// </summary>
        public const string NotePanelNoteExists = "View.NotePanelNoteExists";

        /// <summary>
        /// Overview panel
        /// </summary>
        public const string OverviewPanel = "View.OverviewPanel";

        /// <summary>
        /// Properties panel
        /// </summary>
        public const string PropertiesPanel = "View.PropertiesPanel";

        /// <summary>
        /// Refresh
        /// </summary>
        public const string Refresh = "View.Refresh";

        /// <summary>
        /// Reset
        /// </summary>
        public const string Reset = "View.Reset";

        /// <summary>
        /// Search panel
        /// </summary>
        public const string SearchPanel = "View.SearchPanel";

        /// <summary>
        /// Search slot
        /// </summary>
        public const string SearchSlot = "View.SearchSlot";

        /// <summary>
        /// Sort
        /// </summary>
        public const string Sort = "View.Sort";

        /// <summary>
        /// Status bar
        /// </summary>
        public const string Statusbar = "View.Statusbar";

        /// <summary>
        /// Toggle overview
        /// </summary>
        public const string ToggleOverview = "View.ToggleOverview";

        /// <summary>
        /// Toggle search
        /// </summary>
        public const string ToggleSearch = "View.ToggleSearch";

        /// <summary>
        /// TaskPane [Ansicht]
        /// </summary>
        public const string ToolBarGroup = "View.ToolBarGroup";

        /// <summary>
        /// View settings
        /// </summary>
        public const string ViewSettings = "View.ViewSettings";

        /// <summary>
        /// Moves the focus around next panel in the cycle that is defined by the sheet root
        /// </summary>
        public const string GoToNextPanel = "View.GoToNextPanel";

        /// <summary>
        /// Activates the sheet tree if the focus is inside of a sheet, otherwise activates a sheet.
        /// </summary>
        public const string GoToSheetOrPanel = "View.GoToSheetOrPanel";

        /// <summary>
        /// Move focus from an inactive Panel to the active search.
        /// If the search field does not registers the focus gain, it should move the focus back to the control that holded the focus before the focus was changed.
        /// </summary>
        public const string MoveFocusToSearch = "View.MoveFocusToSearch";

    }
}
