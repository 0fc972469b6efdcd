using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.UndoRedoModel;
using System;
using System.Collections.ObjectModel;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// An <see cref="IActionTarget"/> is a central part of an <see cref="IAction"/>. It manages a collection of
	/// <see cref="ICommand"/>s by means of containment. Each <see cref="IActionTarget"/> exists in exactly one
	/// <see cref="IActionContext"/>, by means of which it is associated with an <see cref="IActionStatus"/>.
	/// Furthermore, an <see cref="IActionTarget"/> can be bound to an arbitrary user
	/// target object. <see cref="IActionTarget"/>s are <see cref="IUndoable"/> instances, so that their execution
	/// can be undone and redone.
	/// </summary>
	public interface IActionTarget : IUndoable, IKeyedObject
	{
		/// <summary>
		/// Returns the <see cref="IActionContext"/> of this <see cref="IActionTarget"/>.
		/// Each <see cref="IActionTarget"/> can exist in exactly one particular
		/// <see cref="IActionContext"/>.
		/// </summary>
		IActionContext ActionContext { get; }

		/// <summary>
		/// Gets the unique <see cref="string"/> key of the corresponding
		/// <see cref="IAction"/> of this <see cref="IActionTarget"/>.
		/// </summary>
		string ActionKey { get; }

		/// <summary>
		/// Occurs when the execution of the contained <see cref="ICommand"/>s
		/// has been finished asynchronously.
		/// </summary>
		event EventHandler AsyncExecutionFinished;

		/// <summary>
		/// Gets the target object bound to this <see cref="IActionTarget"/>.
		/// </summary>
		object BoundTarget { get; }

		/// <summary>
		/// Gets the collection of <see cref="ICommand"/>s this <see cref="IActionTarget"/> contains.
		/// </summary>
		ReadOnlyCollection<ICommand> Commands { get; }

		/// <summary>
		/// Creates a new <see cref="ICommand"/> and adds it to this
		/// <see cref="IActionTarget"/>.
		/// </summary>
		/// <param name="executer">The <see cref="CommandExecuter"/> that should be passed to the
		/// newly added <see cref="ICommand"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="ICommand"/> instance.</returns>
		[ContractAnnotation("executer:null => halt;")]
		ICommand AddNewCommand([NotNull] CommandExecuter executer);

		/// <summary>
		/// Creates a new named <see cref="ICommand"/> and adds it to this
		/// <see cref="IActionTarget"/>.
		/// </summary>
		/// <param name="target">The target <see cref="object"/> of the newly created and added
		/// <see cref="ICommand"/>.
		/// </param>
		/// <param name="methodName">The name of the "command" <see cref="Delegate"/> of the
		/// target <see cref="object"/>.
		/// </param>
		/// <param name="delegateType">The signature type of the "command" <see cref="Delegate"/> of the
		/// <see cref="object"/> target.
		/// </param>
		/// <returns>The newly created <see cref="ICommand"/> instance.</returns>
		[ContractAnnotation("target:null => halt; methodName:null => halt; delegateType:null => halt")]
		ICommand AddNewCommand([NotNull] object target, [NotNull] string methodName,
			[NotNull] Type delegateType);

		/// <summary>
		/// Creates a new named <see cref="ICommand"/> and adds it to this
		/// <see cref="IActionTarget"/>.
		/// </summary>
		/// <param name="commandKey">The unique <see cref="string"/> key identifying the newly
		/// created <see cref="ICommand"/> contained by this <see cref="IActionTarget"/>.
		/// </param>
		/// <param name="executer">The <see cref="CommandExecuter"/> that will be invoked when the newly added
		/// <see cref="ICommand"/> has been executed..
		/// </param>
		/// <returns>The newly created and added <see cref="ICommand"/> instance.</returns>
		[ContractAnnotation("commandKey:null => halt; executer:null => halt")]
		ICommand AddNewCommand([NotNull] string commandKey, [NotNull] CommandExecuter executer);

		/// <summary>
		/// Creates a new <see cref="ICommand"/> and adds it to this
		/// <see cref="IActionTarget"/>.
		/// </summary>
		/// <param name="commandKey">The unique <see cref="string"/> key identifying the newly
		/// created <see cref="ICommand"/> contained by this <see cref="IActionTarget"/>.
		/// </param>
		/// <param name="dynamicTarget">The dynamic target the of newly created and added
		/// <see cref="ICommand"/> to be invoked.
		/// </param>
		/// <param name="methodName">The name of the method of the "command" <see cref="Delegate"/> or
		/// command target that should be invoked on the
		/// <paramref name="dynamicTarget"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="ICommand"/> instance.</returns>
		[ContractAnnotation("commandKey:null => halt; dynamicTarget:null => halt; methodName:null => halt")]
		ICommand AddNewCommand([NotNull] string commandKey, [NotNull] object dynamicTarget,
			[NotNull] string methodName, Type delegateType);

		/// <summary>
		/// Creates a new <see cref="ICommand"/> and adds it to this <see cref="IActionTarget"/>.
		/// </summary>
		/// <param name="executer">The <see cref="StateExecuter"/> that should be invoked by the
		/// <see cref="ICommand.Execute"/> method.
		/// </param>
		/// <returns>The newly created <see cref="ICommand"/> instance.</returns>
		[ContractAnnotation("executer:null => halt;")]
		ICommand AddNewCommand([NotNull] StateExecuter executer);

		/// <summary>
		/// Creates a new named <see cref="ICommand"/> and adds it to this
		/// <see cref="IActionTarget"/>.
		/// </summary>
		/// <param name="commandKey">The unique <see cref="string"/> key identifying the <see cref="ICommand"/>
		/// within this <see cref="IActionTarget"/>.
		/// </param>
		/// <param name="executer">The <see cref="StateExecuter"/> that has to be invoked when the
		/// newly created and added <see cref="ICommand"/> is passed to the
		/// <see cref="ICommand.Execute"/> method.
		/// </param>
		/// <returns>The newly added <see cref="ICommand"/> instance.</returns>
		[ContractAnnotation("commandKey:null => halt; executer:null => halt")]
		ICommand AddNewCommand([NotNull] string commandKey, [NotNull] StateExecuter executer);

		/// <summary>
		/// Executes the collections <see cref="ICommand"/>s of this <see cref="IActionTarget"/>.
		/// </summary>
		void Execute();

		/// <summary>
		/// Executes the <see cref="ICommand"/>s of this <see cref="IActionTarget"/> asynchronously.
		/// </summary>
		/// <remarks>
		/// For more information on whether the client application needs to check a
		/// <see cref="ICommandStatus"/> or how to implement and work with a
		/// <see cref="ICommandStatus"/>, please see the <see cref="IActionStatus"/>
		/// documentation. Note this enables Framework applications and it
		/// enables Framework application programmers to execute commands in a
		/// generalized way.
		/// </remarks>
		void ExecuteAsync();

		/// <summary>
		/// Gets the <see cref="ICommand"/> instance identified via the given
		/// <paramref name="commandKey"/>.
		/// </summary>
		/// <param name="commandKey">The unique <see cref="string"/> key identifying the
		/// <see cref="ICommand"/> that should be returned.
		/// </param>
		[CanBeNull, Pure]
		[ContractAnnotation("commandKey:null => halt;")]
		ICommand GetCommand([NotNull] string commandKey);

		/// <summary>
		/// Removes the given <see cref="ICommand"/> from this
		/// <see cref="IActionTarget"/>.
		/// </summary>
		/// <param name="command">The <see cref="ICommand"/> that should be removed.</param>
		[ContractAnnotation("command:null => halt;")]
		void RemoveCommand([NotNull] ICommand command);

		/// <summary>
		/// Removes the given <see cref="ICommand"/> from this
		/// <see cref="IActionTarget"/>.
		/// </summary>
		/// <param name="commandKey">The unique <see cref="string"/> key identifying
		/// the <see cref="ICommand"/> that should be removed.</param>
		[ContractAnnotation("commandKey:null => halt;")]
		void RemoveCommand([NotNull] string commandKey);
	}
}
