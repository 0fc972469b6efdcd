using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// One or more <see cref="IActionSource"/>s, that are typically hosted within one
	/// or more <see cref="IActionSourceHost"/>s (but not really
	/// need to do so), can be bound to an <see cref="IAction"/> <see cref="IActionStatus"/> using
	/// <see cref="IActionStatusBinding"/>s. An <see cref="IAction"/> is typically a member of an
	/// <see cref="IActionCategory"/> or command group. An <see cref="IAction"/> is associated with a
	/// particular <see cref="IActionContext"/>, which in turn is connected to a particular layer of an
	/// <see cref="IActionContextLevel"/>. An <see cref="IActionStatus"/> holds a collection of
	/// <see cref="ICommandStatus"/>es whose executers are queried to determine its state.
	/// </summary>
	public interface IActionStatus : IKeyedObject
	{
		/// <summary>
		/// Determines whether access to a <see cref="ICommand"/> associated with this
		/// <see cref="IActionStatus"/> has been denied.
		/// </summary>
		bool AccessDenied { get; }

		/// <summary>
		/// Returns the <see cref="IActionContext"/> of this <see cref="IActionStatus"/>.
		/// Each <see cref="IActionStatus"/> can exist in exactly one particular
		/// <see cref="IActionContext"/>.
		/// </summary>
		IActionContext ActionContext { get; }

		/// <summary>
		/// Gets the unique <see cref="string"/> key of the <see cref="IAction"/>
		/// to which this <see cref="IActionStatus"/> assigns to.
		/// </summary>
		string ActionKey { get; }

		/// <summary>
		/// Returns an <see cref="ReadOnlyCollection&lt;ICommandStatus&gt;"/> of
		/// <see cref="ICommandStatus"/>es that are contained in this <see cref="IActionStatus"/>.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<ICommandStatus> CommandStatuses { get; }

		/// <summary>
		/// Determines whether an <see cref="ICommand"/> associated with this
		/// <see cref="IActionStatus"/> can be executed.
		/// </summary>
		bool Executable { get; }

		/// <summary>
		/// Determines whether this <see cref="IActionStatus"/> indicates a particular
		/// checked status.
		/// </summary>
		bool IsChecked { get; }

		/// <summary>
		/// Determines whether the <see cref="IActionStatus"/> has been locked.
		/// </summary>
		bool Locked { get; }

		/// <summary>
		/// Determines whether a <see cref="ICommand"/> associated with this
		/// <see cref="IActionStatus"/> is currently running.
		/// </summary>
		bool Running { get; }

		/// <summary>
		/// Gets the last target set for the <see cref="IActionStatus"/>.
		/// </summary>
		object Target { get; }

		/// <summary>
		/// Determines whether a <see cref="ICommand"/> associated with this
		/// <see cref="IActionStatus"/> should be visible.
		/// </summary>
		bool Visible { get; }

		/// <summary>
		/// Creates a new <see cref="ICommandStatus"/> and adds it to this <see cref="IActionStatus"/>.
		/// </summary>
		/// <param name="executer">A <see cref="CommandStatusQueryExecuter"/> associated with the
		/// <see cref="ICommandStatus"/> to be created and added.
		/// </param>
		/// <returns>The newly created and added <see cref="ICommandStatus"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("executer:null => halt")]
		ICommandStatus AddNewCommandStatus([NotNull] CommandStatusQueryExecuter executer);

		/// <summary>
		/// Creates a new <see cref="ICommandStatus"/> and adds it to this <see cref="IActionStatus"/>.
		/// </summary>
		/// <param name="dynamicTarget">The dynamic target of the <see cref="ICommandStatus"/> to be created and added.
		/// </param>
		/// <param name="methodName">The name of the method associated with the <see cref="Delegate"/>
		/// typed dynamic target.
		/// </param>
		/// <param name="delegateType">The <see cref="Type"/> of the dynamic target.
		/// </param>
		/// <returns>The newly created and added <see cref="ICommandStatus"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("dynamicTarget:null => halt; methodName:null => halt; delegateType:null => halt")]
		ICommandStatus AddNewCommandStatus([NotNull] object dynamicTarget, [NotNull] string methodName,
			[NotNull] Type delegateType);

		/// <summary>
		/// Creates a new <see cref="ICommandStatus"/> and adds it to this <see cref="IActionStatus"/>.
		/// </summary>
		/// <param name="commandStatusKey">
		/// The unique <see cref="string"/> key of the <see cref="ICommandStatus"/> to the created.
		/// </param>
		/// <param name="executer">A <see cref="CommandStatusQueryExecuter"/> associated with the
		/// <see cref="ICommandStatus"/> to be created and added.
		/// </param>
		/// <returns>The newly created and added <see cref="ICommandStatus"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("commandStatusKey:null => halt; executer:null => halt")]
		ICommandStatus AddNewCommandStatus([NotNull] string commandStatusKey, [NotNull] CommandStatusQueryExecuter executer);

		/// <summary>
		/// Creates a new <see cref="ICommandStatus"/> and adds it to this <see cref="IActionStatus"/>.
		/// </summary>
		/// <param name="commandStatusKey">
		/// The unique <see cref="string"/> key of the <see cref="ICommandStatus"/> to the created.
		/// </param>
		/// <param name="dynamicTarget">The dynamic target of the <see cref="ICommandStatus"/> to be created and added.
		/// </param>
		/// <param name="methodName">The name of the method associated with the <see cref="Delegate"/>
		/// typed dynamic target.
		/// </param>
		/// <param name="delegateType">The <see cref="Type"/> of the dynamic target.
		/// </param>
		/// <returns>The newly created and added <see cref="ICommandStatus"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("commandStatusKey:null => halt; dynamicTarget:null => halt; methodName:null => halt; delegateType:null => halt")]
		ICommandStatus AddNewCommandStatus([NotNull] string commandStatusKey, [NotNull] object dynamicTarget,
			[NotNull] string methodName, [NotNull] Type delegateType);

		/// <summary>
		/// Gets the <see cref="ICommandStatus"/> instance identified via the given
		/// <paramref name="commandStatusKey"/>.
		/// </summary>
		/// <param name="commandStatusKey">
		/// The unique <see cref="string"/> key of the <see cref="ICommandStatus"/> that should be returned.
		/// </param>
		[CanBeNull]
		[Pure, ContractAnnotation("commandStatusKey:null => halt")]
		ICommandStatus GetCommandStatus([NotNull] string commandStatusKey);

		/// <summary>
		/// Queries the status of all <see cref="ICommandStatus"/>es hosted by this
		/// <see cref="IActionStatus"/>.
		/// </summary>
		void Query();

		/// <summary>
		/// Removes an <see cref="ICommandStatus"/> from this <see cref="IActionStatus"/>.
		/// </summary>
		/// <param name="commandStatus">
		/// The <see cref="ICommandStatus"/> that should be removed.
		/// </param>
		[ContractAnnotation("commandStatus:null => halt")]
		void RemoveCommandStatus([NotNull] ICommandStatus commandStatus);

		/// <summary>
		/// Removes an <see cref="ICommandStatus"/> from this <see cref="IActionStatus"/>.
		/// </summary>
		/// <param name="commandStatusKey">
		/// The unique <see cref="string"/> key of the <see cref="ICommandStatus"/> that should be removed.
		/// </param>
		[ContractAnnotation("commandStatusKey:null => halt")]
		void RemoveCommandStatus([NotNull] string commandStatusKey);
	}
}
