namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Edit
    /// </summary>
    public static class Edit
    {
        /// <summary>
        /// Copy
        /// </summary>
        public const string Copy = "Edit.Copy";

        /// <summary>
        /// Cut
        /// </summary>
        public const string Cut = "Edit.Cut";

        /// <summary>
        /// Delete
        /// </summary>
        public const string Delete = "Edit.Delete";

        /// <summary>
        /// Edit input intend entry
        /// </summary>
        public const string EditEntry = "Edit.EditEntry";

        /// <summary>
        /// Filter
        /// </summary>
        public const string Filter = "Edit.Filter";

        /// <summary>
        /// Filter menu
        /// </summary>
        public const string FilterEdit = "Edit.FilterEdit";

        /// <summary>
        /// New filter
        /// </summary>
        public const string FilterNew = "Edit.FilterNew";

        /// <summary>
        /// Go to menu
        /// </summary>
        public const string Goto = "Edit.Goto";

        /// <summary>
        /// Go to next
        /// </summary>
        public const string GoToNext = "Edit.GoToNext";

        /// <summary>
        /// Group [Bearbeiten]
        /// </summary>
        public const string Group = "Edit.Group";

        /// <summary>
        /// New entry
        /// </summary>
        public const string NewEntry = "Edit.NewEntry";

        /// <summary>
        /// New note
        /// </summary>
        public const string NewNote = "Edit.NewNote";

        /// <summary>
        /// Edit note
        /// </summary>
        public const string EditNote = "Edit.EditNote";

        /// <summary>
        /// Paste
        /// </summary>
        public const string Paste = "Edit.Paste";

        /// <summary>
        /// Undo
        /// </summary>
        public const string Undo = "Edit.Undo";
        
        /// <summary>
        /// Redo
        /// </summary>
        public const string Redo = "Edit.Redo";

        /// <summary>
        /// ItemSelector
        /// </summary>
        public const string ItemExplorer = "Edit.ItemExplorer";
    }
}
