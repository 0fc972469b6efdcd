using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// An <see cref="IActionSource"/> acts like the UI in that it exposes one
	/// or more <see cref="IActionTargetBinding"/>s and/or one or more
	/// <see cref="IActionStatusBinding"/>s. An <see cref="IActionSource"/> is hosted by an
	/// <see cref="IActionSourceHost"/> and is controlled by the <see cref="IAction"/> identified
	/// by its <see cref="ActionKey"/>.
	/// </summary>
	public interface IActionSource : IKeyedObject
	{
		/// <summary>
		/// Returns an <see cref="ReadOnlyCollection&lt;IActionTargetBinding&gt;"/> of
		/// <see cref="IActionTargetBinding"/>s that are contained in this <see cref="IActionSource"/>.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<IActionTargetBinding> ActionTargetBindings { get; }

		/// <summary>
		/// Gets the unique <see cref="string"/> key of the <see cref="IAction"/> that controls this
		/// <see cref="IActionSource"/>.
		/// </summary>
		string ActionKey { get; }

		/// <summary>
		/// Returns an <see cref="ReadOnlyCollection&lt;IActionStatusBinding&gt;"/> of
		/// <see cref="IActionStatusBinding"/>s that are contained in this <see cref="IActionSource"/>.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<IActionStatusBinding> ActionStatusBindings { get; }

		/// <summary>
		/// Gets the owner <see cref="IActionSourceHost"/> instance of this <see cref="IActionSource"/>.
		/// </summary>
		IActionSourceHost ActionSourceHost { get; }

		/// <summary>
		/// To improve performance, all <see cref="IActionSource"/>s that are hosted within an inactive
		/// action source host that is attached, will not be updated. Typically, they are trigger for update when
		/// their host is reactivated.
		/// 
		/// Setting <see cref="AlwaysForceActionStatusBindingsUpdate"/> to true
		/// will force all related <see cref="IActionStatusBinding"/>s to update on every received Query command,
		/// even if the hosting action source host is not active at the moment.
		/// </summary>
		bool AlwaysForceActionStatusBindingsUpdate { get; set; }

		#region Interface IActionSource

		/// <summary>
		/// Creates a new <see cref="IActionTargetBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="bindingTarget">The target <see cref="object"/> of the <see cref="IActionTargetBinding"/>.
		/// </param>
		/// <param name="bindingTargetEventName">The name of the <see cref="Delegate"/> or "command" typed
		/// target <see cref="object"/> of the <see cref="IActionTargetBinding"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionTargetBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("bindingTarget:null => halt; bindingTargetEventName:null => halt")]
		IActionTargetBinding AddNewActionTargetBinding([NotNull] object bindingTarget,
			[NotNull] string bindingTargetEventName);

		/// <summary>
		/// Creates a new <see cref="IActionTargetBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionBindingKey">The unique <see cref="string"/> key identifying the
		/// <see cref="IActionTargetBinding"/> to be created and added.
		/// </param>
		/// <param name="bindingTarget">The target <see cref="object"/> of the <see cref="IActionTargetBinding"/>.
		/// </param>
		/// <param name="bindingTargetEventName">The name of the <see cref="Delegate"/> or "command" typed
		/// target <see cref="object"/> of the <see cref="IActionTargetBinding"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionTargetBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionBindingKey:null => halt; bindingTarget:null => halt; bindingTargetEventName:null => halt")]
		IActionTargetBinding AddNewActionTargetBinding([NotNull] string actionBindingKey, [NotNull] object bindingTarget,
			[NotNull] string bindingTargetEventName);

		/// <summary>
		/// Creates a new <see cref="IActionTargetBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionAdapter">
		/// The <see cref="IActionTargetAdapter"/> that should be added to the newly created and
		/// added <see cref="IActionTargetBinding"/> hold by this <see cref="IActionSource"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionTargetBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionAdapter:null => halt")]
		IActionTargetBinding AddNewActionTargetBinding([NotNull] IActionTargetAdapter actionAdapter);

		/// <summary>
		/// Creates a new <see cref="IActionTargetBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionBindingKey">The unique <see cref="string"/> key identifying the
		/// <see cref="IActionTargetBinding"/> to be created and added.
		/// </param>
		/// <param name="actionAdapter">
		/// The <see cref="IActionTargetAdapter"/> that should be added to the newly created and
		/// added <see cref="IActionTargetBinding"/> hold by this <see cref="IActionSource"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionTargetBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionBindingKey:null => halt; actionAdapter:null => halt")]
		IActionTargetBinding AddNewActionTargetBinding([NotNull] string actionBindingKey,
			[NotNull] IActionTargetAdapter actionAdapter);

		/// <summary>
		/// Creates a new <see cref="IActionTargetBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="bindingTarget">The target <see cref="object"/> of the
		/// <see cref="IActionTargetBinding"/>.
		/// </param>
		/// <param name="actionAdapter">
		/// The <see cref="IActionTargetAdapter"/> that should be added to the newly created and
		/// added <see cref="IActionTargetBinding"/> hold by this <see cref="IActionSource"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionTargetBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("bindingTarget:null => halt; actionAdapter:null => halt")]
		IActionTargetBinding AddNewActionTargetBinding([NotNull] object bindingTarget,
			[NotNull] IActionTargetAdapter actionAdapter);

		/// <summary>
		/// Creates a new <see cref="IActionTargetBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionBindingKey">The unique <see cref="string"/> key identifying the
		/// <see cref="IActionTargetBinding"/> to be created and added.
		/// </param>
		/// <param name="bindingTarget">The target <see cref="object"/> of the
		/// <see cref="IActionTargetBinding"/>.
		/// </param>
		/// <param name="actionAdapter">
		/// The <see cref="IActionTargetAdapter"/> that should be added to the newly created and
		/// added <see cref="IActionTargetBinding"/> hold by this <see cref="IActionSource"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionTargetBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionBindingKey:null => halt; bindingTarget:null => halt; actionAdapter:null => halt")]
		IActionTargetBinding AddNewActionTargetBinding([NotNull] string actionBindingKey , [NotNull] object bindingTarget,
			[NotNull] IActionTargetAdapter actionAdapter);

		/// <summary>
		/// Creates a new <see cref="IActionStatusBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <returns>The newly created and added <see cref="IActionStatusBinding"/> instance.</returns>
		[NotNull]
		IActionStatusBinding AddNewActionStatusBinding();

		/// <summary>
		/// Creates a new <see cref="IActionStatusBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionStatusBindingKey">
		/// The unique <see cref="string"/> key identifying the <see cref="IActionStatusBinding"/> to be
		/// created and added.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionStatusBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionStatusBindingKey:null => halt")]
		IActionStatusBinding AddNewActionStatusBinding( [NotNull] string actionStatusBindingKey );

		/// <summary>
		/// Creates a new <see cref="IActionStatusBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="bindingTarget">The target <see cref="object"/> of the <see cref="IActionStatusBinding"/>.
		/// </param>
		/// <param name="bindingTargetPropertyName">The name of the <see cref="object"/> target property
		/// of the <see cref="IActionStatusBinding"/> that should be bound to the action status.
		/// </param>
		/// <param name="actionStatusPropertyName">The name of the <see cref="IActionStatus"/> property
		/// of the <see cref="IActionStatusBinding"/> that should be bound to the binding target property.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionStatusBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("bindingTarget:null => halt; bindingTargetPropertyName:null => halt; actionStatusPropertyName:null => halt")]
		IActionStatusBinding AddNewActionStatusBinding( [NotNull] object bindingTarget,
			[NotNull] string bindingTargetPropertyName,
			[NotNull] string actionStatusPropertyName );

		/// <summary>
		/// Creates new <see cref="IActionStatusBinding"/>s and adds it to this <see cref="IActionSource"/>,
		/// one for each binding target provided.
		/// </summary>
		/// <param name="bindingTargets">An array of target <see cref="object"/>s, that should bound to
		/// <see cref="IActionStatus"/> <see cref="IActionStatusBinding"/>s.
		/// </param>
		/// <param name="bindingTargetPropertyName">The name of the <see cref="object"/> target property
		/// of the <see cref="IActionStatusBinding"/> that should be bound to the action status.
		/// </param>
		/// <param name="actionStatusPropertyName">The name of the <see cref="IActionStatus"/> property
		/// of the <see cref="IActionStatusBinding"/> that should be bound to the binding target property.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionStatusBinding"/> instances.</returns>
		[CanBeNull]
		[ContractAnnotation("bindingTargets:null => null; bindingTargetPropertyName:notNull => null; actionStatusPropertyName:null => halt")]
		IActionStatusBinding[] AddNewActionStatusBinding( [NotNull] object[] bindingTargets,
			[NotNull] string bindingTargetPropertyName,
			[NotNull] string actionStatusPropertyName );

		/// <summary>
		/// Creates a new <see cref="IActionStatusBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionStatusBindingKey">The unique <see cref="string"/> key of the
		/// <see cref="IActionStatusBinding"/> to be created and added.
		/// </param>
		/// <param name="bindingTarget">The target <see cref="object"/> of the <see cref="IActionStatusBinding"/>.
		/// </param>
		/// <param name="bindingTargetPropertyName">The name of the <see cref="object"/> target property
		/// of the <see cref="IActionStatusBinding"/> that should be bound to the action status.
		/// </param>
		/// <param name="actionStatusPropertyName">The name of the <see cref="IActionStatus"/> property
		/// of the <see cref="IActionStatusBinding"/> that should be bound to the binding target property.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionStatusBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionStatusBindingKey:null => halt; bindingTarget:null => halt; bindingTargetPropertyName:null => halt;actionStatusPropertyName:null => halt")]
		IActionStatusBinding AddNewActionStatusBinding([NotNull] string actionStatusBindingKey, [NotNull] object bindingTarget,
			[NotNull] string bindingTargetPropertyName, [NotNull] string actionStatusPropertyName);

		/// <summary>
		/// Creates a new <see cref="IActionStatusBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionStatusAdapter">
		/// The <see cref="IActionStatusAdapter"/> that should be added to the newly created and
		/// added <see cref="IActionStatusBinding"/> hold by this <see cref="IActionSource"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionStatusBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionStatusAdapter:null => halt")]
		IActionStatusBinding AddNewActionStatusBinding( IActionStatusAdapter actionStatusAdapter );

		/// <summary>
		/// Creates a new <see cref="IActionStatusBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="bindingTarget">The target <see cref="object"/> of the
		/// <see cref="IActionStatusBinding"/>.
		/// </param>
		/// <param name="actionStatusAdapter">
		/// The <see cref="IActionStatusAdapter"/> that should be added to the newly created and
		/// added <see cref="IActionStatusBinding"/> hold by this <see cref="IActionSource"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionStatusBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("bindingTarget:null => halt; actionStatusAdapter:null => halt")]
		IActionStatusBinding AddNewActionStatusBinding( [NotNull] object bindingTarget,
			[NotNull] IActionStatusAdapter actionStatusAdapter );

		/// <summary>
		/// Creates a new <see cref="IActionStatusBinding"/> and adds it to this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionStatusBindingKey">The unique <see cref="string"/> key of the
		/// <see cref="IActionStatusBinding"/> to be created and added.
		/// </param>
		/// <param name="bindingTarget">The target <see cref="object"/> of the
		/// <see cref="IActionStatusBinding"/>.
		/// </param>
		/// <param name="actionStatusAdapter">
		/// The <see cref="IActionStatusAdapter"/> that should be added to the newly created and
		/// added <see cref="IActionStatusBinding"/> hold by this <see cref="IActionSource"/>.
		/// </param>
		/// <returns>The newly created and added <see cref="IActionStatusBinding"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionStatusBindingKey:null => halt; bindingTarget:null => halt; actionStatusAdapter:null => halt")]
		IActionStatusBinding AddNewActionStatusBinding([NotNull] string actionStatusBindingKey, [NotNull] object bindingTarget,
			[NotNull] IActionStatusAdapter actionStatusAdapter);

		/// <summary>
		/// Executes the action associated with this <see cref="IActionSource"/>s.
		/// This is typically done by passing the execute request to the actions <see cref="IAction"/>.
		/// </summary>
		void Execute();

		/// <summary>
		/// Searches for an unique <see cref="IActionStatusBinding"/> that is contained in this
		/// <see cref="IActionSource"/> and satisfies the conditions of the defined by the specified predicate.
		/// </summary>
		/// <param name="match">The <see cref="Predicate{T}"/> delegate that
		/// defines the conditions to search for.
		/// </param>
		/// <returns>The <see cref="IActionStatusBinding"/> instance,
		/// if found; otherwise, <code>null</code>.
		/// </returns>
		[CanBeNull, Pure]
		[ContractAnnotation("match:null => halt;")]
		IActionStatusBinding FindActionStatusBinding( [NotNull] Predicate<IActionStatusBinding> match );

		/// <summary>
		/// Searches for an <see cref="IActionTargetBinding"/> that is contained in this
		/// <see cref="IActionSource"/> and satisfies the conditions of the defined by the specified predicate.
		/// </summary>
		/// <param name="match">The <see cref="Predicate{T}"/> delegate that
		/// defines the conditions to search for.
		/// </param>
		/// <returns>The <see cref="IActionTargetBinding"/> instance,
		/// if found; otherwise, <code>null</code>.
		/// </returns>
		[CanBeNull, Pure]
		[ContractAnnotation("match:null => halt;")]
		IActionTargetBinding FindActionTargetBinding( [NotNull] Predicate<IActionTargetBinding> match );

		/// <summary>
		/// Searches for all <see cref="IActionStatusBinding"/>s that are contained in this
		/// <see cref="IActionSource"/> and satisfy the conditions of the defined by the specified predicate.
		/// </summary>
		/// <param name="match">The <see cref="Predicate{T}"/> delegate that
		/// defines the conditions to search for.
		/// </param>
		/// <returns>A read-only list containing all <see cref="IActionStatusBinding"/> instances
		/// found that satisfied the conditions of the predicate.
		/// </returns>
		[NotNull, Pure]
		[ContractAnnotation("match:null => halt;")]
		ReadOnlyCollection<IActionStatusBinding> FindAllActionStatusBindings( [NotNull] Predicate<IActionStatusBinding> match );

		/// <summary>
		/// Searches for all <see cref="IActionTargetBinding"/>s that are contained in this
		/// <see cref="IActionSource"/> and satisfy the conditions of the defined by the specified predicate.
		/// </summary>
		/// <param name="match">The <see cref="Predicate{T}"/> delegate that
		/// defines the conditions to search for.
		/// </param>
		/// <returns>A read-only list containing all <see cref="IActionTargetBinding"/> instances
		/// found that satisfied the conditions of the predicate.
		/// </returns>
		[NotNull, Pure]
		[ContractAnnotation("match:null => halt;")]
		ReadOnlyCollection<IActionTargetBinding> FindAllActionTargetBindings( [NotNull] Predicate<IActionTargetBinding> match );

		/// <summary>
		/// Gets the <see cref="IActionTargetBinding"/> instance identified via the given
		/// <paramref name="actionTargetBindingKey"/>.
		/// </summary>
		/// <param name="actionTargetBindingKey">
		/// The unique <see cref="string"/> key pf the <see cref="IActionTargetBinding"/> that should be returned.
		/// </param>
		[CanBeNull, Pure]
		[ContractAnnotation("actionTargetBindingKey:null => halt;")]
		IActionTargetBinding GetActionTargetBinding( [NotNull] string actionTargetBindingKey );

		/// <summary>
		/// Gets the <see cref="IActionStatusBinding"/> instance identified via the given
		/// <paramref name="actionStatusBindingKey"/>.
		/// </summary>
		/// <param name="actionStatusBindingKey">
		/// The unique <see cref="string"/> key of the <see cref="IActionStatusBinding"/> that should be returned.
		/// </param>
		[CanBeNull, Pure]
		[ContractAnnotation("actionStatusBindingKey:null => halt;")]
		IActionStatusBinding GetActionStatusBinding( [NotNull] string actionStatusBindingKey );

		/// <summary>
		/// Queries the status.
		/// Updates all contained <see cref="IActionStatusBinding"/> instances if the
		/// owning <see cref="IActionSourceHost"/> is active.
		/// This method is typically called by the owners <see cref="IActionManager"/> in the
		/// context of command queries.
		/// </summary>
		void QueryStatus();

		/// <summary>
		/// Removes the given <see cref="IActionTargetBinding"/> from this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionTargetBindingToRemove">The <see cref="IActionTargetBinding"/> instance that should be
		/// removed.</param>
		[ContractAnnotation("actionTargetBindingToRemove:null => halt;")]
		void RemoveActionTargetBinding([NotNull] IActionTargetBinding actionTargetBindingToRemove);

		/// <summary>
		/// Removes the given <see cref="IActionTargetBinding"/> from this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionTargetBindingKey">
		/// The unique <see cref="string"/> key of the <see cref="IActionTargetBinding"/> instance that
		/// should be removed.
		/// </param>
		[ContractAnnotation("actionTargetBindingKey:null => halt;")]
		void RemoveActionTargetBinding([NotNull] string actionTargetBindingKey);

		/// <summary>
		/// Removes the given <see cref="IActionStatusBinding"/> from this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionStatusBindingToRemove">
		/// The <see cref="IActionStatusBinding"/> instance that should be removed.
		/// </param>
		[ContractAnnotation("actionStatusBindingToRemove:null => halt;")]
		void RemoveActionStatusBinding([NotNull] IActionStatusBinding actionStatusBindingToRemove);

		/// <summary>
		/// Removes the given <see cref="IActionStatusBinding"/> from this <see cref="IActionSource"/>.
		/// </summary>
		/// <param name="actionStatusBindingKey">
		/// The unique <see cref="string"/> key of the <see cref="IActionStatusBinding"/> instance that
		/// should be removed.
		/// </param>
		[ContractAnnotation("actionStatusBindingKey:null => halt;")]
		void RemoveActionStatusBinding([NotNull] string actionStatusBindingKey);

		/// <summary>
		/// Removes all <see cref="IActionTargetBinding"/>s from this <see cref="IActionSource"/>.
		/// </summary>
		void RemoveAllActionBindings();

		/// <summary>
		/// Clears all <see cref="IActionStatusBinding"/>s from this <see cref="IActionSource"/>.
		/// </summary>
		void RemoveAllActionStatusBindings();
		#endregion Interface IActionSource

		#region Events
		/// <summary>
		/// Occurs when this action source has been executed.
		/// </summary>
		event EventHandler Executed;
		#endregion Events
	}
}
