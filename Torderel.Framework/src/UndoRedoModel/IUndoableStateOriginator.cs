namespace Torderel.Framework.UndoRedoModel
{
    /// <summary>
    /// Declares methods to set and create undoable states.
    /// </summary>
    public interface IUndoableStateOriginator
    {
        #region Methods
        
        /// <summary>
        /// Sets the state of the undoable.
        /// </summary>
        /// <param name="undoableState">State of the undoable.</param>
        void SetUndoableState(IUndoableState undoableState);
        
        /// <summary>
        /// Creates the undoable state.
        /// </summary>
        /// <returns>An <see cref="IUndoableState"/> instance.</returns>
        IUndoableState CreateUndoableState();
        
        #endregion
    }
}
