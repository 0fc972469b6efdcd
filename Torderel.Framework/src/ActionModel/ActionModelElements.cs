/*
 * Implements the runtime objects of the action model and the path by which an action reaches code.
 * A context level keeps its contexts and an ordered list of the active ones. When the manager asks
 * for the target or status of an action key, the level walks the active contexts newest first, and
 * each context answers with its chosen or last-added element for that key. A routed target runs
 * its commands in order, counts the executions in progress and then has the manager query the
 * action's status, which fills one result through every command status. Each collection is guarded
 * by a lock on the list itself, and the manager is notified of changes only after that lock is
 * released.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.UndoRedoModel;

// The elements the ActionManager hands out: actions, categories, context levels, contexts,
// targets with their commands and statuses with their command statuses.
namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// An action: executing it executes the target it is routed to.
	/// </summary>
	internal sealed class ActionElement : IAction
	{
		private readonly ActionManager manager;

		public ActionElement(ActionManager manager, string key, string name, IActionCategory category)
		{
			this.manager = manager;
			Key = key;
			Name = name;
			ActionCategory = category;
		}

		public event EventHandler AsyncExecutionFinished;

		public string Key { get; private set; }

		public IActionCategory ActionCategory { get; private set; }

		public string Name { get; private set; }

		public IActionStatus Status { get; set; }

		public IActionTarget Target { get; set; }

		/// <summary>
		/// Executes the routed target; without one nothing happens.
		/// </summary>
		public void Execute()
		{
			Target?.Execute();
		}

		public void ExecuteAsync()
		{
			// Target is read once into a local, so the handler below is attached to and detached
			// from the same target even if the route changes while the target runs.
			IActionTarget target = Target;
			if (target == null)
			{
				return;
			}
			// The handler is declared before it is assigned so the lambda can refer to itself when
			// it unsubscribes; each call therefore raises AsyncExecutionFinished once and leaves
			// no handler behind on the target.
			EventHandler finished = null;
			finished = (sender, e) =>
			{
				target.AsyncExecutionFinished -= finished;
				AsyncExecutionFinished?.Invoke(this, EventArgs.Empty);
			};
			// Subscribing before starting keeps the finish event from being missed, because
			// ActionTargetElement raises it from a pool thread that may complete before
			// ExecuteAsync returns.
			target.AsyncExecutionFinished += finished;
			target.ExecuteAsync();
		}

		public void QueryStatus()
		{
			Status?.Query();
		}

		public override string ToString()
		{
			return Key;
		}
	}

	internal sealed class ActionCategoryElement : IActionCategory
	{
		private readonly List<IAction> actions = new List<IAction>();

		public ActionCategoryElement(IActionManager manager, string key, string name)
		{
			ActionManager = manager;
			Key = key;
			Name = name;
		}

		public string Key { get; private set; }

		public IActionManager ActionManager { get; private set; }

		/// <summary>
		/// Each read returns a copy taken under the lock, so callers can enumerate it while other
		/// threads add or remove actions.
		/// </summary>
		public ReadOnlyCollection<IAction> Actions
		{
			get { lock (actions) return actions.ToList().AsReadOnly(); }
		}

		public string Name { get; private set; }

		public void AddAction(IAction action)
		{
			Guard.ArgumentNotNull(action, "action");
			lock (actions)
			{
				// Adding the same action twice keeps a single entry, in the place where it was
				// first added.
				if (!actions.Contains(action))
				{
					actions.Add(action);
				}
			}
		}

		public void RemoveAction(IAction action)
		{
			lock (actions)
			{
				actions.Remove(action);
			}
		}
	}

	/// <summary>
	/// A level of action contexts (e.g. application, view); without multiple active contexts,
	/// activating one deactivates the others.
	/// </summary>
	internal sealed class ActionContextLevelElement : IActionContextLevel
	{
		private readonly ActionManager manager;
		/// <summary>
		/// contexts holds every context of the level and active holds the active ones, oldest
		/// activation first; both lists are guarded by the lock on contexts.
		/// </summary>
		private readonly List<ActionContextElement> contexts = new List<ActionContextElement>();
		private readonly List<IActionContext> active = new List<IActionContext>();

		public ActionContextLevelElement(ActionManager manager, string key, string name, bool allowMultipleActive)
		{
			this.manager = manager;
			Key = key;
			Name = name;
			AllowMultipleActive = allowMultipleActive;
		}

		public string Key { get; private set; }

		public ReadOnlyCollection<IActionContext> ActionContexts
		{
			get { lock (contexts) return contexts.Cast<IActionContext>().ToList().AsReadOnly(); }
		}

		public IActionManager ActionManager
		{
			get { return manager; }
		}

		/// <summary>
		/// The active contexts, the last activated first.
		/// </summary>
		public ReadOnlyCollection<IActionContext> ActiveActionContexts
		{
			// The list is reversed for callers. With multiple contexts allowed, activating A, then
			// B, then A again leaves active as [B, A], and this property returns [A, B].
			get { lock (contexts) return active.AsEnumerable().Reverse().ToList().AsReadOnly(); }
		}

		public bool AllowMultipleActive { get; private set; }

		public string Name { get; private set; }

		public void ActivateContext(IActionContext actionContext)
		{
			Guard.ArgumentNotNull(actionContext, "actionContext");
			lock (contexts)
			{
				if (!contexts.Contains(actionContext))
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action context '{0}' does not belong to the level '{1}'.", actionContext.Key, Key), "actionContext");
				}
				// With only one active context allowed, activating B while A is active leaves only
				// [B].
				if (!AllowMultipleActive)
				{
					active.Clear();
				}
				// Remove followed by Add moves an already active context to the end, so
				// reactivating it makes it the newest without adding a second entry.
				active.Remove(actionContext);
				active.Add(actionContext);
			}
			// The manager is told after the lock is released, and it is told even when the context
			// was already the only active one.
			manager.OnActiveContextsChanged();
		}

		public void ActivateContext(string actionContextKey)
		{
			// An unknown key throws ArgumentException here, whereas RemoveActionContext(string)
			// ignores it.
			IActionContext context = GetActionContext(actionContextKey);
			if (context == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action context '{0}' does not exist.", actionContextKey), "actionContextKey");
			}
			ActivateContext(context);
		}

		internal void DeactivateContext(IActionContext actionContext)
		{
			bool removed;
			lock (contexts)
			{
				removed = active.Remove(actionContext);
			}
			// Only an actual change is reported, so deactivating an inactive context raises no
			// notification.
			if (removed)
			{
				manager.OnActiveContextsChanged();
			}
		}

		internal bool IsActive(IActionContext actionContext)
		{
			lock (contexts)
			{
				return active.Contains(actionContext);
			}
		}

		public IActionContext AddNewActionContext()
		{
			// A context added without a key gets a fresh GUID string as its key.
			return AddNewActionContext(Guid.NewGuid().ToString(), null);
		}

		public IActionContext AddNewActionContext(string actionContextKey)
		{
			return AddNewActionContext(actionContextKey, null);
		}

		public IActionContext AddNewActionContext(object target)
		{
			return AddNewActionContext(Guid.NewGuid().ToString(), target);
		}

		public IActionContext AddNewActionContext(string actionContextKey, object target)
		{
			Guard.ArgumentNotNull(actionContextKey, "actionContextKey");
			lock (contexts)
			{
				// Keys are unique within a level under ordinal string equality; a duplicate key
				// throws and nothing is added.
				if (contexts.Exists(context => context.Key == actionContextKey))
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action context '{0}' already exists.", actionContextKey), "actionContextKey");
				}
				var added = new ActionContextElement(manager, this, actionContextKey, target);
				contexts.Add(added);
				return added;
			}
		}

		public void DeactivateAllContexts()
		{
			lock (contexts)
			{
				active.Clear();
			}
			// The manager is notified even when no context was active.
			manager.OnActiveContextsChanged();
		}

		public IActionContext FindActionContext(Predicate<IActionContext> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (contexts) return contexts.Find(context => match(context));
		}

		public IActionContext[] FindAllActionContexts(Predicate<IActionContext> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (contexts) return contexts.FindAll(context => match(context)).ToArray<IActionContext>();
		}

		public IActionContext GetActionContext(string key)
		{
			lock (contexts) return contexts.Find(context => context.Key == key);
		}

		public IActionContext GetActionContext(object target)
		{
			// A null target never matches, not even a context that was created without one.
			// Otherwise the first context holding the very same object, compared by reference
			// rather than by Equals, is returned.
			lock (contexts) return contexts.Find(context => target != null && ReferenceEquals(context.Target, target));
		}

		public void RemoveActionContext(IActionContext actionContext)
		{
			Guard.ArgumentNotNull(actionContext, "actionContext");
			bool wasActive;
			lock (contexts)
			{
				// Removing a context also drops it from the active list, so a removed context is
				// no longer consulted by FindResponsibleTarget or FindResponsibleStatus.
				wasActive = active.Remove(actionContext);
				contexts.Remove(actionContext as ActionContextElement);
			}
			// The manager is notified only when the context was active, because only then could
			// routing have changed.
			if (wasActive)
			{
				manager.OnActiveContextsChanged();
			}
		}

		public void RemoveActionContext(IActionContext actionContext, object target)
		{
			// The context is removed only when it was created for that same object. A null target
			// matches a context created without one, since ReferenceEquals(null, null) is true.
			if (actionContext != null && ReferenceEquals(((ActionContextElement)actionContext).Target, target))
			{
				RemoveActionContext(actionContext);
			}
		}

		public void RemoveActionContext(string actionContextKey)
		{
			IActionContext context = GetActionContext(actionContextKey);
			if (context != null)
			{
				RemoveActionContext(context);
			}
		}

		public void RemoveActionContext(string actionContextKey, object target)
		{
			// An unknown key yields a null context, which the overload above ignores.
			RemoveActionContext(GetActionContext(actionContextKey), target);
		}

		internal IActionTarget FindResponsibleTarget(string actionKey)
		{
			// Active contexts are asked newest first, and the first one that has a target for the
			// key wins. With active [App, View], where View is newest, and a Save target in both,
			// View's target is returned; if only App has one, App's is used.
			foreach (IActionContext context in ActiveActionContexts)
			{
				IActionTarget target = context.FindResponsibleActionTarget(actionKey);
				if (target != null)
				{
					return target;
				}
			}
			return null;
		}

		internal IActionStatus FindResponsibleStatus(string actionKey)
		{
			// The search is the same as in FindResponsibleTarget, applied to statuses.
			foreach (IActionContext context in ActiveActionContexts)
			{
				IActionStatus status = context.FindResponsibleActionStatus(actionKey);
				if (status != null)
				{
					return status;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// An action context: the targets and statuses that answer for actions while it is active.
	/// </summary>
	internal sealed class ActionContextElement : IActionContext
	{
		private readonly ActionManager manager;
		private readonly ActionContextLevelElement level;
		private readonly List<IActionTarget> targets = new List<IActionTarget>();
		private readonly List<IActionStatus> statuses = new List<IActionStatus>();
		/// <summary>
		/// These are the elements picked with SetActiveTarget and SetActiveStatus. Membership is
		/// not checked when they are set, only when they are looked up.
		/// </summary>
		private IActionTarget activeTarget;
		private IActionStatus activeStatus;

		public ActionContextElement(ActionManager manager, ActionContextLevelElement level, string key, object target)
		{
			this.manager = manager;
			this.level = level;
			Key = key;
			Target = target;
		}

		public string Key { get; private set; }

		/// <summary>The object the context was created for, if any.</summary>
		public object Target { get; private set; }

		public IActionContextLevel ActionContextLevel
		{
			get { return level; }
		}

		public ReadOnlyCollection<IActionStatus> ActionStatuses
		{
			get { lock (statuses) return statuses.ToList().AsReadOnly(); }
		}

		public ReadOnlyCollection<IActionTarget> ActionTargets
		{
			get { lock (targets) return targets.ToList().AsReadOnly(); }
		}

		public bool IsActive
		{
			// Activity is recorded by the level rather than here, so this value always agrees with
			// the level's active list.
			get { return level.IsActive(this); }
		}

		public void Activate()
		{
			level.ActivateContext(this);
		}

		public void Deactivate()
		{
			level.DeactivateContext(this);
		}

		public IActionStatus AddNewActionStatus(string actionKey)
		{
			return AddNewActionStatus(Guid.NewGuid().ToString(), actionKey, null);
		}

		public IActionStatus AddNewActionStatus(string key, string actionKey)
		{
			return AddNewActionStatus(key, actionKey, null);
		}

		public IActionStatus AddNewActionStatus(string actionKey, object dynamicStatus)
		{
			return AddNewActionStatus(Guid.NewGuid().ToString(), actionKey, dynamicStatus);
		}

		public IActionStatus AddNewActionStatus(string key, string actionKey, object dynamicStatus)
		{
			Guard.ArgumentNotNull(key, "key");
			Guard.ArgumentNotNull(actionKey, "actionKey");
			// Several statuses, like several targets, may share one action key; which of them
			// answers is decided at lookup.
			var status = new ActionStatusElement(manager, key, actionKey, this, dynamicStatus);
			lock (statuses)
			{
				statuses.Add(status);
			}
			return status;
		}

		public IActionTarget AddNewActionTarget(string actionKey)
		{
			return AddNewActionTarget(Guid.NewGuid().ToString(), actionKey, null);
		}

		public IActionTarget AddNewActionTarget(string key, string actionKey)
		{
			return AddNewActionTarget(key, actionKey, null);
		}

		public IActionTarget AddNewActionTarget(string actionKey, object dynamicTarget)
		{
			return AddNewActionTarget(Guid.NewGuid().ToString(), actionKey, dynamicTarget);
		}

		public IActionTarget AddNewActionTarget(string key, string actionKey, object dynamicTarget)
		{
			Guard.ArgumentNotNull(key, "key");
			Guard.ArgumentNotNull(actionKey, "actionKey");
			var target = new ActionTargetElement(manager, key, actionKey, this, dynamicTarget);
			lock (targets)
			{
				targets.Add(target);
			}
			return target;
		}

		public IActionStatus FindActionStatus(Predicate<IActionStatus> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (statuses) return statuses.Find(match);
		}

		public IActionTarget FindActionTarget(Predicate<IActionTarget> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (targets) return targets.Find(match);
		}

		public ReadOnlyCollection<IActionStatus> FindAllActionStatuses(Predicate<IActionStatus> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (statuses) return statuses.FindAll(match).AsReadOnly();
		}

		public ReadOnlyCollection<IActionTarget> FindAllActionTargets(Predicate<IActionTarget> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (targets) return targets.FindAll(match).AsReadOnly();
		}

		/// <summary>
		/// The target set active for the action, else the last one added for it.
		/// </summary>
		public IActionTarget FindResponsibleActionTarget(string actionKey)
		{
			lock (targets)
			{
				// The chosen target wins only if it is for this action and still in the list. For
				// example, with T1 and T2 added for Save, T2 answers; after SetActiveTarget(T1),
				// T1 answers; once T1 is removed, T2 answers again.
				if (activeTarget != null && activeTarget.ActionKey == actionKey && targets.Contains(activeTarget))
				{
					return activeTarget;
				}
				return targets.LastOrDefault(target => target.ActionKey == actionKey);
			}
		}

		public IActionStatus FindResponsibleActionStatus(string actionKey)
		{
			lock (statuses)
			{
				// The rule is the same as for targets: the chosen status if it still applies,
				// otherwise the last one added for the key.
				if (activeStatus != null && activeStatus.ActionKey == actionKey && statuses.Contains(activeStatus))
				{
					return activeStatus;
				}
				return statuses.LastOrDefault(status => status.ActionKey == actionKey);
			}
		}

		public IActionStatus GetActionStatus(string actionKey)
		{
			// Unlike FindResponsibleActionStatus, this returns the first status added for the key
			// and ignores the chosen one.
			lock (statuses) return statuses.Find(status => status.ActionKey == actionKey);
		}

		public IActionTarget GetActionTarget(string actionKey)
		{
			lock (targets) return targets.Find(target => target.ActionKey == actionKey);
		}

		public void RemoveActionStatus(IActionStatus actionStatus)
		{
			Guard.ArgumentNotNull(actionStatus, "actionStatus");
			lock (statuses)
			{
				statuses.Remove(actionStatus);
			}
			// Routes are recomputed only while this context is active, because inactive contexts
			// are not asked during routing.
			if (IsActive)
			{
				manager.UpdateActionStatusRoutes();
			}
		}

		public void RemoveActionTarget(IActionTarget actionTarget)
		{
			Guard.ArgumentNotNull(actionTarget, "actionTarget");
			lock (targets)
			{
				targets.Remove(actionTarget);
			}
			if (IsActive)
			{
				manager.UpdateActionTargetRoutes();
			}
		}

		public void SetActiveStatus(IActionStatus actionStatus)
		{
			Guard.ArgumentNotNull(actionStatus, "actionStatus");
			// The choice is stored even for a status of another context or another action key;
			// FindResponsibleActionStatus then simply passes over it.
			activeStatus = actionStatus;
			if (IsActive)
			{
				manager.UpdateActionStatusRoutes();
			}
		}

		public void SetActiveTarget(IActionTarget actionTarget)
		{
			Guard.ArgumentNotNull(actionTarget, "actionTarget");
			activeTarget = actionTarget;
			if (IsActive)
			{
				manager.UpdateActionTargetRoutes();
			}
		}
	}

	/// <summary>
	/// What executes an action: its commands, run in the order they were added.
	/// </summary>
	internal sealed class ActionTargetElement : IActionTarget
	{
		private readonly ActionManager manager;
		private readonly List<ICommand> commands = new List<ICommand>();
		/// <summary>
		/// The count of executions in progress. It is changed with Interlocked so that overlapping
		/// runs, synchronous or on pool threads, each add and remove exactly one.
		/// </summary>
		private int running;

		public ActionTargetElement(ActionManager manager, string key, string actionKey, IActionContext context, object boundTarget)
		{
			this.manager = manager;
			Key = key;
			ActionKey = actionKey;
			ActionContext = context;
			BoundTarget = boundTarget;
		}

		public event EventHandler AsyncExecutionFinished;

		public string Key { get; private set; }

		public IActionContext ActionContext { get; private set; }

		public string ActionKey { get; private set; }

		public object BoundTarget { get; private set; }

		public ReadOnlyCollection<ICommand> Commands
		{
			get { lock (commands) return commands.ToList().AsReadOnly(); }
		}

		/// <summary>True while an execution of this target runs.</summary>
		internal bool IsRunning
		{
			get { return running > 0; }
		}

		#region IUndoable

		public IUndoableState UndoableState { get; set; }

		public string Text { get; set; }

		public bool CanUndo
		{
			// Both answers are taken from a snapshot of the commands, so a single command that can
			// undo makes the whole target undoable.
			get { return Commands.Any(command => command.CanUndo); }
		}

		public bool CanRedo
		{
			get { return Commands.Any(command => command.CanRedo); }
		}

		/// <summary>Undoes the commands in reverse order.</summary>
		public void Undo()
		{
			// Reverse order undoes the last effect first: commands A then B are undone as B then
			// A. Commands that cannot undo are skipped.
			foreach (ICommand command in Commands.Reverse())
			{
				if (command.CanUndo)
				{
					command.Undo();
				}
			}
		}

		public void Redo()
		{
			// Redo replays the commands in their original order and skips those that were not
			// undone.
			foreach (ICommand command in Commands)
			{
				if (command.CanRedo)
				{
					command.Redo();
				}
			}
		}

		#endregion

		public ICommand AddNewCommand(CommandExecuter executer)
		{
			return AddNewCommand(Guid.NewGuid().ToString(), executer);
		}

		public ICommand AddNewCommand(object target, string methodName, Type delegateType)
		{
			return AddNewCommand(Guid.NewGuid().ToString(), target, methodName, delegateType);
		}

		public ICommand AddNewCommand(string commandKey, CommandExecuter executer)
		{
			Guard.ArgumentNotNull(executer, "executer");
			return Add(new CommandElement(commandKey, this, executer));
		}

		/// <summary>
		/// Adds a command calling the method (public or not) of the object through a delegate of
		/// the given type (<see cref="CommandExecuter"/> or <see cref="StateExecuter"/>).
		/// </summary>
		public ICommand AddNewCommand(string commandKey, object dynamicTarget, string methodName, Type delegateType)
		{
			Guard.ArgumentNotNull(dynamicTarget, "dynamicTarget");
			Guard.ArgumentNotNull(methodName, "methodName");
			Guard.ArgumentNotNull(delegateType, "delegateType");
			// With throwOnBindFailure set to true, CreateDelegate throws when the method does not
			// fit the delegate type. The type must be CommandExecuter or StateExecuter, because
			// CommandElement casts the delegate to one of those when it runs.
			Delegate executer = Delegate.CreateDelegate(delegateType, dynamicTarget, methodName, false, true);
			return Add(new CommandElement(commandKey, this, executer));
		}

		public ICommand AddNewCommand(StateExecuter executer)
		{
			return AddNewCommand(Guid.NewGuid().ToString(), executer);
		}

		public ICommand AddNewCommand(string commandKey, StateExecuter executer)
		{
			Guard.ArgumentNotNull(executer, "executer");
			return Add(new CommandElement(commandKey, this, executer));
		}

		private ICommand Add(ICommand command)
		{
			// Command keys are unique per target; a duplicate throws ArgumentException and the
			// command is not added.
			Guard.ArgumentNotNull(command.Key, "commandKey");
			lock (commands)
			{
				if (commands.Exists(existing => existing.Key == command.Key))
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The command '{0}' already exists.", command.Key), "commandKey");
				}
				commands.Add(command);
			}
			return command;
		}

		/// <summary>
		/// Runs the commands in order; the action's status is queried again afterwards.
		/// </summary>
		public void Execute()
		{
			// The counter is raised for the whole run and lowered in finally, so a throwing
			// command cannot leave IsRunning true. The commands after a throwing one do not run,
			// and the exception passes to the caller.
			Interlocked.Increment(ref running);
			try
			{
				foreach (ICommand command in Commands)
				{
					command.Execute();
				}
			}
			finally
			{
				Interlocked.Decrement(ref running);
			}
			// The status is queried after the counter is lowered, so Running can drop back to
			// false. The query is skipped when a command threw or when the manager knows no action
			// with this key.
			IAction action = manager.GetAction(ActionKey);
			if (action != null)
			{
				manager.QueryStatus(action);
			}
		}

		/// <summary>
		/// Runs <see cref="Execute"/> on a pool thread and raises AsyncExecutionFinished after it.
		/// </summary>
		public void ExecuteAsync()
		{
			// The work runs on a pool thread. Exceptions are traced rather than rethrown, and
			// AsyncExecutionFinished is raised in every case, on that thread.
			ThreadPool.QueueUserWorkItem(state =>
			{
				try
				{
					Execute();
				}
				catch (Exception ex)
				{
					Tracer.Error(Namespace.TraceCategory, ex);
				}
				finally
				{
					AsyncExecutionFinished?.Invoke(this, EventArgs.Empty);
				}
			});
		}

		public ICommand GetCommand(string commandKey)
		{
			lock (commands) return commands.Find(command => command.Key == commandKey);
		}

		public void RemoveCommand(ICommand command)
		{
			Guard.ArgumentNotNull(command, "command");
			lock (commands)
			{
				commands.Remove(command);
			}
		}

		public void RemoveCommand(string commandKey)
		{
			ICommand command = GetCommand(commandKey);
			if (command != null)
			{
				RemoveCommand(command);
			}
		}
	}

	/// <summary>
	/// One delegate of an action target. A <see cref="StateExecuter"/> gets the target's
	/// undoable state and its result becomes the new state.
	/// </summary>
	internal sealed class CommandElement : ICommand
	{
		/// <summary>
		/// These flags drive CanUndo and CanRedo. Undo needs a finished execution that has not yet
		/// been undone, plus an UndoExecuter; redo needs a prior undo.
		/// </summary>
		private bool executed;
		private bool undone;

		public CommandElement(string key, IActionTarget target, Delegate executer)
		{
			Key = key;
			ActionTarget = target;
			Executer = executer;
		}

		public string Key { get; private set; }

		public IActionTarget ActionTarget { get; private set; }

		public Delegate Executer { get; private set; }

		public bool CanExecuteAsync { get; set; }

		public Delegate UndoExecuter { get; set; }

		public IUndoableState UndoableState { get; set; }

		public string Text { get; set; }

		public bool CanUndo
		{
			get { return executed && !undone && UndoExecuter != null; }
		}

		public bool CanRedo
		{
			get { return undone; }
		}

		public void Execute()
		{
			// The target's state before the run is saved here, and Undo later passes this saved
			// state to UndoExecuter.
			UndoableState = ActionTarget.UndoableState;
			IUndoableState result = Run(Executer, UndoableState);
			// Only a StateExecuter changes the target's state. With target state S0 and a
			// StateExecuter that returns S1, UndoableState keeps S0 and the target holds S1; a
			// CommandExecuter leaves the target's state untouched.
			if (Executer is StateExecuter)
			{
				ActionTarget.UndoableState = result;
			}
			executed = true;
			undone = false;
		}

		public void Undo()
		{
			if (!CanUndo)
			{
				return;
			}
			IUndoableState result = Run(UndoExecuter, UndoableState);
			if (UndoExecuter is StateExecuter)
			{
				ActionTarget.UndoableState = result;
			}
			// From here until the next Execute, CanUndo is false and CanRedo is true.
			undone = true;
		}

		public void Redo()
		{
			if (CanRedo)
			{
				// Redo calls Execute again, which saves the target's current state anew and clears
				// undone.
				Execute();
			}
		}

		private static IUndoableState Run(Delegate executer, IUndoableState state)
		{
			// Any delegate that is not a StateExecuter is cast to CommandExecuter, so any other
			// delegate type throws InvalidCastException here. A CommandExecuter hands back the
			// state it was given.
			var stateExecuter = executer as StateExecuter;
			if (stateExecuter != null)
			{
				return stateExecuter(state);
			}
			((CommandExecuter)executer)();
			return state;
		}
	}

	/// <summary>
	/// The status of an action, asked from its command statuses: every command status fills one
	/// query result, starting from the manager's defaults.
	/// </summary>
	internal sealed class ActionStatusElement : IActionStatus
	{
		private readonly ActionManager manager;
		private readonly List<ICommandStatus> commandStatuses = new List<ICommandStatus>();

		public ActionStatusElement(ActionManager manager, string key, string actionKey, IActionContext context, object target)
		{
			this.manager = manager;
			Key = key;
			ActionKey = actionKey;
			ActionContext = context;
			Target = target;
			// Executable and Visible start from the manager's defaults, so a status that has never
			// been queried still shows them; the other flags start false.
			Executable = manager.CommandStatusQueryResultDefaults.Executable;
			Visible = manager.CommandStatusQueryResultDefaults.Visible;
		}

		public string Key { get; private set; }

		public bool AccessDenied { get; private set; }

		public IActionContext ActionContext { get; private set; }

		public string ActionKey { get; private set; }

		public ReadOnlyCollection<ICommandStatus> CommandStatuses
		{
			get { lock (commandStatuses) return commandStatuses.ToList().AsReadOnly(); }
		}

		public bool Executable { get; private set; }

		public bool IsChecked { get; private set; }

		public bool Locked { get; private set; }

		public bool Running { get; private set; }

		public object Target { get; private set; }

		public bool Visible { get; private set; }

		public ICommandStatus AddNewCommandStatus(CommandStatusQueryExecuter executer)
		{
			return AddNewCommandStatus(Guid.NewGuid().ToString(), executer);
		}

		public ICommandStatus AddNewCommandStatus(object dynamicTarget, string methodName, Type delegateType)
		{
			return AddNewCommandStatus(Guid.NewGuid().ToString(), dynamicTarget, methodName, delegateType);
		}

		public ICommandStatus AddNewCommandStatus(string commandStatusKey, CommandStatusQueryExecuter executer)
		{
			Guard.ArgumentNotNull(executer, "executer");
			return Add(new CommandStatusElement(commandStatusKey, this, executer));
		}

		public ICommandStatus AddNewCommandStatus(string commandStatusKey, object dynamicTarget, string methodName, Type delegateType)
		{
			Guard.ArgumentNotNull(dynamicTarget, "dynamicTarget");
			Guard.ArgumentNotNull(methodName, "methodName");
			Guard.ArgumentNotNull(delegateType, "delegateType");
			return Add(new CommandStatusElement(commandStatusKey, this, Delegate.CreateDelegate(delegateType, dynamicTarget, methodName, false, true)));
		}

		private ICommandStatus Add(ICommandStatus commandStatus)
		{
			// Command status keys are unique per action status; a duplicate throws
			// ArgumentException.
			Guard.ArgumentNotNull(commandStatus.Key, "commandStatusKey");
			lock (commandStatuses)
			{
				if (commandStatuses.Exists(existing => existing.Key == commandStatus.Key))
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The command status '{0}' already exists.", commandStatus.Key), "commandStatusKey");
				}
				commandStatuses.Add(commandStatus);
			}
			return commandStatus;
		}

		public ICommandStatus GetCommandStatus(string commandStatusKey)
		{
			Guard.ArgumentNotNull(commandStatusKey, "commandStatusKey");
			lock (commandStatuses) return commandStatuses.Find(status => status.Key == commandStatusKey);
		}

		/// <summary>
		/// Asks the command statuses in order; a running target reports Running.
		/// </summary>
		public void Query()
		{
			// Each query starts from a new result set to the manager's defaults, so values from
			// earlier queries do not carry over. All command statuses then fill that single
			// result, in the order they were added.
			var result = new CommandStatusQueryResult();
			result.SetDefaults(manager.CommandStatusQueryResultDefaults);
			result.Reset();
			foreach (ICommandStatus commandStatus in CommandStatuses)
			{
				commandStatus.Query(result);
			}
			// This is the target the manager currently routes the action to, which may belong to
			// another context. While it is executing, Running is reported even if no command
			// status set it.
			var target = manager.GetAction(ActionKey)?.Target as ActionTargetElement;
			AccessDenied = result.AccessDenied;
			Executable = result.Executable;
			IsChecked = result.IsChecked;
			Locked = result.Locked;
			Running = result.Running || (target != null && target.IsRunning);
			Visible = result.Visible;
		}

		public void RemoveCommandStatus(ICommandStatus commandStatus)
		{
			Guard.ArgumentNotNull(commandStatus, "commandStatus");
			lock (commandStatuses)
			{
				commandStatuses.Remove(commandStatus);
			}
		}

		public void RemoveCommandStatus(string commandStatusKey)
		{
			ICommandStatus status = GetCommandStatus(commandStatusKey);
			if (status != null)
			{
				RemoveCommandStatus(status);
			}
		}
	}

	internal sealed class CommandStatusElement : ICommandStatus
	{
		public CommandStatusElement(string key, IActionStatus actionStatus, Delegate executer)
		{
			Key = key;
			ActionStatus = actionStatus;
			Executer = executer;
			QueryResult = new CommandStatusQueryResult();
		}

		public string Key { get; private set; }

		public IActionStatus ActionStatus { get; private set; }

		public Delegate Executer { get; private set; }

		/// <summary>The result of the last <see cref="Query()"/>.</summary>
		public CommandStatusQueryResult QueryResult { get; private set; }

		public void Query()
		{
			// The element's own result is reset before it is filled, so QueryResult holds only the
			// latest answer.
			QueryResult.Reset();
			Query(QueryResult);
		}

		public void Query(CommandStatusQueryResult queryResultToFill)
		{
			// The executer must be a CommandStatusQueryExecuter. It writes into the result it is
			// passed, and ActionStatusElement.Query passes the same result to all of its command
			// statuses.
			Guard.ArgumentNotNull(queryResultToFill, "queryResultToFill");
			((CommandStatusQueryExecuter)Executer)(queryResultToFill);
		}
	}
}
