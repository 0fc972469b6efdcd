using Torderel.Framework.Collections;

namespace Torderel.Framework.UndoRedoModel
{
    /// <summary>
    /// Defines the contract of an undoable object.
    /// </summary>
    public interface IUndoable : IKeyedObject
    {
        #region Properties

        /// <summary>
        /// Gets or sets the state of the undo redo object.
        /// </summary>
        /// <value>The state of the undo redo object.</value>
        IUndoableState UndoableState { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        string Text { get; set; }

        /// <summary>
        /// Gets if undo iss possible.
        /// </summary>
        /// <value><c>true</c> if this instance can undo; otherwise, <c>false</c>.</value>
        bool CanUndo { get; }

        /// <summary>
        /// Gets if redo iss possible.
        /// </summary>
        /// <value><c>true</c> if this instance can redo; otherwise, <c>false</c>.</value>
        bool CanRedo { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Performs the undo.
        /// </summary>
        void Undo();

        /// <summary>
        /// Performs the redo.
        /// </summary>
        void Redo();

        #endregion
    }
}
