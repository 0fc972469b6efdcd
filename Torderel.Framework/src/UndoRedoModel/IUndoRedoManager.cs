using System;
using Torderel.Framework.WorkItemModel;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.UndoRedoModel
{
    /// <summary>
    /// Manages the undo redo functionality.
    /// </summary>
    public interface IUndoRedoManager : IDisposable
    {
        #region Properties

        /// <summary>
        /// Gets if this instance is active.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is active; otherwise, <c>false</c>.
        /// </value>
        bool IsActive { get; }

        /// <summary>
        /// Gets or sets the maximum undo redo level.
        /// </summary>
        /// <value>The maximum undo redo level.</value>
        int MaxUndoRedoLevel { get; set; }

        /// <summary>
        /// Gets or sets the undo redo strategy.
        /// </summary>
        /// <value>The undo redo strategy.</value>
        [NotNull]
        IUndoRedoStrategy UndoRedoStrategy { get; set; }

        /// <summary>
        /// Gets the undoable list.
        /// </summary>
        /// <value>The undoable list.</value>
        [NotNull]
        ReadOnlyCollection<IUndoable> Undoables { get; }

        /// <summary>
        /// Gets the redoable list.
        /// </summary>
        /// <value>The redoable list.</value>
        ReadOnlyCollection<IUndoable> Redoables { get; }

        /// <summary>
        /// Gets the undo text.
        /// </summary>
        /// <value>The undo text.</value>
        [CanBeNull]
        string UndoText { get; }

        /// <summary>
        /// Gets the redo text.
        /// </summary>
        /// <value>The redo text.</value>
        [CanBeNull]
        string RedoText { get; }

        /// <summary>
        /// Gets if undo is possible.
        /// </summary>
        /// <value><c>true</c> if this instance can undo; otherwise, <c>false</c>.</value>
        bool CanUndo { get; }

        /// <summary>
        /// Gets if redo is possible.
        /// </summary>
        /// <value><c>true</c> if this instance can redo; otherwise, <c>false</c>.</value>
        bool CanRedo { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Activates this instance.
        /// </summary>
        void Activate();

        /// <summary>
        /// Deactivates this instance.
        /// </summary>
        void Deactivate();

        /// <summary>
        /// Performs the undo.
        /// </summary>
        void Undo();

        /// <summary>
        /// Performs the redo.
        /// </summary>
        void Redo();

        /// <summary>
        /// Adds the new undoable.
        /// </summary>
        /// <param name="undoableKey">The undoable key.</param>
        /// <param name="undoableType">Type of the undoable.</param>
        /// <returns>The new <see cref="IUndoable"/></returns>
        [CanBeNull]
        [ContractAnnotation("undoableKey:null => halt; undoableType:null => halt")]
        IUndoable AddNewUndoable([NotNull] string undoableKey, [NotNull] Type undoableType);

        /// <summary>
        /// Gets the specified undoable object.
        /// </summary>
        /// <param name="undoableKey">The undoable key.</param>
        /// <returns></returns>
        [CanBeNull]
        [ContractAnnotation("undoableKey:null => halt")]
        IUndoable GetUndoable([NotNull] string undoableKey);

        /// <summary>
        /// Removes the undoable.
        /// </summary>
        /// <param name="undoableToRemove">The undoable to remove.</param>
        [ContractAnnotation("undoableToRemove:null => halt")]
        void RemoveUndoable([NotNull] IUndoable undoableToRemove);

        /// <summary>
        /// Removes the undoable.
        /// </summary>
        /// <param name="undoableKey">The undoable key.</param>
        [ContractAnnotation("undoableKey:null => halt")]
        void RemoveUndoable([NotNull] string undoableKey);

        /// <summary>
        /// Cleans up its internal data
        /// </summary>
        void CleanUp();

        #endregion
    }
}
