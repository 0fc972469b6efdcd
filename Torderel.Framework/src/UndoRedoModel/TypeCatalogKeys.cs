namespace Torderel.Framework.UndoRedoModel
{
    /// <summary>
    /// Holds keys of the type catalog of the UndoRedo functionality.
    /// </summary>
    public static class TypeCatalogKeys
    {
        /// <summary>
        /// Type catalog key of the StateUndoable factory.
        /// </summary>
        public const string StateUndoable = "Torderel.Framework.UndoRedoModel.StateUndoable";

        /// <summary>
        /// Type catalog key of the DelegateUndoable factory.
        /// </summary>
        public const string DelegateUndoable = "Torderel.Framework.UndoRedoModel.DelegateUndoable";

        /// <summary>
        /// Type catalog key of the ProxyUndoable factory.
        /// </summary>
        public const string ProxyUndoable = "Torderel.Framework.UndoRedoModel.ProxyUndoable";
    }
}
