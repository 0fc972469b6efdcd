using System.Collections.ObjectModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// <see cref="IActionManager"/> hosts a complete action model composed of actions, action sources, action
	/// source hosts and action targets. An action is compromised of a command status and a command which are both
	/// logically grouped together by an action context, which is derived from the aggregated action context of the
	/// action and an action context level <see cref="IActionContext"/>. A specific action context is assigned
	/// to an action context level with a particular layer, but a particular layer might be used by multiple different
	/// action context levels.
	/// </summary>
	public interface IActionManager
	{
		/// <summary>
		/// Returns an <see cref="ReadOnlyCollection&lt;IActionCategory&gt;"/> of <see cref="IActionCategory"/>s that are contained
		/// in this <see cref="IActionManager"/>.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<IActionCategory> ActionCategories { get; }

		/// <summary>
		/// Returns a <see cref="ReadOnlyCollection&lt;IActionContextLevel&gt;"/> of <see cref="IActionContextLevel"/>
		/// that are contained in this <see cref="IActionManager"/>.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<IActionContextLevel> ActionContextLevels { get; }

		/// <summary>
		/// Returns a <see cref="ReadOnlyCollection&lt;IAction&gt;"/> of <see cref="IAction"/>s that are contained
		/// in this <see cref="IActionManager"/>.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<IAction> Actions { get; }

		/// <summary>
		/// Returns a <see cref="ReadOnlyCollection&lt;IActionSourceHost&gt;"/> of <see cref="IActionSourceHost"/>s that
		/// are contained in this <see cref="IActionManager"/>.
		/// </summary>
		[NotNull]
		ReadOnlyCollection<IActionSourceHost> ActionSourceHosts { get; }

		/// <summary>
		/// Gets or sets the <see cref="CommandStatusQueryResultDefaults"/> of this <see cref="IActionManager"/> typically set
		/// to an appropriate value when initializing a Torderel Framework based application.
		/// </summary>
		[NotNull]
		CommandStatusQueryResultDefaults CommandStatusQueryResultDefaults { get; set; }

		/// <summary>
		/// Creates a new <see cref="IAction"/> and adds it to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionKey">The unique <see cref="string"/> key of the <see cref="IAction"/>.</param>
		/// <returns>The new <see cref="IAction"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionKey:null => halt")]
		IAction AddNewAction([NotNull] string actionKey);

		/// <summary>
		/// Creates a new <see cref="IAction"/> and adds it to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionKey">The unique <see cref="string"/> key of the <see cref="IAction"/>.</param>
		/// <param name="actionName">The logical <see cref="string"/> name of the <see cref="IAction"/>.</param>
		/// <returns>The new <see cref="IAction"/> instance.</returns>
		[NotNull]
		[ContractAnnotation("actionKey:null => halt; actionName:null => halt")]
		IAction AddNewAction([NotNull] string actionKey, [NotNull] string actionName);

		/// <summary>
		/// Creates a new <see cref="IAction"/> and add it to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionKey">The unique <see cref="string"/> key of the <see cref="IAction"/>.</param>
		/// <param name="actionName">The logical <see cref="string"/> name of the <see cref="IAction"/>.</param>
		/// <param name="actionCategoryKey">The unique <see cref="string"/> key of the <see cref="IActionCategory"/> to which the
		/// new <see cref="IAction"/> should be related.</param>
		/// <returns>The newly created <see cref="IAction"/>.</returns>
		[NotNull]
		[ContractAnnotation("actionKey:null => halt; actionName:null => halt; actionCategoryKey:null => halt")]
		IAction AddNewAction([NotNull] string actionKey, [NotNull] string actionName,
			[NotNull] string actionCategoryKey);

		/// <summary>
		/// Adds a new <see cref="IActionCategory"/> to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionCategoryKey">The unique <see cref="string"/> key of the <see cref="IActionCategory"/>.</param>
		/// <returns>The newly created <see cref="IActionCategory"/>.</returns>
		[NotNull]
		[ContractAnnotation("actionCategoryKey:null => halt")]
		IActionCategory AddNewActionCategory([NotNull] string actionCategoryKey);

		/// <summary>
		/// Adds a new <see cref="IActionCategory"/> to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionCategoryKey">The unique <see cref="string"/> key of the <see cref="IActionCategory"/>.</param>
		/// <param name="actionCategoryName">The logical <see cref="string"/> name of the <see cref="IActionCategory"/>.</param>
		/// <returns>The newly created <see cref="IActionCategory"/>.</returns>
		[NotNull]
		[ContractAnnotation("actionCategoryKey:null => halt; actionCategoryName:null => halt")]
		IActionCategory AddNewActionCategory([NotNull] string actionCategoryKey, [NotNull] string actionCategoryName);

		/// <summary>
		/// Adds a new <see cref="IActionContextLevel"/> to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionContextLevelKey">The unique <see cref="string"/> key of the <see cref="IActionContextLevel"/>.</param>
		/// <returns>The newly created <see cref="IActionContextLevel"/>.</returns>
		[NotNull]
		[ContractAnnotation("actionContextLevelKey:null => halt")]
		IActionContextLevel AddNewActionContextLevel([NotNull] string actionContextLevelKey);

		/// <summary>
		/// Adds a new <see cref="IActionContextLevel"/> to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionContextLevelKey">The unique <see cref="string"/> key of the <see cref="IActionContextLevel"/>.</param>
		/// <param name="actionContextLevelName">The logical <see cref="string"/> name of the <see cref="IActionContextLevel"/>.</param>
		/// <returns>The newly created <see cref="IActionContextLevel"/>.</returns>
		[NotNull]
		[ContractAnnotation("actionContextLevelKey:null => halt; actionContextLevelName:null => halt")]
		IActionContextLevel AddNewActionContextLevel([NotNull] string actionContextLevelKey,
			[NotNull] string actionContextLevelName);

		/// <summary>
		/// Adds a new <see cref="IActionContextLevel"/> to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionContextLevelKey">The unique <see cref="string"/> key of the <see cref="IActionContextLevel"/>.</param>
		/// <param name="allowMultipleActive">
		/// <code>true</code>, if of this <see cref="IActionContextLevel"/> multiple <see cref="IActionContext"/>s are
		/// allowed to be active, ot <code>false</code> for exactly one <see cref="IActionContext"/> per
		/// <see cref="IActionContextLevel"/> to be active.
		/// </param>
		/// <returns>The newly created <see cref="IActionContextLevel"/>.</returns>
		[NotNull]
		[ContractAnnotation("actionContextLevelKey:null => halt")]
		IActionContextLevel AddNewActionContextLevel([NotNull] string actionContextLevelKey, bool allowMultipleActive);

		/// <summary>
		/// Adds a new <see cref="IActionContextLevel"/> to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionContextLevelKey">The unique <see cref="string"/> key of the <see cref="IActionContextLevel"/>.</param>
		/// <param name="actionContextLevelName">The logical <see cref="string"/> name of the <see cref="IActionContextLevel"/>.</param>
		/// <param name="allowMultipleActive">
		/// <code>true</code>, if of this <see cref="IActionContextLevel"/> multiple <see cref="IActionContext"/>s are
		/// allowed to be active, ot <code>false</code> for exactly one <see cref="IActionContext"/> per
		/// <see cref="IActionContextLevel"/> to be active.
		/// </param>
		/// <returns>The newly created <see cref="IActionContextLevel"/>.</returns>
		[NotNull]
		[ContractAnnotation("actionContextLevelKey:null => halt; actionContextLevelName:null => halt")]
		IActionContextLevel AddNewActionContextLevel([NotNull] string actionContextLevelKey,
			[NotNull] string actionContextLevelName, bool allowMultipleActive);

		/// <summary>
		/// Adds a new <see cref="ActionParameter"/> to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionParameterKey">
		/// An unique <see cref="string"/> key identifying the <see cref="ActionParameter"/> uniquely in this
		/// <see cref="IActionManager"/>.
		/// </param>
		/// <param name="source">The source <see cref="object"/> of this <see cref="ActionParameter"/>.</param>
		/// <param name="target">The target <see cref="object"/> of this <see cref="ActionParameter"/>.</param>
		/// <param name="data">
		/// Additional <see cref="object"/> data of this <see cref="ActionParameter"/> if needed.
		/// </param>
		[NotNull]
		[ContractAnnotation("actionParameterKey:null => halt")]
		ActionParameter AddNewActionParameter([NotNull] string actionParameterKey, object source,
			object target, object data);

		/// <summary>
		/// Adds (and creates) a new <see cref="IActionSourceHost"/> to this <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionSourceHostKey">
		/// The <see cref="string"/> key of the <see cref="IActionSourceHost"/>.
		/// </param>
		/// <param name="targetWorkItem">
		/// The <see cref="WorkItem"/> that will be the target when accessing the newly added
		/// <see cref="IActionSourceHost"/>.
		/// </param>
		[NotNull]
		[ContractAnnotation("actionSourceHostKey:null => halt; targetWorkItem:null => halt")]
		IActionSourceHost AddNewActionSourceHost([NotNull] string actionSourceHostKey,
			[NotNull] WorkItem targetWorkItem);

		/// <summary>
		/// Creates a new named deep copy of the <see cref="IActionSourceHost"/> with the given
		/// <paramref name="actionSourceHostKey"/>.
		/// </summary>
		/// <param name="actionSourceHostKey">
		/// Tbe unique <see cref="string"/> key of the <see cref="IActionSourceHost"/> that should be cloned.
		/// </param>
		/// <param name="targetWorkItem">
		/// The user target <see cref="WorkItem"/> from which the requested
		/// <see cref="IActionSourceHost"/> should be cloned.
		/// </param>
		/// <param name="cloneActionSourceHostKey">
		/// The unique <see cref="string"/> key of the newly created <see cref="IActionSourceHost"/> clone.
		/// </param>
		/// <param name="cloneTargetWorkItem">
		/// The user target <see cref="WorkItem"/> of the newly created <see cref="IActionSourceHost"/> clone.
		/// </param>
		[NotNull]
		[ContractAnnotation("actionSourceHostKey:null => halt; cloneActionSourceHostKey:null => halt")]
		IActionSourceHost CloneActionSourceHost([NotNull] string actionSourceHostKey,
			WorkItem targetWorkItem, [NotNull] string cloneActionSourceHostKey,
			WorkItem cloneTargetWorkItem);

		/// <summary>
		/// Gets the <see cref="IAction"/> instance identified via the given <paramref name="actionKey"/>.
		/// </summary>
		/// <param name="actionKey">
		/// The unique <see cref="string"/> key of the <see cref="IAction"/> that should be returned.
		/// </param>
		[CanBeNull]
		[Pure, ContractAnnotation("actionKey:null => halt")]
		IAction GetAction([NotNull] string actionKey);

		/// <summary>
		/// Gets the <see cref="IActionCategory"/> instance identified via the given
		/// <paramref name="actionCategoryKey"/>.
		/// </summary>
		/// <param name="actionCategoryKey">
		/// The unique <see cref="string"/> key of the <see cref="IActionCategory"/> that should be returned.
		/// </param>
		[CanBeNull]
		[Pure, ContractAnnotation("actionCategoryKey:null => halt")]
		IActionCategory GetActionCategory([NotNull] string actionCategoryKey);

		/// <summary>
		/// Gets the <see cref="IActionContextLevel"/> instance identified via the given
		/// <paramref name="actionContextLevelKey"/>.
		/// </summary>
		/// <param name="actionContextLevelKey">
		/// The unique <see cref="string"/> key of the <see cref="IActionContextLevel"/> that should be returned.
		/// </param>
		[CanBeNull]
		[Pure, ContractAnnotation("actionContextLevelKey:null => halt")]
		IActionContextLevel GetActionContextLevel([NotNull] string actionContextLevelKey);

		/// <summary>
		/// Gets the <see cref="ActionParameter"/> instance identified via the given <paramref name="actionParameterKey"/>.
		/// </summary>
		/// <param name="actionParameterKey">
		/// The unique <see cref="string"/> key of the <see cref="ActionParameter"/> that should be returned.
		/// </param>
		[CanBeNull]
		[Pure, ContractAnnotation("actionParameterKey:null => halt")]
		ActionParameter GetActionParameter([NotNull] string actionParameterKey);

		/// <summary>
		/// Gets the <see cref="IActionSourceHost"/> instance identified via the given
		/// <paramref name="actionSourceHostKey"/>.
		/// </summary>
		/// <param name="actionSourceHostKey">
		/// The unique <see cref="string"/> key of the <see cref="IActionSourceHost"/> that should be returned.
		/// </param>
		/// <param name="targetWorkItem">
		/// The user target <see cref="WorkItem"/> from which the requested
		/// <see cref="IActionSourceHost"/> should be returned.
		/// </param>
		[CanBeNull]
		[Pure, ContractAnnotation("actionSourceHostKey:null => halt; targetWorkItem:null => halt")]
		IActionSourceHost GetActionSourceHost([NotNull] string actionSourceHostKey, [NotNull] WorkItem targetWorkItem);

		/// <summary>
		/// Queries the command status for all actions over all contexts.
		/// </summary>
		void QueryStatus();

		/// <summary>
		/// Queries the command status for the given <paramref name="action"/> over all its action contexts.
		/// </summary>
		/// <param name="action">The <see cref="IAction"/> to query the status for.</param>
		[ContractAnnotation("action:null => halt")]
		void QueryStatus([NotNull] IAction action);

		/// <summary>
		/// Queries the status of all actions within the given <paramref name="actionContext"/>.
		/// </summary>
		/// <param name="actionContext">The <see cref="IActionContext"/> to query the status for.</param>
		[ContractAnnotation("actionContext:null => halt")]
		void QueryStatus([NotNull] IActionContext actionContext);

		/// <summary>
		/// Queries the status of all actions within the given <paramref name="actionContextLevel"/>.
		/// </summary>
		/// <param name="actionContextLevel">The <see cref="IActionContextLevel"/> to query the status for.</param>
		[ContractAnnotation("actionContextLevel:null => halt")]
		void QueryStatus([NotNull] IActionContextLevel actionContextLevel);

		/// <summary>
		/// Queries the command status for all actions within the given <paramref name="actionSourceHost"/>.
		/// </summary>
		/// <param name="actionSourceHost">
		/// The <see cref="IActionSourceHost"/> to query the command status for.
		/// </param>
		[ContractAnnotation("actionSourceHost:null => halt")]
		void QueryStatus([NotNull] IActionSourceHost actionSourceHost);

		/// <summary>
		/// Queries the command status for only those actions where at least one ICommandStatus exists with
		/// a particular dynamicStatus as target.
		/// </summary>
		/// <param name="dynamicStatus">
		/// The dynamic target.
		/// </param>
		void QueryStatus(object dynamicStatus);

		/// <summary>
		/// Removes an <see cref="IAction"/> from the <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="action">The <see cref="IAction"/> that should be removed.</param>
		[ContractAnnotation("action:null => halt")]
		void RemoveAction([NotNull] IAction action);

		/// <summary>
		/// Removes an <see cref="IActionContextLevel"/> from the <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionContextLevel">The <see cref="IActionContextLevel"/> that should be removed.</param>
		[ContractAnnotation("actionContextLevel:null => halt")]
		void RemoveActionContextLevel([NotNull] IActionContextLevel actionContextLevel);

		/// <summary>
		/// Removes an <see cref="ActionParameter"/> from the <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionParameter">
		/// The <see cref="ActionParameter"/> that should be removed.
		/// </param>
		[ContractAnnotation("actionParameter:null => halt")]
		void RemoveActionParameter([NotNull] ActionParameter actionParameter);

		/// <summary>
		/// Removes the given <see cref="IActionSourceHost"/> from the <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionSourceHostToRemove">The <see cref="IActionSourceHost"/> instance that should be
		/// removed.</param>
		/// <param name="targetWorkItem">
		/// The user target <see cref="WorkItem"/> from which the given
		/// <see cref="IActionSourceHost"/> should be removed.
		/// </param>
		[ContractAnnotation("actionSourceHostToRemove:null => halt; targetWorkItem:null => halt")]
		void RemoveActionSourceHost([NotNull] IActionSourceHost actionSourceHostToRemove,
		 	[NotNull] WorkItem targetWorkItem);

		/// <summary>
		/// Removes the given <see cref="IActionSourceHost"/> from the <see cref="IActionManager"/>.
		/// </summary>
		/// <param name="actionSourceHostKey">
		/// The unique <see cref="string"/> key of the <see cref="IActionSourceHost"/> instance that should be
		/// removed.
		/// </param>
		/// <param name="targetWorkItem">
		/// The user target <see cref="WorkItem"/> from which the
		/// <see cref="IActionSourceHost"/> should be removed.
		/// </param>
		[ContractAnnotation("actionSourceHostKey:null => halt; targetWorkItem:null => halt")]
		void RemoveActionSourceHost([NotNull] string actionSourceHostKey, [NotNull] WorkItem targetWorkItem);

		/// <summary>
		/// Resets the action routes for all known action contexts belonging to this <see cref="IActionManager"/>.
		/// </summary>
		void ResetRoutes();

		/// <summary>
		/// Updates all action status routes for all known action contexts by updating all action status bindings.
		/// </summary>
		void UpdateActionStatusRoutes();

		/// <summary>
		/// Updated all action status routes for all known action contexts by updating all action status bindings
		/// that are associated with the given objects <paramref name="dynamicStatus"/>.
		/// </summary>
		/// <param name="dynamicStatus">
		/// The dynamic status target.
		/// </param>
		void UpdateActionStatusRoutes(object dynamicStatus);

		/// <summary>
		/// Updates all action target routes for all known action contexts by updating all action target bindings.
		/// </summary>
		void UpdateActionTargetRoutes();

		/// <summary>
		/// Updated all action target routes for all known action contexts by updating all action target bindings
		/// that are associated with the given objects <paramref name="dynamicTarget"/>.
		/// </summary>
		/// <param name="dynamicTarget">
		/// The dynamic target.
		/// </param>
		void UpdateActionTargetRoutes(object dynamicTarget);
	}
}
