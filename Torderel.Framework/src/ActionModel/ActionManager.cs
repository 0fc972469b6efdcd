/*
 * Keeps actions, categories, context levels, parameters and action source hosts in lists and
 * dictionaries guarded by one lock, and hands out copies of them so callers can enumerate while
 * others change them. Routes are set on the actions themselves: the parameterless update methods
 * work over a copy of the action list and ask the context levels outside the lock, while the
 * attribute routes are also kept in two dictionaries so that actions added later, or removed and
 * added again, pick them up. Status queries go from an action to every action source bound to its
 * key in every host. A context level calls OnActiveContextsChanged, which recomputes both kinds of
 * route and then queries all statuses in that order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.UndoRedoModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// The action manager: holds the actions (by category), the action context levels with their
	/// contexts, the action parameters and the action source hosts, and routes every action to
	/// the target and status that currently answer for it.
	/// </summary>
	/// <remarks>
	/// Routes come from two sources. <see cref="UpdateActionTargetRoutes(object)"/> and
	/// <see cref="UpdateActionStatusRoutes(object)"/> bind the methods marked with
	/// <see cref="ActionTargetAttribute"/> / <see cref="ActionStatusAttribute"/> of an object; the
	/// parameterless overloads route each action to the target (status) of the active action
	/// contexts, the later context level winning over the earlier ones, and fall back to the
	/// attribute routes.
	/// </remarks>
	[Service(typeof(IActionManager))]
	public class ActionManager : IActionManager
	{
		/// <summary>
		/// The category of actions added without one.
		/// </summary>
		public const string DefaultActionCategoryKey = "Torderel.Framework.ActionModel.DefaultCategory";

		/// <summary>
		/// Guards every collection below; C# lock is re-entrant on the same thread, so methods
		/// holding it can call GetAction or GetActionCategory, which take it again.
		/// </summary>
		private readonly object lockObject = new object();
		private readonly List<IAction> actions = new List<IAction>();
		private readonly List<IActionCategory> categories = new List<IActionCategory>();
		private readonly List<IActionContextLevel> contextLevels = new List<IActionContextLevel>();
		/// <summary>
		/// One parameter per key; adding with an existing key replaces the stored one.
		/// </summary>
		private readonly Dictionary<string, ActionParameter> parameters = new Dictionary<string, ActionParameter>();
		/// <summary>
		/// Pairs rather than a dictionary, because host keys are unique only within a work item,
		/// and work items are compared by reference.
		/// </summary>
		private readonly List<KeyValuePair<WorkItem, IActionSourceHost>> sourceHosts = new List<KeyValuePair<WorkItem, IActionSourceHost>>();
		/// <summary>
		/// Attribute routes by action key; the fallback of UpdateActionTargetRoutes() and the
		/// target AddNewAction gives a new action. statusRoutes below plays the same role for
		/// statuses.
		/// </summary>
		private readonly Dictionary<string, IActionTarget> targetRoutes = new Dictionary<string, IActionTarget>();
		private readonly Dictionary<string, IActionStatus> statusRoutes = new Dictionary<string, IActionStatus>();
		/// <summary>
		/// Starts as a fresh instance, and the setter rejects null, so the property never returns
		/// null.
		/// </summary>
		private CommandStatusQueryResultDefaults commandStatusQueryResultDefaults = new CommandStatusQueryResultDefaults();

		public ReadOnlyCollection<IActionCategory> ActionCategories
		{
			// Copies taken under the lock; the returned collections never change afterwards.
			get { lock (lockObject) return categories.ToList().AsReadOnly(); }
		}

		public ReadOnlyCollection<IActionContextLevel> ActionContextLevels
		{
			get { lock (lockObject) return contextLevels.ToList().AsReadOnly(); }
		}

		public ReadOnlyCollection<IAction> Actions
		{
			get { lock (lockObject) return actions.ToList().AsReadOnly(); }
		}

		public ReadOnlyCollection<IActionSourceHost> ActionSourceHosts
		{
			get { lock (lockObject) return sourceHosts.Select(pair => pair.Value).ToList().AsReadOnly(); }
		}

		public CommandStatusQueryResultDefaults CommandStatusQueryResultDefaults
		{
			get { return commandStatusQueryResultDefaults; }
			set
			{
				Guard.ArgumentNotNull(value, "value");
				commandStatusQueryResultDefaults = value;
			}
		}

		#region Actions and categories

		public IAction AddNewAction(string actionKey)
		{
			return AddNewAction(actionKey, actionKey, DefaultActionCategoryKey);
		}

		public IAction AddNewAction(string actionKey, string actionName)
		{
			return AddNewAction(actionKey, actionName, DefaultActionCategoryKey);
		}

		/// <summary>
		/// Adds the action to the category (created when missing); throws when the key is taken.
		/// </summary>
		public IAction AddNewAction(string actionKey, string actionName, string actionCategoryKey)
		{
			Guard.ArgumentNotNull(actionKey, "actionKey");
			Guard.ArgumentNotNull(actionName, "actionName");
			Guard.ArgumentNotNull(actionCategoryKey, "actionCategoryKey");
			lock (lockObject)
			{
				if (GetAction(actionKey) != null)
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action '{0}' already exists.", actionKey), "actionKey");
				}
				// A missing category is created with its key as its name; an existing category key
				// is reused.
				IActionCategory category = GetActionCategory(actionCategoryKey) ?? AddNewActionCategory(actionCategoryKey);
				var action = new ActionElement(this, actionKey, actionName, category);
				actions.Add(action);
				category.AddAction(action);
				IActionTarget target;
				// Attribute routes outlive their action: if "Save" was routed and then removed,
				// adding "Save" again gives it the same target and status at once.
				if (targetRoutes.TryGetValue(actionKey, out target))
				{
					action.Target = target;
				}
				IActionStatus status;
				if (statusRoutes.TryGetValue(actionKey, out status))
				{
					action.Status = status;
				}
				return action;
			}
		}

		public IActionCategory AddNewActionCategory(string actionCategoryKey)
		{
			return AddNewActionCategory(actionCategoryKey, actionCategoryKey);
		}

		public IActionCategory AddNewActionCategory(string actionCategoryKey, string actionCategoryName)
		{
			Guard.ArgumentNotNull(actionCategoryKey, "actionCategoryKey");
			Guard.ArgumentNotNull(actionCategoryName, "actionCategoryName");
			lock (lockObject)
			{
				if (GetActionCategory(actionCategoryKey) != null)
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action category '{0}' already exists.", actionCategoryKey), "actionCategoryKey");
				}
				var category = new ActionCategoryElement(this, actionCategoryKey, actionCategoryName);
				categories.Add(category);
				return category;
			}
		}

		public IAction GetAction(string actionKey)
		{
			Guard.ArgumentNotNull(actionKey, "actionKey");
			lock (lockObject)
			{
				// A linear search with ordinal string equality; the first match wins, and the
				// duplicate checks keep keys unique.
				return actions.Find(action => action.Key == actionKey);
			}
		}

		public IActionCategory GetActionCategory(string actionCategoryKey)
		{
			Guard.ArgumentNotNull(actionCategoryKey, "actionCategoryKey");
			lock (lockObject)
			{
				return categories.Find(category => category.Key == actionCategoryKey);
			}
		}

		public void RemoveAction(IAction action)
		{
			Guard.ArgumentNotNull(action, "action");
			lock (lockObject)
			{
				// The route dictionaries are left as they are, which is what lets a re-added
				// action get its routes back.
				actions.Remove(action);
				// An action without a category is only taken out of the list.
				action.ActionCategory?.RemoveAction(action);
			}
		}

		#endregion

		#region Context levels

		public IActionContextLevel AddNewActionContextLevel(string actionContextLevelKey)
		{
			return AddNewActionContextLevel(actionContextLevelKey, actionContextLevelKey, false);
		}

		public IActionContextLevel AddNewActionContextLevel(string actionContextLevelKey, string actionContextLevelName)
		{
			return AddNewActionContextLevel(actionContextLevelKey, actionContextLevelName, false);
		}

		public IActionContextLevel AddNewActionContextLevel(string actionContextLevelKey, bool allowMultipleActive)
		{
			return AddNewActionContextLevel(actionContextLevelKey, actionContextLevelKey, allowMultipleActive);
		}

		/// <summary>
		/// Adds a context level; levels added later are more specific and win the routing.
		/// </summary>
		public IActionContextLevel AddNewActionContextLevel(string actionContextLevelKey, string actionContextLevelName, bool allowMultipleActive)
		{
			Guard.ArgumentNotNull(actionContextLevelKey, "actionContextLevelKey");
			Guard.ArgumentNotNull(actionContextLevelName, "actionContextLevelName");
			lock (lockObject)
			{
				if (GetActionContextLevel(actionContextLevelKey) != null)
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action context level '{0}' already exists.", actionContextLevelKey), "actionContextLevelKey");
				}
				var level = new ActionContextLevelElement(this, actionContextLevelKey, actionContextLevelName, allowMultipleActive);
				// Appended at the end; FindResponsible walks the levels in reverse, so the newest
				// level is asked first.
				contextLevels.Add(level);
				return level;
			}
		}

		public IActionContextLevel GetActionContextLevel(string actionContextLevelKey)
		{
			Guard.ArgumentNotNull(actionContextLevelKey, "actionContextLevelKey");
			lock (lockObject)
			{
				return contextLevels.Find(level => level.Key == actionContextLevelKey);
			}
		}

		public void RemoveActionContextLevel(IActionContextLevel actionContextLevel)
		{
			Guard.ArgumentNotNull(actionContextLevel, "actionContextLevel");
			lock (lockObject)
			{
				// Its contexts are deactivated before the level leaves the list; the routes are
				// recomputed after the lock is released, since the update methods ask the levels
				// and set action properties.
				actionContextLevel.DeactivateAllContexts();
				contextLevels.Remove(actionContextLevel);
			}
			UpdateActionTargetRoutes();
			UpdateActionStatusRoutes();
		}

		#endregion

		#region Parameters

		/// <summary>
		/// Adds the parameter of an action execution; an existing one of the key is replaced.
		/// </summary>
		public ActionParameter AddNewActionParameter(string actionParameterKey, object source, object target, object data)
		{
			Guard.ArgumentNotNull(actionParameterKey, "actionParameterKey");
			var parameter = new ActionParameter(actionParameterKey, source, target, data);
			lock (lockObject)
			{
				// Replaces any parameter stored under the same key.
				parameters[actionParameterKey] = parameter;
			}
			return parameter;
		}

		public ActionParameter GetActionParameter(string actionParameterKey)
		{
			Guard.ArgumentNotNull(actionParameterKey, "actionParameterKey");
			lock (lockObject)
			{
				ActionParameter parameter;
				return parameters.TryGetValue(actionParameterKey, out parameter) ? parameter : null;
			}
		}

		/// <summary>
		/// Removes the parameter if it is still the one stored under its key.
		/// </summary>
		public void RemoveActionParameter(ActionParameter actionParameter)
		{
			Guard.ArgumentNotNull(actionParameter, "actionParameter");
			lock (lockObject)
			{
				ActionParameter stored;
				// The reference check protects a newer parameter: if A and then B were added under
				// "Drop", removing A leaves B stored.
				if (parameters.TryGetValue(actionParameter.Key, out stored) && ReferenceEquals(stored, actionParameter))
				{
					parameters.Remove(actionParameter.Key);
				}
			}
		}

		#endregion

		#region Action source hosts

		public IActionSourceHost AddNewActionSourceHost(string actionSourceHostKey, WorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(actionSourceHostKey, "actionSourceHostKey");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			lock (lockObject)
			{
				// Only hosts of this very work item instance are compared, so the same key may be
				// used once per work item.
				if (GetActionSourceHost(actionSourceHostKey, targetWorkItem) != null)
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action source host '{0}' already exists.", actionSourceHostKey), "actionSourceHostKey");
				}
				var host = new ActionSourceHostElement(this, actionSourceHostKey);
				sourceHosts.Add(new KeyValuePair<WorkItem, IActionSourceHost>(targetWorkItem, host));
				return host;
			}
		}

		/// <summary>
		/// Creates a host for the clone work item with a source for each action of the original
		/// host; the bindings to user interface elements are not copied.
		/// </summary>
		public IActionSourceHost CloneActionSourceHost(string actionSourceHostKey, WorkItem targetWorkItem, string cloneActionSourceHostKey, WorkItem cloneTargetWorkItem)
		{
			Guard.ArgumentNotNull(actionSourceHostKey, "actionSourceHostKey");
			Guard.ArgumentNotNull(cloneActionSourceHostKey, "cloneActionSourceHostKey");
			// Looking up the original also rejects a null original work item; adding the clone
			// rejects a null clone work item and throws when the clone key is already used there.
			IActionSourceHost original = GetActionSourceHost(actionSourceHostKey, targetWorkItem);
			if (original == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action source host '{0}' does not exist.", actionSourceHostKey), "actionSourceHostKey");
			}
			IActionSourceHost clone = AddNewActionSourceHost(cloneActionSourceHostKey, cloneTargetWorkItem);
			foreach (IActionSource source in original.ActionSources)
			{
				// Only the source key and action key are copied.
				clone.AddNewActionSource(source.Key, source.ActionKey);
			}
			return clone;
		}

		public IActionSourceHost GetActionSourceHost(string actionSourceHostKey, WorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(actionSourceHostKey, "actionSourceHostKey");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			lock (lockObject)
			{
				return sourceHosts.Where(pair => ReferenceEquals(pair.Key, targetWorkItem) && pair.Value.Key == actionSourceHostKey)
					.Select(pair => pair.Value).FirstOrDefault();
			}
		}

		public void RemoveActionSourceHost(IActionSourceHost actionSourceHostToRemove, WorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(actionSourceHostToRemove, "actionSourceHostToRemove");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			lock (lockObject)
			{
				// The pair is removed under the lock; the bindings are cleared afterwards, outside
				// it.
				sourceHosts.RemoveAll(pair => ReferenceEquals(pair.Key, targetWorkItem) && ReferenceEquals(pair.Value, actionSourceHostToRemove));
			}
			foreach (IActionSource source in actionSourceHostToRemove.ActionSources)
			{
				source.RemoveAllActionBindings();
			}
		}

		public void RemoveActionSourceHost(string actionSourceHostKey, WorkItem targetWorkItem)
		{
			IActionSourceHost host = GetActionSourceHost(actionSourceHostKey, targetWorkItem);
			if (host != null)
			{
				RemoveActionSourceHost(host, targetWorkItem);
			}
		}

		#endregion

		#region Status queries

		/// <summary>
		/// Queries the status of every action and updates the status bindings of the sources.
		/// </summary>
		public void QueryStatus()
		{
			// Actions is a copy, so actions added or removed while the statuses are queried do not
			// affect this loop.
			foreach (IAction action in Actions)
			{
				QueryStatus(action);
			}
		}

		public void QueryStatus(IAction action)
		{
			Guard.ArgumentNotNull(action, "action");
			// The action is queried before the sources bound to its key, across the hosts of every
			// work item.
			action.QueryStatus();
			foreach (IActionSourceHost host in ActionSourceHosts)
			{
				foreach (IActionSource source in host.ActionSources)
				{
					if (source.ActionKey == action.Key)
					{
						source.QueryStatus();
					}
				}
			}
		}

		public void QueryStatus(IActionContext actionContext)
		{
			Guard.ArgumentNotNull(actionContext, "actionContext");
			foreach (IActionStatus status in actionContext.ActionStatuses)
			{
				// Status entries for unknown action keys are skipped; an action listed twice is
				// queried twice.
				IAction action = GetAction(status.ActionKey);
				if (action != null)
				{
					QueryStatus(action);
				}
			}
		}

		public void QueryStatus(IActionContextLevel actionContextLevel)
		{
			Guard.ArgumentNotNull(actionContextLevel, "actionContextLevel");
			foreach (IActionContext context in actionContextLevel.ActiveActionContexts)
			{
				QueryStatus(context);
			}
		}

		public void QueryStatus(IActionSourceHost actionSourceHost)
		{
			Guard.ArgumentNotNull(actionSourceHost, "actionSourceHost");
			foreach (IActionSource source in actionSourceHost.ActionSources)
			{
				// Unlike QueryStatus(IAction), only this host's sources are queried, and a source
				// whose action key is unknown is still queried.
				GetAction(source.ActionKey)?.QueryStatus();
				source.QueryStatus();
			}
		}

		/// <summary>
		/// Queries the actions whose status methods the object holds.
		/// </summary>
		public void QueryStatus(object dynamicStatus)
		{
			Guard.ArgumentNotNull(dynamicStatus, "dynamicStatus");
			// Only queries; the status routes are not changed, and an action with two status
			// methods is queried once per method.
			foreach (KeyValuePair<MethodInfo, ActionStatusAttribute> method in FindMethods<ActionStatusAttribute>(dynamicStatus))
			{
				IAction action = GetAction(method.Value.ActionKey);
				if (action != null)
				{
					QueryStatus(action);
				}
			}
		}

		#endregion

		#region Routes

		/// <summary>
		/// Forgets all routes: no action has a target or a status any more.
		/// </summary>
		public void ResetRoutes()
		{
			lock (lockObject)
			{
				// Clearing the dictionaries too means that actions added later do not get old
				// attribute routes back.
				targetRoutes.Clear();
				statusRoutes.Clear();
				foreach (IAction action in actions)
				{
					action.Target = null;
					action.Status = null;
				}
			}
		}

		public void UpdateActionTargetRoutes()
		{
			foreach (IAction action in Actions)
			{
				// A target from an active context wins; the attribute route is only the fallback,
				// and when neither exists the action's target is set to null.
				IActionTarget target = FindResponsible(level => level.FindResponsibleTarget(action.Key));
				if (target == null)
				{
					lock (lockObject)
					{
						// TryGetValue sets target to null when the key has no route.
						targetRoutes.TryGetValue(action.Key, out target);
					}
				}
				action.Target = target;
			}
		}

		/// <summary>
		/// Routes the actions of the object's <see cref="ActionTargetAttribute"/> methods to it;
		/// actions not known yet are added.
		/// </summary>
		public void UpdateActionTargetRoutes(object dynamicTarget)
		{
			Guard.ArgumentNotNull(dynamicTarget, "dynamicTarget");
			foreach (KeyValuePair<MethodInfo, ActionTargetAttribute> method in FindMethods<ActionTargetAttribute>(dynamicTarget))
			{
				ActionTargetAttribute attribute = method.Value;
				// One target element per attributed method; when two methods carry the same action
				// key, the one handled later replaces the stored route.
				var target = new ActionTargetElement(this, attribute.ActionKey, attribute.ActionKey, null, dynamicTarget);
				// The command takes the method's name and a delegate type picked by its
				// parameters.
				ICommand command = target.AddNewCommand(method.Key.Name, dynamicTarget, method.Key.Name, CommandDelegateType(method.Key));
				command.CanExecuteAsync = attribute.ExecuteAsync;
				if (!string.IsNullOrEmpty(attribute.UndoMethodName))
				{
					// The undo method is looked up by name on the same object, public or not; when
					// none is found the command simply has no undo executer.
					MethodInfo undo = dynamicTarget.GetType().GetMethod(attribute.UndoMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (undo != null)
					{
						command.UndoExecuter = Delegate.CreateDelegate(CommandDelegateType(undo), dynamicTarget, undo);
					}
				}
				// A missing action is created with its key as its name, in the attribute's
				// category or the default one.
				IAction action = GetAction(attribute.ActionKey)
					?? AddNewAction(attribute.ActionKey, attribute.ActionKey, attribute.ActionCategory ?? DefaultActionCategoryKey);
				lock (lockObject)
				{
					targetRoutes[attribute.ActionKey] = target;
				}
				// Set directly on the action; the next parameterless update can still replace it
				// with a context's target.
				action.Target = target;
			}
		}

		public void UpdateActionStatusRoutes()
		{
			foreach (IAction action in Actions)
			{
				IActionStatus status = FindResponsible(level => level.FindResponsibleStatus(action.Key));
				if (status == null)
				{
					lock (lockObject)
					{
						statusRoutes.TryGetValue(action.Key, out status);
					}
				}
				action.Status = status;
			}
		}

		/// <summary>
		/// Routes the status queries of the object's <see cref="ActionStatusAttribute"/> methods
		/// to it; actions not known yet are added.
		/// </summary>
		public void UpdateActionStatusRoutes(object dynamicStatus)
		{
			Guard.ArgumentNotNull(dynamicStatus, "dynamicStatus");
			foreach (KeyValuePair<MethodInfo, ActionStatusAttribute> method in FindMethods<ActionStatusAttribute>(dynamicStatus))
			{
				ActionStatusAttribute attribute = method.Value;
				var status = new ActionStatusElement(this, attribute.ActionKey, attribute.ActionKey, null, dynamicStatus);
				status.AddNewCommandStatus(method.Key.Name, dynamicStatus, method.Key.Name, typeof(CommandStatusQueryExecuter));
				IAction action = GetAction(attribute.ActionKey)
					?? AddNewAction(attribute.ActionKey, attribute.ActionKey, attribute.ActionCategory ?? DefaultActionCategoryKey);
				lock (lockObject)
				{
					statusRoutes[attribute.ActionKey] = status;
				}
				action.Status = status;
			}
		}

		/// <summary>
		/// The first answer of the active contexts, asking the most specific level first.
		/// </summary>
		private T FindResponsible<T>(Func<ActionContextLevelElement, T> find) where T : class
		{
			// With levels added as Shell then Document, Document is asked first, and Shell only
			// when Document gives null.
			foreach (IActionContextLevel level in ActionContextLevels.Reverse())
			{
				// The cast holds because AddNewActionContextLevel only ever creates
				// ActionContextLevelElement levels.
				T found = find((ActionContextLevelElement)level);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// A method taking the undoable state is a <see cref="StateExecuter"/>, any other a
		/// <see cref="CommandExecuter"/>.
		/// </summary>
		private static Type CommandDelegateType(MethodInfo method)
		{
			ParameterInfo[] methodParameters = method.GetParameters();
			// void Save(IUndoableState state) gets a StateExecuter; void Save() or a method with
			// other or more parameters gets a CommandExecuter.
			return methodParameters.Length == 1 && methodParameters[0].ParameterType == typeof(IUndoableState)
				? typeof(StateExecuter)
				: typeof(CommandExecuter);
		}

		private static IEnumerable<KeyValuePair<MethodInfo, TAttribute>> FindMethods<TAttribute>(object instance) where TAttribute : Attribute
		{
			// Instance methods of any visibility; a method with several matching attributes yields
			// one pair per attribute.
			foreach (MethodInfo method in instance.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				foreach (TAttribute attribute in method.GetCustomAttributes(typeof(TAttribute), true))
				{
					yield return new KeyValuePair<MethodInfo, TAttribute>(method, attribute);
				}
			}
		}

		#endregion

		/// <summary>
		/// Routes the actions of the object a view publishes as its activated action context to its
		/// <see cref="ActionTargetAttribute"/> / <see cref="ActionStatusAttribute"/> methods.
		/// </summary>
		[Torderel.Framework.EventModel.EventSubscription(EventTopics.ActivateActionContext)]
		public void OnActivateActionContext(object sender, ActionContextEventArgs e)
		{
			// Nothing is routed for a null context or when the publisher asked for no update.
			if (e.ActionContext != null && e.PerformRoutesUpdate)
			{
				UpdateActionTargetRoutes(e.ActionContext);
				UpdateActionStatusRoutes(e.ActionContext);
			}
		}

		/// <summary>
		/// Called by the context levels when the active contexts changed.
		/// </summary>
		internal void OnActiveContextsChanged()
		{
			// Targets and statuses are recomputed before the query, so the queried statuses come
			// from the new routes.
			UpdateActionTargetRoutes();
			UpdateActionStatusRoutes();
			QueryStatus();
		}
	}
}
