using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.UndoRedoModel
{
    /// <summary>
    /// Defines the contract of undo redo strategies.
    /// </summary>
    public interface IUndoRedoStrategy
    {
        /// <summary>
        /// Adds the undoable to the according undoable and redoable list.
        /// </summary>
        /// <param name="undoList">The undo list.</param>
        /// <param name="redoList">The redo list.</param>
        /// <param name="workItem">The work item.</param>
        /// <param name="undoable">The undoable.</param>
        /// <param name="maxUndoRedoLevel">The max undo redo level.</param>
        void AddUndoable(
            [NotNull]List<IUndoable> undoList,
            [NotNull]List<IUndoable> redoList,
            [NotNull]WorkItem workItem,            
            [NotNull]IUndoable undoable,
            int maxUndoRedoLevel);
    }
}
