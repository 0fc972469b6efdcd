using System;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.UndoRedoModel;

namespace Torderel.Framework.ActionModel
{
    /// <summary>
    /// An <see cref="ICommand"/> is the lowest level instance of the Framework action model. An
    /// <see cref="ICommand"/> belongs to an <see cref="IActionTarget"/> and delegates its execution
    /// to the underlying <see cref="Executer"/>. The <see cref="UndoExecuter"/> is invoked when
    /// the execution has to be undone.
    /// </summary>
    public interface ICommand : IUndoable, IKeyedObject
    {
        /// <summary>
        /// Gets the <see cref="IActionTarget"/> instance to which this <see cref="ICommand"/> belongs.
        /// </summary>
        IActionTarget ActionTarget { get; }

        /// <summary>
        /// Gets the underlying executer of the <see cref="ICommand"/>.
        /// </summary>
        Delegate Executer { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ICommand"/> can be executed asynchronously.
        /// </summary>
        /// <remarks>Asynchronous execution implies that an <see cref="ICommand"/> is executed on a separate thread.
        /// Only <see cref="ICommand"/>s that do not manipulate the UI and those that do not touch COM objects
        /// should be executed asynchronously.
        /// </remarks>
        bool CanExecuteAsync { get; set; }

        /// <summary>
        /// Gets or sets the delegate that need to be called for Undo.
        /// </summary>
        Delegate UndoExecuter { get; set; }

        #region Interface ICommand

        /// <summary>
        /// Executes this <see cref="ICommand"/>.
        /// </summary>
        /// <remarks>
        /// For more information on whether the client application needs to check a <see cref="ICommandStatus"/> or how to
        /// implement and work with a <see cref="ICommandStatus"/>, please see the
        /// <see cref="IActionStatus"/> documentation.
        /// Note this enables Framework applications and it enables Framework application programmers to execute
        /// commands in a generalized way.
        /// </remarks>
        void Execute();

        #endregion Interface ICommand
    }
}
