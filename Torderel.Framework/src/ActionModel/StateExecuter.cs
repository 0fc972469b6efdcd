using Torderel.Framework.UndoRedoModel;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// A <see cref="StateExecuter"/> delegate declaration.
	/// </summary>
	/// <param name="undoableState">
	/// A <see cref="IUndoableState"/> instance as input parameter that is required 
	/// to set the current application or object state to if Undo is requested.
	/// </param>
	/// <returns>
	/// A <see cref="IUndoableState"/> instance as output parameter that is required 
	/// to set the new application or object state to represent the result of a successful execution of the
	/// <see cref="StateExecuter"/> that can be set to current by invoking Redo.
	/// </returns>
	public delegate IUndoableState StateExecuter(IUndoableState undoableState);
}
