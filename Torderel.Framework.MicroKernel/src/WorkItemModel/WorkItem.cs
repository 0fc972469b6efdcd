using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.WorkItemModel.Services;

namespace Torderel.Framework.WorkItemModel
{
	/// <summary>
	/// A run-time container of the components (items, services, child work items, event topics and
	/// state) that work together on one use case. The root work item is created by the
	/// application; child work items are built by their parent's <see cref="WorkItems"/>.
	/// </summary>
	[TypeOptimizer]
	public class WorkItem : IBuilderAware, IDisposable
	{
		private const string StateChangedTopicPrefix = "topic://WorkitemStateChanged/";

		private Builder builder;
		private LifetimeContainer lifetime;
		private IReadWriteLocator locator;
		private WorkItem parentWorkItem;
		private ServiceCollection services;
		private ManagedObjectCollection<object> items;
		private ManagedObjectCollection<WorkItem> workItems;
		private ManagedObjectCollection<EventTopic> eventTopics;
		private RemoteServiceCollection remoteServices;
		private State state;
		private WorkItemStatus status = WorkItemStatus.Inactive;
		private string id = Guid.NewGuid().ToString();
		private bool isInitialized;
		private bool isDisposed;

		public WorkItem()
		{
		}

		#region Events

		public event EventHandler Activated;

		public event EventHandler<CancelEventArgs> Activating;

		public event EventHandler Deactivated;

		public event EventHandler<CancelEventArgs> Deactivating;

		public event EventHandler Terminated;

		public event EventHandler<CancelEventArgs> Terminating;

		public event EventHandler Initialized;

		public event EventHandler Disposed;

		public event EventHandler<DataEventArgs<string>> IdChanged;

		public event EventHandler RunStarted;

		#endregion

		#region Properties

		/// <summary>
		/// The id of the work item (the id under which its parent holds it).
		/// </summary>
		public string ID
		{
			get { return id; }
			set
			{
				Guard.ArgumentNotNull(value, "value");
				if (id == value)
					return;
				id = value;
				IdChanged?.Invoke(this, new DataEventArgs<string>(value));
			}
		}

