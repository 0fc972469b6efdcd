namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Tree
    /// </summary>
    public static class Tree
    {
        /// <summary>
        /// Folder
        /// </summary>
        public const string Folder = "Tree.Folder";

        /// <summary>
        /// Folder with MDI tabs
        /// </summary>
        public const string FolderWithTabbedMdi = "Tree.FolderWithTabbedMDI";

        /// <summary>
        /// Individual folder
        /// </summary>
        public const string FolderIndividual = "Tree.FolderIndividual";

        /// <summary>
        /// Individual folder with MDI tabs
        /// </summary>
        public const string FolderWithTabbedMdiIndividual = "Tree.FolderWithTabbedMDIIndividual";

        /// <summary>
        /// Sheet
        /// </summary>
        public const string Sheet = "Tree.Sheet";

        /// <summary>
        /// Individual sheet
        /// </summary>
        public const string SheetIndividual = "Tree.SheetIndividual";

        /// <summary>
        /// Closed
        /// </summary>
        public const string StateClosed = "Tree.StateClosed";

        /// <summary>
        /// Opened
        /// </summary>
        public const string StateOpen = "Tree.StateOpen";

        /// <summary>
        /// Closed highlight
        /// </summary>
        public const string StateClosedHighlight = "Tree.StateClosedHighlight";

        /// <summary>
        /// Opened highlight
        /// </summary>
        public const string StateOpenHighlight = "Tree.StateOpenHighlight";

        /// <summary>
        /// Expand all
        /// </summary>
        public const string ExpandAll = "Tree.ExpandAll";

        /// <summary>
        /// Collapse all
        /// </summary>
        public const string CollapseAll = "Tree.CollapseAll";

        /// <summary>
        /// Expand all memebers
        /// </summary>
        public const string Expand = "Tree.Expand";

        /// <summary>
        /// Collapse all memebers
        /// </summary>
        public const string Collapse = "Tree.Collapse";

        /// <summary>
        /// Execute
        /// </summary>
        public const string Execute = "Tree.Execute";

        /// <summary>
        /// Rename
        /// </summary>
        public const string Rename = "Tree.Rename";

        /// <summary>
        /// New folder
        /// </summary>
        public const string NewFolder = "Tree.NewFolder";

        /// <summary>
        /// New sheet
        /// </summary>
        public const string NewLeaf = "Tree.NewLeaf";

        /// <summary>
        /// Copy to
        /// </summary>
        public const string CopyTo = "Tree.CopyTo";

        /// <summary>
        /// Move to
        /// </summary>
        public const string MoveTo = "Tree.MoveTo";

        /// <summary>
        /// Move up
        /// </summary>
        public const string MoveUp = "Tree.MoveUp";

        /// <summary>
        /// Move down
        /// </summary>
        public const string MoveDown = "Tree.MoveDown";

        /// <summary>
        /// Settings
        /// </summary>
        public const string Settings = "Tree.Settings";

        /// <summary>
        /// Reset customization
        /// </summary>
        public const string Reset = "Tree.Reset";

        /// <summary>
        /// Cut
        /// </summary>
        public const string Cut = "Tree.Cut";

        /// <summary>
        /// Copy
        /// </summary>
        public const string Copy = "Tree.Copy";

        /// <summary>
        /// Paste
        /// </summary>
        public const string Paste = "Tree.Paste";

        /// <summary>
        /// Delete
        /// </summary>
        public const string Delete = "Tree.Delete";

        /// <summary>
        /// Hide
        /// </summary>
        public const string Hide = "Tree.Hide";

        /// <summary>
        /// Visibility Dialog
        /// </summary>
        public const string VisibilityDialog = "Tree.VisibilityDialog";
    }
}
