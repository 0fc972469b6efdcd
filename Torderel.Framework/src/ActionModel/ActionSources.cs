/*
 * Connects user interface elements to actions that are looked up by key in the manager. A host
 * keeps uniquely keyed sources and reports when they are added or removed. Each source keeps
 * target bindings, whose adapters are connected as soon as they are added and disconnected when
 * they are removed, and status bindings, which are updated once when added and again on each
 * QueryStatus. A source resolves its action by key every time it uses it, so a source may be
 * created before its action exists, but executing it or making a property binding throws until the
 * action is there.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;

// The user interface side of the action model: a host (e.g. a window) holds action sources, and
// each source binds user interface elements to its action, their events to the execution
// (through ActionTargetAdapters) and their properties to the action's status (through
// ActionStatusAdapters).
namespace Torderel.Framework.ActionModel
{
	internal sealed class ActionSourceHostElement : IActionSourceHost
	{
		private readonly ActionManager manager;
		private readonly List<IActionSource> sources = new List<IActionSource>();

		public ActionSourceHostElement(ActionManager manager, string key)
		{
			this.manager = manager;
			Key = key;
			// A host starts active; while inactive, its sources skip status updates unless updates
			// are forced.
			IsActive = true;
		}

		public event EventHandler<DataEventArgs<IActionSource>> ActionSourceAdded;

		public event EventHandler<DataEventArgs<IActionSource>> ActionSourceRemoved;

		public string Key { get; private set; }

		public IActionManager ActionManager
		{
			get { return manager; }
		}

		public ReadOnlyCollection<IActionSource> ActionSources
		{
			get { lock (sources) return sources.ToList().AsReadOnly(); }
		}

		public IWindow HostingContainer { get; private set; }

		public bool IsAttached
		{
			get { return HostingContainer != null; }
		}

		public bool IsActive { get; set; }

		public IActionSource AddNewActionSource(string actionKey)
		{
			return AddNewActionSource(Guid.NewGuid().ToString(), actionKey);
		}

		public IActionSource AddNewActionSource(string actionSourceKey, string actionKey)
		{
			Guard.ArgumentNotNull(actionSourceKey, "actionSourceKey");
			Guard.ArgumentNotNull(actionKey, "actionKey");
			// The source is built before the duplicate check. On a duplicate key it is discarded,
			// ArgumentException is thrown and no event is raised.
			var source = new ActionSourceElement(manager, this, actionSourceKey, actionKey);
			lock (sources)
			{
				if (sources.Exists(existing => existing.Key == actionSourceKey))
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action source '{0}' already exists.", actionSourceKey), "actionSourceKey");
				}
				sources.Add(source);
			}
			// The event is raised after the lock has been released.
			ActionSourceAdded?.Invoke(this, new DataEventArgs<IActionSource>(source));
			return source;
		}

		public IActionSource GetActionSource(string actionKey)
		{
			Guard.ArgumentNotNull(actionKey, "actionKey");
			// The lookup is by action key, not by source key, so with several sources for one
			// action the first one added is returned.
			lock (sources) return sources.Find(source => source.ActionKey == actionKey);
		}

		public void RemoveActionSource(IActionSource actionSource)
		{
			Guard.ArgumentNotNull(actionSource, "actionSource");
			bool removed;
			lock (sources)
			{
				// Only a source the host actually held is unbound and reported; removing an
				// unknown source does nothing.
				removed = sources.Remove(actionSource);
			}
			if (removed)
			{
				// The source's target bindings are disconnected and its status bindings dropped
				// before handlers hear of the removal.
				actionSource.RemoveAllActionBindings();
				ActionSourceRemoved?.Invoke(this, new DataEventArgs<IActionSource>(actionSource));
			}
		}

		public void Attach(IWindow hostingContainerToAttach)
		{
			Guard.ArgumentNotNull(hostingContainerToAttach, "hostingContainerToAttach");
			// Attaching again replaces the window. Detach hands the window back and leaves the
			// host unattached, though still usable.
			HostingContainer = hostingContainerToAttach;
		}

		public IWindow Detach()
		{
			IWindow detached = HostingContainer;
			HostingContainer = null;
			return detached;
		}
	}

	internal sealed class ActionSourceElement : IActionSource
	{
		private readonly ActionManager manager;
		private readonly List<IActionTargetBinding> targetBindings = new List<IActionTargetBinding>();
		private readonly List<IActionStatusBinding> statusBindings = new List<IActionStatusBinding>();

		public ActionSourceElement(ActionManager manager, IActionSourceHost host, string key, string actionKey)
		{
			this.manager = manager;
			ActionSourceHost = host;
			Key = key;
			ActionKey = actionKey;
		}

		public event EventHandler Executed;

		public string Key { get; private set; }

		public string ActionKey { get; private set; }

		public IActionSourceHost ActionSourceHost { get; private set; }

		public bool AlwaysForceActionStatusBindingsUpdate { get; set; }

		public ReadOnlyCollection<IActionTargetBinding> ActionTargetBindings
		{
			get { lock (targetBindings) return targetBindings.ToList().AsReadOnly(); }
		}

		public ReadOnlyCollection<IActionStatusBinding> ActionStatusBindings
		{
			get { lock (statusBindings) return statusBindings.ToList().AsReadOnly(); }
		}

		private IAction Action
		{
			get
			{
				// The action is resolved by key on every use rather than cached; an unknown key
				// throws InvalidOperationException.
				IAction action = manager.GetAction(ActionKey);
				if (action == null)
				{
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The action '{0}' does not exist.", ActionKey));
				}
				return action;
			}
		}

		#region Target bindings

		public IActionTargetBinding AddNewActionTargetBinding(object bindingTarget, string bindingTargetEventName)
		{
			return AddNewActionTargetBinding(Guid.NewGuid().ToString(), bindingTarget, bindingTargetEventName);
		}

		/// <summary>
		/// Binds the event of the element to the execution of the action.
		/// </summary>
		public IActionTargetBinding AddNewActionTargetBinding(string actionBindingKey, object bindingTarget, string bindingTargetEventName)
		{
			Guard.ArgumentNotNull(bindingTarget, "bindingTarget");
			Guard.ArgumentNotNull(bindingTargetEventName, "bindingTargetEventName");
			// The adapter maps the element's event to executing the action by key; it is connected
			// only once the binding has been added below.
			var adapter = new ActionTargetAdapterWithEventMapping(actionBindingKey, manager, ActionKey, bindingTarget, bindingTargetEventName);
			return AddTargetBinding(new ActionTargetBindingElement(actionBindingKey, this, adapter, bindingTarget, bindingTargetEventName));
		}

		public IActionTargetBinding AddNewActionTargetBinding(IActionTargetAdapter actionAdapter)
		{
			return AddNewActionTargetBinding(Guid.NewGuid().ToString(), actionAdapter);
		}

		public IActionTargetBinding AddNewActionTargetBinding(string actionBindingKey, IActionTargetAdapter actionAdapter)
		{
			Guard.ArgumentNotNull(actionAdapter, "actionAdapter");
			// The adapter's own adaptee becomes the binding target.
			return AddNewActionTargetBinding(actionBindingKey, actionAdapter.Adaptee, actionAdapter);
		}

		public IActionTargetBinding AddNewActionTargetBinding(object bindingTarget, IActionTargetAdapter actionAdapter)
		{
			return AddNewActionTargetBinding(Guid.NewGuid().ToString(), bindingTarget, actionAdapter);
		}

		public IActionTargetBinding AddNewActionTargetBinding(string actionBindingKey, object bindingTarget, IActionTargetAdapter actionAdapter)
		{
			Guard.ArgumentNotNull(actionAdapter, "actionAdapter");
			var mapped = actionAdapter as ActionTargetAdapterWithEventMapping;
			// The event name is recorded only for event-mapping adapters; for any other adapter it
			// stays null.
			return AddTargetBinding(new ActionTargetBindingElement(actionBindingKey, this, actionAdapter, bindingTarget, mapped?.EventName));
		}

		private IActionTargetBinding AddTargetBinding(ActionTargetBindingElement binding)
		{
			Guard.ArgumentNotNull(binding.Key, "actionBindingKey");
			lock (targetBindings)
			{
				// A duplicate key throws before Bind, so the new adapter is never connected.
				if (targetBindings.Exists(existing => existing.Key == binding.Key))
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action binding '{0}' already exists.", binding.Key), "actionBindingKey");
				}
				targetBindings.Add(binding);
			}
			// Bind runs outside the lock, and from then on the element's event executes the
			// action.
			binding.Bind();
			return binding;
		}

		#endregion

		#region Status bindings

		public IActionStatusBinding AddNewActionStatusBinding()
		{
			return AddNewActionStatusBinding(Guid.NewGuid().ToString());
		}

		/// <summary>
		/// A binding without an element; it only marks that the source wants status updates.
		/// </summary>
		public IActionStatusBinding AddNewActionStatusBinding(string actionStatusBindingKey)
		{
			// This binding has no adapter, so its Update does nothing.
			return AddStatusBinding(new ActionStatusBindingElement(actionStatusBindingKey, this, null, null, null, null));
		}

		public IActionStatusBinding AddNewActionStatusBinding(object bindingTarget, string bindingTargetPropertyName, string actionStatusPropertyName)
		{
			return AddNewActionStatusBinding(Guid.NewGuid().ToString(), bindingTarget, bindingTargetPropertyName, actionStatusPropertyName);
		}

		public IActionStatusBinding[] AddNewActionStatusBinding(object[] bindingTargets, string bindingTargetPropertyName, string actionStatusPropertyName)
		{
			Guard.ArgumentNotNull(bindingTargets, "bindingTargets");
			// Each element gets its own generated key. If one add throws, the bindings made before
			// it remain in place.
			return bindingTargets.Select(bindingTarget => AddNewActionStatusBinding(bindingTarget, bindingTargetPropertyName, actionStatusPropertyName)).ToArray();
		}

		/// <summary>
		/// Copies the action status property (e.g. Executable) to the element property (e.g.
		/// Enabled) on every status update.
		/// </summary>
		public IActionStatusBinding AddNewActionStatusBinding(string actionStatusBindingKey, object bindingTarget, string bindingTargetPropertyName, string actionStatusPropertyName)
		{
			Guard.ArgumentNotNull(bindingTarget, "bindingTarget");
			// Action is resolved at this point, so the action must already exist when a property
			// binding is made.
			var adapter = new ActionStatusAdapterWithPropertyMapping(actionStatusBindingKey, bindingTarget, Action, bindingTargetPropertyName, actionStatusPropertyName);
			return AddStatusBinding(new ActionStatusBindingElement(actionStatusBindingKey, this, adapter, bindingTarget, bindingTargetPropertyName, actionStatusPropertyName));
		}

		public IActionStatusBinding AddNewActionStatusBinding(IActionStatusAdapter actionStatusAdapter)
		{
			Guard.ArgumentNotNull(actionStatusAdapter, "actionStatusAdapter");
			return AddNewActionStatusBinding(Guid.NewGuid().ToString(), actionStatusAdapter.Adaptee, actionStatusAdapter);
		}

		public IActionStatusBinding AddNewActionStatusBinding(object bindingTarget, IActionStatusAdapter actionStatusAdapter)
		{
			return AddNewActionStatusBinding(Guid.NewGuid().ToString(), bindingTarget, actionStatusAdapter);
		}

		public IActionStatusBinding AddNewActionStatusBinding(string actionStatusBindingKey, object bindingTarget, IActionStatusAdapter actionStatusAdapter)
		{
			Guard.ArgumentNotNull(actionStatusAdapter, "actionStatusAdapter");
			return AddStatusBinding(new ActionStatusBindingElement(actionStatusBindingKey, this, actionStatusAdapter, bindingTarget, null, null));
		}

		private IActionStatusBinding AddStatusBinding(ActionStatusBindingElement binding)
		{
			Guard.ArgumentNotNull(binding.Key, "actionStatusBindingKey");
			lock (statusBindings)
			{
				if (statusBindings.Exists(existing => existing.Key == binding.Key))
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The action status binding '{0}' already exists.", binding.Key), "actionStatusBindingKey");
				}
				statusBindings.Add(binding);
			}
			// The first Update runs at once, even while the host is inactive, so the element shows
			// the current status without waiting for the next QueryStatus.
			binding.Update();
			return binding;
		}

		#endregion

		/// <summary>
		/// Executes the action and raises Executed.
		/// </summary>
		public void Execute()
		{
			Action.Execute();
			// Executed is raised only if Action.Execute returns normally.
			Executed?.Invoke(this, EventArgs.Empty);
		}

		public IActionStatusBinding FindActionStatusBinding(Predicate<IActionStatusBinding> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (statusBindings) return statusBindings.Find(match);
		}

		public IActionTargetBinding FindActionTargetBinding(Predicate<IActionTargetBinding> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (targetBindings) return targetBindings.Find(match);
		}

		public ReadOnlyCollection<IActionStatusBinding> FindAllActionStatusBindings(Predicate<IActionStatusBinding> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (statusBindings) return statusBindings.FindAll(match).AsReadOnly();
		}

		public ReadOnlyCollection<IActionTargetBinding> FindAllActionTargetBindings(Predicate<IActionTargetBinding> match)
		{
			Guard.ArgumentNotNull(match, "match");
			lock (targetBindings) return targetBindings.FindAll(match).AsReadOnly();
		}

		public IActionTargetBinding GetActionTargetBinding(string actionTargetBindingKey)
		{
			Guard.ArgumentNotNull(actionTargetBindingKey, "actionTargetBindingKey");
			lock (targetBindings) return targetBindings.Find(binding => binding.Key == actionTargetBindingKey);
		}

		public IActionStatusBinding GetActionStatusBinding(string actionStatusBindingKey)
		{
			Guard.ArgumentNotNull(actionStatusBindingKey, "actionStatusBindingKey");
			lock (statusBindings) return statusBindings.Find(binding => binding.Key == actionStatusBindingKey);
		}

		/// <summary>
		/// Updates the status bindings from the action's status; nothing happens while the host is
		/// inactive unless updates are forced.
		/// </summary>
		public void QueryStatus()
		{
			// Updates are skipped only when the host is inactive and forcing is off. Even when
			// they run, this method only refreshes the bindings; it does not query the action's
			// status.
			if (!ActionSourceHost.IsActive && !AlwaysForceActionStatusBindingsUpdate)
			{
				return;
			}
			// A snapshot is enumerated, so bindings can be added or removed while the updates run.
			foreach (IActionStatusBinding binding in ActionStatusBindings)
			{
				binding.Update();
			}
		}

		public void RemoveActionTargetBinding(IActionTargetBinding actionTargetBindingToRemove)
		{
			Guard.ArgumentNotNull(actionTargetBindingToRemove, "actionTargetBindingToRemove");
			bool removed;
			lock (targetBindings)
			{
				removed = targetBindings.Remove(actionTargetBindingToRemove);
			}
			if (removed)
			{
				// Only a binding that was actually held gets disconnected.
				actionTargetBindingToRemove.Unbind();
			}
		}

		public void RemoveActionTargetBinding(string actionTargetBindingKey)
		{
			IActionTargetBinding binding = GetActionTargetBinding(actionTargetBindingKey);
			if (binding != null)
			{
				RemoveActionTargetBinding(binding);
			}
		}

		public void RemoveActionStatusBinding(IActionStatusBinding actionStatusBindingToRemove)
		{
			Guard.ArgumentNotNull(actionStatusBindingToRemove, "actionStatusBindingToRemove");
			lock (statusBindings)
			{
				// Status bindings are only dropped from the list; nothing is disconnected for
				// them.
				statusBindings.Remove(actionStatusBindingToRemove);
			}
		}

		public void RemoveActionStatusBinding(string actionStatusBindingKey)
		{
			IActionStatusBinding binding = GetActionStatusBinding(actionStatusBindingKey);
			if (binding != null)
			{
				RemoveActionStatusBinding(binding);
			}
		}

		public void RemoveAllActionBindings()
		{
			// Iterating a snapshot lets each binding be removed and unbound during the loop.
			foreach (IActionTargetBinding binding in ActionTargetBindings)
			{
				RemoveActionTargetBinding(binding);
			}
			RemoveAllActionStatusBindings();
		}

		public void RemoveAllActionStatusBindings()
		{
			lock (statusBindings)
			{
				statusBindings.Clear();
			}
		}
	}

	internal sealed class ActionTargetBindingElement : IActionTargetBinding
	{
		/// <summary>
		/// bound makes Bind and Unbind idempotent: the adapter is connected at most once until it
		/// is unbound, and Unbind before Bind does nothing.
		/// </summary>
		private bool bound;

		public ActionTargetBindingElement(string key, IActionSource source, IActionTargetAdapter adapter, object bindingTarget, string eventName)
		{
			Key = key;
			ActionSource = source;
			Adapter = adapter;
			BindingTarget = bindingTarget;
			BindingTargetEventName = eventName;
		}

		public string Key { get; private set; }

		public IActionSource ActionSource { get; private set; }

		public IActionTargetAdapter Adapter { get; private set; }

		public string BindingTargetEventName { get; private set; }

		public object BindingTarget { get; private set; }

		public void Bind()
		{
			if (!bound)
			{
				Adapter.Connect();
				bound = true;
			}
		}

		public void Unbind()
		{
			if (bound)
			{
				Adapter.Disconnect();
				bound = false;
			}
		}
	}

	internal sealed class ActionStatusBindingElement : IActionStatusBinding
	{
		public ActionStatusBindingElement(string key, IActionSource source, IActionStatusAdapter adapter, object bindingTarget, string bindingTargetPropertyName, string actionStatusPropertyName)
		{
			Key = key;
			ActionSource = source;
			Adapter = adapter;
			BindingTarget = bindingTarget;
			BindingTargetPropertyName = bindingTargetPropertyName;
			ActionStatusPropertyName = actionStatusPropertyName;
		}

		public string Key { get; private set; }

		public IActionSource ActionSource { get; private set; }

		public string ActionStatusPropertyName { get; private set; }

		public IActionStatusAdapter Adapter { get; private set; }

		public object BindingTarget { get; private set; }

		public string BindingTargetPropertyName { get; private set; }

		public void Update()
		{
			// A binding created without an adapter does nothing when updated.
			Adapter?.Update();
		}
	}
}
