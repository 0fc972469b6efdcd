namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for GridSearchSmartPart
    /// </summary>
    public static class GridSearchSmartPart
    {
        /// <summary>
        /// DropDownMenu of Search Text Box
        /// </summary>
        public const string DropDownMenu = "GridSearchSmartPart.DropDownMenu";

        /// <summary>
        /// SearchDirectionsMenu of Search Text Box
        /// </summary>
        public const string SearchDirectionsMenu = "GridSearchSmartPart.SearchDirectionsMenu";

        /// <summary>
        /// FilterModeMenu of Search Text Box
        /// </summary>
        public const string FilterModeMenu = "GridSearchSmartPart.FilterModeMenu";

        /// <summary>
        /// FilterModeStartsWith
        /// </summary>
        public const string FilterModeStartsWith = "GridSearchSmartPart.FilterModeStartsWith";

        /// <summary>
        /// FilterModeContains
        /// </summary>
        public const string FilterModeContains = "GridSearchSmartPart.FilterModeContains";

        /// <summary>
        /// SearchModeGlobal
        /// </summary>
        public const string SearchModeGlobal = "GridSearchSmartPart.SearchModeGlobal";

        /// <summary>
        /// SearchModeUp
        /// </summary>
        public const string SearchModeUp = "GridSearchSmartPart.SearchModeUp";

        /// <summary>
        /// SearchModeDown
        /// </summary>
        public const string SearchModeDown = "GridSearchSmartPart.SearchModeDown";

        /// <summary>
        /// Search
        /// </summary>
        public const string Search = "GridSearchSmartPart.Search";

        /// <summary>
        /// Goto
        /// </summary>
        public const string Goto = "GridSearchSmartPart.Goto";

        /// <summary>
        /// Write 'Focus on search-field' message
        /// </summary>
        public const string SetFocusOnSearchField = "GridSearchSmartPart.SetFocusOnSearchField";
    }
}