		/// <summary>
		/// The parent work item; <see langword="null"/> for the root work item. Injected by the
		/// builder from the locator of the collection that builds the work item.
		/// </summary>
		[Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
		public WorkItem Parent
		{
			get { return parentWorkItem; }
			set
			{
				// The root work item's own locator resolves the parent dependency to itself.
				if (ReferenceEquals(value, this) || ReferenceEquals(value, parentWorkItem))
					return;
				// Once initialized the work item stays under its parent.
				if (isInitialized || locator != null)
					throw new InvalidOperationException("The parent of an initialized work item cannot be changed.");
				parentWorkItem = value;
				if (value != null)
					InitializeChildWorkItem();
			}
		}

		/// <summary>
		/// The topmost work item of the tree.
		/// </summary>
		public WorkItem RootWorkItem
		{
			get
			{
				WorkItem result = this;
				while (result.parentWorkItem != null)
					result = result.parentWorkItem;
				return result;
			}
		}

		public WorkItemStatus Status
		{
			get { return status; }
		}

		public bool IsDisposed
		{
			get { return isDisposed; }
		}

		/// <summary>
		/// When set, <see cref="Run"/> calls <see cref="OnRunStartedAsync"/> in the background after
		/// <see cref="OnRunStarted"/>, and then <see cref="OnRunCompletedAsync"/>.
		/// </summary>
		protected bool SupportsAsyncRun { get; set; }

		[CanBeNull]
		public ServiceCollection Services
		{
			get { return services; }
		}

		[NotNull]
		public ServiceCollection ServicesOrFail
		{
			get { return services ?? throw NotAvailable(nameof(Services)); }
		}

		[CanBeNull]
		public ManagedObjectCollection<object> Items
		{
			get { return items; }
		}

		[NotNull]
		public ManagedObjectCollection<object> ItemsOrFail
		{
			get { return items ?? throw NotAvailable(nameof(Items)); }
		}

		[CanBeNull]
		public ManagedObjectCollection<WorkItem> WorkItems
		{
			get { return workItems; }
		}

		[NotNull]
		public ManagedObjectCollection<WorkItem> WorkItemsOrFail
		{
			get { return workItems ?? throw NotAvailable(nameof(WorkItems)); }
		}

		/// <summary>
		/// The event topics. They are held by the root work item; asking for an unknown topic
		/// creates it.
		/// </summary>
		[CanBeNull]
		public ManagedObjectCollection<EventTopic> EventTopics
		{
			get { return eventTopics; }
		}

		[NotNull]
		public ManagedObjectCollection<EventTopic> EventTopicsOrFail
		{
			get { return eventTopics ?? throw NotAvailable(nameof(EventTopics)); }
		}

		[CanBeNull]
		public RemoteServiceCollection RemoteServices
		{
			get { return remoteServices; }
		}

		[NotNull]
		public RemoteServiceCollection RemoteServicesOrFail
		{
			get { return remoteServices ?? throw NotAvailable(nameof(RemoteServices)); }
		}

		/// <summary>
		/// The state of the work item; a change is published on the topic
		/// <c>topic://WorkitemStateChanged/{key}</c>.
		/// </summary>
		[CanBeNull]
		public State State
		{
			get { return state; }
		}

		[NotNull]
		public State StateOrFail
		{
			get { return state ?? throw NotAvailable(nameof(State)); }
		}

		/// <summary>
		/// The builder that builds the objects of this work item.
		/// </summary>
		[CanBeNull]
		protected internal Builder InnerBuilder
		{
			get { return builder; }
		}

		[NotNull]
		protected internal Builder InnerBuilderOrFail
		{
			get { return builder ?? throw NotAvailable(nameof(InnerBuilder)); }
		}

		[CanBeNull]
		protected internal IReadWriteLocator InnerLocator
		{
			get { return locator; }
		}

		[NotNull]
		protected internal IReadWriteLocator InnerLocatorOrFail
		{
			get { return locator ?? throw NotAvailable(nameof(InnerLocator)); }
		}

		[CanBeNull]
		protected internal ILifetimeContainer InnerLifetime
		{
			get { return lifetime; }
		}

		#endregion

		#region Life cycle

		/// <summary>
		/// Makes this work item the root of a tree built by <paramref name="builder"/>.
		/// </summary>
		public void InitializeRootWorkItem([NotNull] Builder builder)
		{
			Guard.ArgumentNotNull(builder, "builder");
			this.builder = builder;
			parentWorkItem = null;
			locator = new Locator();
			lifetime = new LifetimeContainer();
			InitializeFields();
			InitializeCollectionFacades();
			InitializeServices();
		}

		/// <summary>
		/// Runs the builder over the root work item itself, so its own dependencies are injected.
		/// </summary>
		public void BuildUp()
		{
			InnerBuilderOrFail.BuildUp(locator, GetType(), ID, this);
		}

		/// <summary>
		/// Completes the initialization of the root work item.
		/// </summary>
		public void FinishInitialization()
		{
			if (isInitialized)
				return;
			isInitialized = true;
			OnInitialized();
		}

		/// <summary>
		/// Runs the work item: activates it and calls <see cref="OnRunStarted"/>.
		/// </summary>
		public void Run()
		{
			ThrowIfTerminated();
			if (status == WorkItemStatus.Inactive)
				Activate();

			OnRunStarted();
			RunStarted?.Invoke(this, EventArgs.Empty);

			if (SupportsAsyncRun)
			{
				TaskScheduler completionScheduler = SynchronizationContext.Current != null
					? TaskScheduler.FromCurrentSynchronizationContext()
					: TaskScheduler.Default;
				Task.Factory.StartNew(OnRunStartedAsync, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default)
					.ContinueWith(task =>
					{
						if (task.Exception != null)
						{
							Tracer.Error(Namespace.TraceCategory, task.Exception.GetBaseException());
							return;
						}
						if (status != WorkItemStatus.Terminated)
							OnRunCompletedAsync();
					}, completionScheduler);
			}
		}

		public void Activate()
		{
			ChangeStatus(WorkItemStatus.Active);
		}

		public void Deactivate()
		{
			ChangeStatus(WorkItemStatus.Inactive);
		}

		/// <summary>
		/// Terminates the work item: terminates its children, tears it down and removes it from its
		/// parent.
		/// </summary>
		public void Terminate()
		{
			if (status == WorkItemStatus.Terminated)
				return;

			var cancel = new CancelEventArgs();
			OnTerminating(cancel);
			if (cancel.Cancel)
				return;

			Dispose();
		}

		/// <summary>
		/// Saves the state through the <see cref="IStatePersistenceService"/>.
		/// </summary>
		public void Save()
		{
			ThrowIfTerminated();
			var persistence = ServicesOrFail.Get<IStatePersistenceService>(true);
			persistence.Save(state);
			state.AcceptChanges();
		}

		/// <summary>
		/// Loads the state through the <see cref="IStatePersistenceService"/>.
		/// </summary>
		public void Load()
		{
			ThrowIfTerminated();
			var persistence = ServicesOrFail.Get<IStatePersistenceService>(true);
			if (persistence.Contains(state.ID))
			{
				State loaded = persistence.Load(state.ID);
				if (loaded != null)
				{
					foreach (string key in loaded.Keys)
						state[key] = loaded[key];
					state.AcceptChanges();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposing || isDisposed)
				return;

			if (status != WorkItemStatus.Terminated)
			{
				if (status == WorkItemStatus.Active)
					ChangeStatusInternal(WorkItemStatus.Inactive, false);

				// Children go first, then the work item's own objects.
				if (workItems != null)
				{
					foreach (WorkItem child in workItems.FindByType<WorkItem>())
					{
						if (!ReferenceEquals(child, this))
							child.Dispose();
					}
				}

				if (builder != null && locator != null)
				{
					try
					{
						builder.TearDown(locator, this);
					}
					catch (Exception ex)
					{
						Tracer.Warning(Namespace.TraceCategory, ex);
					}
				}

				// The work item leaves its parent's collections.
				if (parentWorkItem != null && parentWorkItem.items != null && parentWorkItem.status != WorkItemStatus.Terminated)
					parentWorkItem.items.RemoveWithoutTearDown(this);

				status = WorkItemStatus.Terminated;
				OnTerminated();

				lifetime?.Remove(this);
				lifetime?.Dispose();
			}

			isDisposed = true;
			Disposed?.Invoke(this, EventArgs.Empty);

			ObjectBuiltNotificationPolicy policy = builder?.Policies.Get<ObjectBuiltNotificationPolicy>(null, null);
			if (policy != null)
			{
				policy.AddedDelegates.Remove(this);
				policy.RemovedDelegates.Remove(this);
			}

			services = null;
			items = null;
			workItems = null;
			eventTopics = null;
			remoteServices = null;
		}

		#endregion

		#region IBuilderAware

		void IBuilderAware.OnBuiltUp(string id)
		{
			OnBuiltUp(id);
		}

		void IBuilderAware.OnTearingDown()
		{
			OnTearingDown();
		}

		/// <summary>
		/// Called by the builder when a child work item has been built: it takes its id and
		/// initializes itself under its parent.
		/// </summary>
		protected virtual void OnBuiltUp([CanBeNull] string id)
		{
			if (id != null && id != ID)
			{
				ID = id;
				// The state is named after the work item's id.
				if (state != null && state.Count == 0)
				{
					state.StateChanged -= OnStateChanged;
					state = new State(GetType().FullName + "^" + ID);
					state.StateChanged += OnStateChanged;
				}
			}

			// The root work item is initialized by InitializeRootWorkItem/FinishInitialization.
			if (isInitialized || parentWorkItem == null)
				return;

			isInitialized = true;
			OnInitialized();
		}

		private void InitializeChildWorkItem()
		{
			builder = parentWorkItem.builder;
			locator = new Locator(parentWorkItem.locator);
			lifetime = new LifetimeContainer();
			InitializeFields();
			InitializeCollectionFacades();
			InitializeServices();
		}

		protected virtual void OnTearingDown()
		{
		}

		#endregion

		#region Initialization hooks

		private void InitializeFields()
		{
			InitializeLocator();

			ObjectBuiltNotificationPolicy policy = builder.Policies.Get<ObjectBuiltNotificationPolicy>(null, null);
			if (policy != null)
			{
				policy.AddedDelegates[this] = OnObjectAdded;
				policy.RemovedDelegates[this] = OnObjectRemoved;
			}

			state = new State(GetType().FullName + "^" + ID);
			state.StateChanged += OnStateChanged;
		}

		/// <summary>
		/// Registers the lifetime container and the work item itself in the locator.
		/// </summary>
		protected virtual void InitializeLocator()
		{
			if (!locator.Contains(typeof(ILifetimeContainer), SearchMode.Local))
				locator.Add(typeof(ILifetimeContainer), lifetime);

			LocateWorkItem(typeof(WorkItem));
			LocateWorkItem(GetType());
		}

		/// <summary>
		/// Registers the work item in its locator under <paramref name="workItemType"/>, so that
		/// dependencies of that type get this work item.
		/// </summary>
		protected void LocateWorkItem([NotNull] Type workItemType)
		{
			var key = new DependencyResolutionLocatorKey(workItemType, null);
			if (!locator.Contains(key, SearchMode.Local))
				locator.Add(key, this);
		}

		/// <summary>
		/// Creates the collections over the locator and lifetime container.
		/// </summary>
		protected virtual void InitializeCollectionFacades()
		{
			if (services == null)
				services = new ServiceCollection(lifetime, locator, builder, parentWorkItem?.services);

			if (remoteServices == null)
				remoteServices = new RemoteServiceCollection(lifetime, locator, builder, parentWorkItem?.remoteServices);

			if (items == null)
				items = new ManagedObjectCollection<object>(lifetime, locator, builder, SearchMode.Local, null, null, parentWorkItem?.items);

			if (workItems == null)
				workItems = new ManagedObjectCollection<WorkItem>(lifetime, locator, builder, SearchMode.Local, null, wi => !ReferenceEquals(wi, this), parentWorkItem?.workItems);

			if (eventTopics == null)
			{
				// All topics live in the root work item, so every work item of the tree sees the
				// same topic under one name.
				if (parentWorkItem == null)
					eventTopics = new ManagedObjectCollection<EventTopic>(lifetime, locator, builder, SearchMode.Local, CreateEventTopic, null, null);
				else
					eventTopics = RootWorkItem.eventTopics;
			}
		}

		/// <summary>
		/// Adds the services every work item offers.
		/// </summary>
		protected virtual void InitializeServices()
		{
		}

		/// <summary>
		/// Called once the work item is initialized.
		/// </summary>
		protected virtual void OnInitialized()
		{
			Initialized?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void OnRunStarted()
		{
		}

		protected virtual void OnRunStartedAsync()
		{
		}

		protected virtual void OnRunCompletedAsync()
		{
		}

		protected virtual void OnActivating([NotNull] CancelEventArgs args)
		{
			Activating?.Invoke(this, args);
		}

		protected virtual void OnActivated()
		{
			Activated?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void OnDeactivating([NotNull] CancelEventArgs args)
		{
			Deactivating?.Invoke(this, args);
		}

		protected virtual void OnDeactivated()
		{
			Deactivated?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void OnTerminating([NotNull] CancelEventArgs args)
		{
			Terminating?.Invoke(this, args);
		}

		protected virtual void OnTerminated()
		{
			Terminated?.Invoke(this, EventArgs.Empty);
		}

		#endregion

		#region Implementation

		private EventTopic CreateEventTopic(string topicName)
		{
			return eventTopics.AddNew<EventTopic>(topicName);
		}

		private void OnObjectAdded(object item)
		{
			if (!lifetime.Contains(item))
				lifetime.Add(item);
		}

		private void OnObjectRemoved(object item)
		{
			lifetime.Remove(item);
		}

		private void OnStateChanged(object sender, StateChangedEventArgs e)
		{
			if (status == WorkItemStatus.Terminated || eventTopics == null)
				return;

			string topicName = StateChangedTopicPrefix + e.Key;
			if (eventTopics.Contains(topicName))
				eventTopics[topicName].Fire(this, e, this, PublicationScope.WorkItem);
		}

		private void ChangeStatus(WorkItemStatus newStatus)
		{
			ThrowIfTerminated();
			ChangeStatusInternal(newStatus, true);
		}

		private void ChangeStatusInternal(WorkItemStatus newStatus, bool notifyActivationService)
		{
			if (status == newStatus)
				return;

			var cancel = new CancelEventArgs();
			if (newStatus == WorkItemStatus.Active)
				OnActivating(cancel);
			else
				OnDeactivating(cancel);
			if (cancel.Cancel)
				return;

			status = newStatus;

			if (notifyActivationService)
				services?.Get<IWorkItemActivationService>()?.ChangeStatus(this);

			if (newStatus == WorkItemStatus.Active)
				OnActivated();
			else
				OnDeactivated();
		}

		private void ThrowIfTerminated()
		{
			if (status == WorkItemStatus.Terminated)
				throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The work item {0} ({1}) is terminated.", ID, GetType().FullName));
		}

		private Exception NotAvailable(string member)
		{
			return new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "{0} of the work item {1} ({2}) is not available (status {3}, initialized {4}).", member, ID, GetType().FullName, status, locator != null));
		}

		#endregion
	}

	/// <summary>
	/// The status of a work item.
	/// </summary>
	public enum WorkItemStatus
	{
		Inactive,
		Active,
		Terminated,
		/// <summary>The work item has finished its work (a process that completed early).</summary>
		Completed
	}
}
