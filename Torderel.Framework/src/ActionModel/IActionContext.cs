using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Represents a set of action contexts' actions.
	/// </summary>
	/// <seealso cref="IActionTarget"/>
	/// <seealso cref="IActionStatus"/>
	/// <seealso cref="IActionContextLevel"/>
	/// <seealso cref="IActionManager"/>
	public interface IActionContext : IKeyedObject
	{			
			/// <summary>
		/// Gets the <see cref="IActionContext"/> object in which the action context is defined.
		/// </summary>
		IActionContextLevel ActionContextLevel
		{
			// This is the level that owns the context, and activation takes effect within that
			// level.
			get;
		}

		/// <summary>
		/// Gets a read-only collection with all available <see cref="IActionStatus"/> instances.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<IActionStatus> ActionStatuses
		{
			// This is never null and may be empty.
			get;
		}

		/// <summary>
		/// Gets a read-only collection with all available <see cref="IActionTarget"/> instances.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<IActionTarget> ActionTargets
		{
			// This is never null and may be empty.
			get;
		}

		/// <summary>
		/// Gets whether the action context is active in its <see cref="ActionContextLevel"/>.
		/// </summary>
		bool IsActive
		{
			// Activation is per level; a level may allow only one active context at a time.
			get;
		}

	
		/// <summary>
		/// Makes the actions of the action context active in its <see cref="ActionContextLevel"/>.
		/// </summary>
		/// <seealso cref="Deactivate"/>
		/// <seealso cref="IActionContextLevel.ActivateContext(IActionContext)"/>
		void Activate();

		/// <summary>
		/// Creates an <see cref="IActionStatus"/> instance that bound to this action context and adds it internal list.
		/// </summary>
		/// <param name="actionKey">The action key of the object to create.</param>
		/// <returns>A new <see cref="IActionStatus"/> instance.</returns>
		[ContractAnnotation("actionKey:null => halt")]
		IActionStatus AddNewActionStatus([NotNull]string actionKey);

		/// <summary>
		/// Creates an <see cref="IActionStatus"/> instance that bound to this action context and adds it to internal list.
		/// </summary>
		/// <param name="key">The key of the object to create.</param>
		/// <param name="actionKey">The action key of the object to create.</param>
		/// <returns>A new <see cref="IActionStatus"/> instance.</returns>
		[ContractAnnotation("key:null => halt; actionKey:null => halt")]
		IActionStatus AddNewActionStatus([NotNull]string key, [NotNull]string actionKey);

		/// <summary>
		/// Creates a dynamic <see cref="IActionStatus"/> instance that bound to this action context and adds it to internal list.
		/// </summary>
		/// <param name="actionKey">The command key of the object to create.</param>
		/// <param name="dynamicStatus">The parameters for the status query method.</param>
		/// <returns>A new dynamic <see cref="IActionStatus"/> instance.</returns>
		[ContractAnnotation("actionKey:null => halt")]
		IActionStatus AddNewActionStatus([NotNull]string actionKey, object dynamicStatus);

		/// <summary>
		/// Creates a dynamic <see cref="IActionStatus"/> instance that bound to this action context and adds it to internal list.
		/// </summary>
		/// <param name="key">The key of the action status.</param>
		/// <param name="actionKey">The command key of the object to create.</param>
		/// <param name="dynamicStatus">The parameters for the status query method.</param>
		/// <returns>A new dynamic <see cref="IActionStatus"/> instance.</returns>
		[ContractAnnotation("key:null => halt; actionKey:null => halt")]
		IActionStatus AddNewActionStatus([NotNull]string key, [NotNull]string actionKey, object dynamicStatus);

		/// <summary>
		/// Creates an <see cref="IActionTarget"/> instance that bound to this action context and adds it to internal list.
		/// </summary>
		/// <param name="actionKey">The action key of the object to create.</param>
		/// <returns>A new <see cref="IActionTarget"/> instance.</returns>
		[ContractAnnotation("actionKey:null => halt")]
		IActionTarget AddNewActionTarget([NotNull]string actionKey);

		/// <summary>
		/// Creates an <see cref="IActionTarget"/> instance that bound to this action context and adds it to internal list.
		/// </summary>
		/// <param name="key">The key of the object to create.</param>
		/// <param name="actionKey">The action key of the object to create.</param>
		/// <returns>A new <see cref="IActionTarget"/> instance.</returns>
		[ContractAnnotation("key:null => halt; actionKey:null => halt")]
		IActionTarget AddNewActionTarget([NotNull]string key, [NotNull]string actionKey);

		/// <summary>
		/// Creates an dynamic <see cref="IActionTarget"/> instance that bound to this action context and adds it to internal list.
		/// </summary>
		/// <param name="actionKey">The command key of the object to create.</param>
		/// <param name="dynamicTarget">The dynamic target.</param>
		/// <returns>A new dynamic <see cref="IActionTarget"/> instance.</returns>
		[ContractAnnotation("actionKey:null => halt")]
		IActionTarget AddNewActionTarget([NotNull]string actionKey, object dynamicTarget);

		/// <summary>
		/// Creates an dynamic <see cref="IActionTarget"/> instance that bound to this action context and adds it to internal list.
		/// </summary>
		/// <param name="key">The key of the action target.</param>
		/// <param name="actionKey">The command key of the object to create.</param>
		/// <param name="dynamicTarget">The dynamic target.</param>
		/// <returns>A new dynamic <see cref="IActionTarget"/> instance.</returns>
		[ContractAnnotation("key:null => halt; actionKey:null => halt")]
		IActionTarget AddNewActionTarget([NotNull]string key, [NotNull]string actionKey, object dynamicTarget);

		/// <summary>
		/// Removes all actions of the action context from its <see cref="ActionContextLevel"/>.
		/// </summary>
		/// <seealso cref="Activate"/>
		/// <seealso cref="IActionContextLevel.DeactivateAllContexts"/>
		void Deactivate();

		/// <summary>
		/// Finds the first <see cref="IActionStatus"/> instance, that matches the specified method.
		/// </summary>
		/// <param name="match">The matching method.</param>
		/// <returns>Never null.</returns>
		[Pure, ContractAnnotation("match:null => halt")]
		IActionStatus FindActionStatus([NotNull]Predicate<IActionStatus> match);

		/// <summary>
		/// Finds the first dynamic <see cref="IActionTarget"/> instance, that matches the specified method.
		/// </summary>
		/// <param name="match">The matching method.</param>
		/// <returns>Never null.</returns>
		[Pure, ContractAnnotation("match:null => halt")]
		IActionTarget FindActionTarget([NotNull]Predicate<IActionTarget> match);
		/// <summary>
		/// Finds a read-only collection of the dynamic <see cref="IActionStatus"/> instances, that match the specified method.
		/// </summary>
		/// <param name="match">The matching method.</param>
		/// <returns>Never null.</returns>
		[Pure, ContractAnnotation("match:null => halt")]
		ReadOnlyCollection<IActionStatus> FindAllActionStatuses([NotNull]Predicate<IActionStatus> match);

		/// <summary>
		/// Finds a read-only collection of the dynamic <see cref="IActionTarget"/> instances, that match the specified method.
		/// </summary>
		/// <param name="match">The matching method.</param>
		/// <returns>Never null.</returns>
		[Pure, ContractAnnotation("match:null => halt")]
		ReadOnlyCollection<IActionTarget> FindAllActionTargets([NotNull]Predicate<IActionTarget> match);

		/// <summary>
		/// Finds the last registered <see cref="IActionStatus"/> instance, that belongs to an action with the specified <paramref name="actionKey"/>.
		/// </summary>
		/// <param name="actionKey">The action key of the action to find the responsible action status for.</param>
		/// <returns>the last registered action status element; otherwise, a null reference (Nothing in Visual Basic .NET) is returned.</returns>
		[Pure, CanBeNull]
		IActionStatus FindResponsibleActionStatus(string actionKey);

		/// <summary>
		/// Finds the last registered <see cref="IActionTarget"/> instance, that belongs to an action with <paramref name="actionKey"/>.
		/// </summary>
		/// <param name="actionKey">The action key of the action, where the action target should be associated with.</param>
		/// <returns>the last registered action target element; otherwise, a null reference (Nothing in Visual Basic .NET) is returned.</returns>
		[Pure, CanBeNull]
		IActionTarget FindResponsibleActionTarget(string actionKey);

		/// <summary>
		/// Finds the first <see cref="IActionStatus"/> instance, that belongs to an action with the specified <paramref name="actionKey"/>.
		/// </summary>
		/// <param name="actionKey">The action key of the action, where the action status should be associated with.</param>
		/// <returns>the first action status element; otherwise, a null reference (Nothing in Visual Basic .NET) is returned.</returns>
		[Pure, CanBeNull]
		IActionStatus GetActionStatus(string actionKey);

		/// <summary>
		/// Finds the first <see cref="IActionTarget"/> instance, that belongs to an action with <paramref name="actionKey"/>.
		/// </summary>
		/// <param name="actionKey">The action key of the action, where the action target should be associated with.</param>
		/// <returns>the first action target element; otherwise, a null reference (Nothing in Visual Basic .NET) is returned.</returns>
		[Pure, CanBeNull]
		IActionTarget GetActionTarget(string actionKey);

		/// <summary>
		/// Removes the specified <see cref="IActionStatus"/> from internal list.
		/// </summary>
		/// <param name="actionStatus">the object to remove.</param>
		[ContractAnnotation("actionStatus:null => halt")]
		void RemoveActionStatus([NotNull]IActionStatus actionStatus);

		/// <summary>
		/// Removes the specified <see cref="IActionTarget"/> from internal list.
		/// </summary>
		/// <param name="actionTarget">the object to remove; may be null.</param>
		[ContractAnnotation("actionTarget:null => halt")]
		void RemoveActionTarget([NotNull]IActionTarget actionTarget);

		/// <summary>
		/// Sets the dynamic object as the current <see cref="IActionStatus"/> for an action.
		/// The current <see cref="IActionStatus"/> is the one, which is used as definitive action status.
		/// </summary>
		/// <param name="actionStatus">new active status object</param>
		[ContractAnnotation("actionStatus:null => halt")]
		void SetActiveStatus([NotNull]IActionStatus actionStatus);

		/// <summary>
		/// Sets the dynamic object as the current <see cref="IActionTarget"/> for an action.
		/// The current <see cref="IActionTarget"/> is the one, which is used as definitive action target.
		/// </summary>
		/// <param name="actionTarget">new active target object.</param>
		[ContractAnnotation("actionTarget:null => halt")]
		void SetActiveTarget([NotNull] IActionTarget actionTarget);
	}
}
