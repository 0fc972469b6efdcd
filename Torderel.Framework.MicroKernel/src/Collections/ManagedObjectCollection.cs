/*
 * Presents the objects of one work item that are of type TItem, and that pass an optional filter,
 * as a keyed collection whose content lives in the work item's locator and lifetime container
 * rather than in fields of its own. Adding builds or registers an object under an id in both
 * stores, removing deletes every id key of the object and tears it down, and every read walks the
 * locator afresh under a lock on that locator. A parent collection extends lookups when the search
 * mode is not Local, and extends enumeration when it is Cumulative. Added and Removed are raised
 * after the lock is released.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Collections
{
	/// <summary>
	/// A view over the objects of a work item (its locator and lifetime container) that are of type
	/// <typeparamref name="TItem"/>. Objects added here are built by the work item's builder and
	/// kept under their id.
	/// </summary>
	public class ManagedObjectCollection<TItem> : ICollection, IEnumerable<KeyValuePair<string, TItem>>
	{
		/// <summary>
		/// Creates an item that the indexer did not find.
		/// </summary>
		public delegate TItem IndexerCreationDelegate(string id);

		private readonly ILifetimeContainer container;
		private readonly IReadWriteLocator locator;
		private readonly IBuilder<BuilderStage> builder;
		private readonly SearchMode searchMode;
		private readonly IndexerCreationDelegate indexerCreationDelegate;
		private readonly Predicate<TItem> filter;
		/// <summary>
		/// Read only in Get and GetEntries; this class never writes to the parent.
		/// </summary>
		private readonly ManagedObjectCollection<TItem> parentCollection;
		/// <summary>
		/// The work item that owns the locator, found under its type with no id; it is never
		/// treated as an item and cannot be added to its own collection.
		/// </summary>
		private readonly WorkItem workItem;

		public ManagedObjectCollection([NotNull] ILifetimeContainer container, [NotNull] IReadWriteLocator locator, [NotNull] IBuilder<BuilderStage> builder, SearchMode searchMode,
			[CanBeNull] IndexerCreationDelegate indexerCreationDelegate, [CanBeNull] Predicate<TItem> filter, [CanBeNull] ManagedObjectCollection<TItem> parentCollection)
		{
			Guard.ArgumentNotNull(container, "container");
			Guard.ArgumentNotNull(locator, "locator");
			Guard.ArgumentNotNull(builder, "builder");

			this.container = container;
			this.locator = locator;
			this.builder = builder;
			this.searchMode = searchMode;
			this.indexerCreationDelegate = indexerCreationDelegate;
			this.filter = filter;
			this.parentCollection = parentCollection;
			this.workItem = locator.Get<WorkItem>(new DependencyResolutionLocatorKey(typeof(WorkItem), null), SearchMode.Local);
		}

		/// <summary>
		/// A second view over the same objects as <paramref name="collection"/> (same work item,
		/// builder, search mode, filter and parent), with its own events.
		/// </summary>
		public ManagedObjectCollection([NotNull] ManagedObjectCollection<TItem> collection)
			: this(Guarded(collection).container, collection.locator, collection.builder, collection.searchMode, collection.indexerCreationDelegate, collection.filter, collection.parentCollection)
		{
		}

		/// <summary>
		/// Runs in the constructor chain before any field of the argument is read, so a null
		/// argument fails with the guard's argument error instead of a NullReferenceException.
		/// </summary>
		private static ManagedObjectCollection<TItem> Guarded(ManagedObjectCollection<TItem> collection)
		{
			Guard.ArgumentNotNull(collection, nameof(collection));
			return collection;
		}

		/// <summary>
		/// Removes all handlers of <see cref="Added"/> and <see cref="Removed"/>.
		/// </summary>
		public void RemoveEventRegistrations()
		{
			// Only this class can assign its field-like events, so this is how an owner drops all
			// subscribers at once.
			Added = null;
			Removed = null;
		}

		public event EventHandler<DataEventArgs<TItem>> Added;

		public event EventHandler<DataEventArgs<TItem>> Removed;

		public int Count
		{
			// Rebuilds the full entry list on every call, so Count walks the locator and, in
			// Cumulative mode, the parents as well.
			get { return GetEntries().Count; }
		}

		/// <summary>
		/// Gets the item with the id; an unknown id is handed to the creation delegate if there is
		/// one, else <see langword="null"/> is returned.
		/// </summary>
		public TItem this[[NotNull] string id]
		{
			get
			{
				Guard.ArgumentNotNull(id, "id");
				// The lock stays held while the creation delegate runs; a delegate that adds to
				// this collection re-enters the same monitor, which Monitor allows.
				lock (locator)
				{
					TItem result = Get(id);
					if (result == null && indexerCreationDelegate != null)
						result = indexerCreationDelegate(id);
					return result;
				}
			}
		}

		#region Add

		public void Add([NotNull] TItem item)
		{
			Add(item, null);
		}

		public void Add([NotNull] TItem item, [CanBeNull] string id)
		{
			Guard.ArgumentNotNull(item, "item");
			// The item is registered under its runtime type, not under TItem; a null id gets a new
			// GUID in Build.
			Build(item.GetType(), id, item);
		}

		public void AddRange([NotNull] IEnumerable<TItem> itemsToAdd)
		{
			Guard.ArgumentNotNull(itemsToAdd, "itemsToAdd");
			// Items are added one at a time, so if one fails the earlier ones stay added.
			foreach (TItem item in itemsToAdd)
				Add(item);
		}

		public TTypeToBuild AddNew<TTypeToBuild>()
			where TTypeToBuild : TItem
		{
			return AddNew<TTypeToBuild>(null);
		}

		public TTypeToBuild AddNew<TTypeToBuild>([CanBeNull] string id)
			where TTypeToBuild : TItem
		{
			// Passing null as the item makes the builder create the object itself.
			return (TTypeToBuild)Build(typeof(TTypeToBuild), id, null);
		}

		public TItem AddNew([NotNull] Type typeToBuild)
		{
			return AddNew(typeToBuild, null);
		}

		public TItem AddNew([NotNull] Type typeToBuild, [CanBeNull] string id)
		{
			Guard.ArgumentNotNull(typeToBuild, "typeToBuild");
			return (TItem)Build(typeToBuild, id, null);
		}

		#endregion

		#region Get / Find

		[Pure]
		public bool Contains([NotNull] string id)
		{
			return Contains(id, searchMode);
		}

		[Pure]
		public bool Contains([NotNull] string id, SearchMode mode)
		{
			// An id counts as present only if its object is managed and passes the filter; with
			// Local the search stops at this collection.
			return Get(id, mode) != null;
		}

		[Pure]
		public bool ContainsObject([CanBeNull] TItem item)
		{
			if (item == null)
				return false;
			// Matches by reference rather than Equals, across all entries, including those
			// inherited in Cumulative mode.
			return GetEntries().Any(kvp => ReferenceEquals(kvp.Value, item));
		}

		[Pure, CanBeNull]
		public TItem Get([NotNull] string id)
		{
			return Get(id, searchMode);
		}

		[Pure, CanBeNull]
		public TTypeToGet Get<TTypeToGet>([NotNull] string id)
			where TTypeToGet : TItem
		{
			return (TTypeToGet)Get(id);
		}

		[Pure, CanBeNull]
		private TItem Get(string id, SearchMode mode)
		{
			Guard.ArgumentNotNull(id, "id");
			lock (locator)
			{
				foreach (KeyValuePair<object, object> pair in locator)
				{
					// Only keys of exactly the type DependencyResolutionLocatorKey are considered;
					// subclasses and other key types are skipped.
					var key = pair.Key != null && pair.Key.GetType() == typeof(DependencyResolutionLocatorKey) ? (DependencyResolutionLocatorKey)pair.Key : null;
					if (key != null && key.ID == id && pair.Value is TItem && IsManaged(pair.Value) && Matches((TItem)pair.Value))
						return (TItem)pair.Value;
				}
			}

			// The parent is searched after the lock is released and with the same mode, so each
			// level applies its own filter.
			if (mode != SearchMode.Local && parentCollection != null)
				return parentCollection.Get(id, mode);

			return default(TItem);
		}

		[Pure, NotNull]
		public ICollection<TSearchType> FindByType<TSearchType>()
			where TSearchType : TItem
		{
			// The result is a new list, so changing it does not touch the collection.
			return FindByType(typeof(TSearchType)).Cast<TSearchType>().ToList();
		}

		[Pure, NotNull]
		public ICollection<TItem> FindByType([NotNull] Type searchType)
		{
			Guard.ArgumentNotNull(searchType, "searchType");
			var result = new List<TItem>();
			foreach (KeyValuePair<string, TItem> kvp in GetEntries())
			{
				// An object registered under several ids appears only once.
				if (searchType.IsInstanceOfType(kvp.Value) && !result.Contains(kvp.Value))
					result.Add(kvp.Value);
			}
			return new ReadOnlyCollection<TItem>(result);
		}

		#endregion

		#region Remove

		/// <summary>
		/// Removes the item: it is torn down by the builder and leaves the lifetime container.
		/// </summary>
		public void Remove([CanBeNull] TItem item)
		{
			if (item == null)
				return;

			bool removed;
			lock (locator)
			{
				// Every id key of the object is removed, whatever type it was registered under;
				// keys without an id, such as those from RegisterDependency, stay.
				removed = RemoveFromLocator(item);
				// Tear-down happens only when an id key was removed and the container holds the
				// item.
				if (removed && container.Contains(item))
				{
					builder.TearDown(locator, item);
					container.Remove(item);
				}
			}

			// Removed fires after the lock is released, and only if an id key was found.
			if (removed)
				OnRemoved(item);
		}

		/// <summary>
		/// Removes the item from the collection without tearing it down (used by a work item that
		/// is disposing itself).
		/// </summary>
		internal void RemoveWithoutTearDown([NotNull] object item)
		{
			bool removed;
			lock (locator)
			{
				removed = RemoveFromLocator(item);
				// The container entry is dropped even when no id key was found, and the builder
				// never tears the object down.
				container.Remove(item);
			}
			if (removed && item is TItem)
				OnRemoved((TItem)item);
		}

		public void Clear()
		{
			// Distinct is needed because one object may have several ids; ToList takes a snapshot,
			// since Remove changes the locator during the loop.
			foreach (TItem item in GetEntries().Where(kvp => kvp.Value != null).Select(kvp => kvp.Value).Distinct().ToList())
				Remove(item);
		}

		#endregion

		#region Dependencies

		/// <summary>
		/// Registers <paramref name="instance"/> in the locator under its type, so that dependencies
		/// of that type are filled with it, without adding it as an item.
		/// </summary>
		[NotNull]
		public DependencyResolutionLocatorKey RegisterDependency<TDependency>([NotNull] TDependency instance)
		{
			return RegisterDependency(typeof(TDependency), null, instance);
		}

		[NotNull]
		public DependencyResolutionLocatorKey RegisterDependency([NotNull] Type registerAs, [CanBeNull] string name, [NotNull] object instance)
		{
			Guard.ArgumentNotNull(registerAs, "registerAs");
			Guard.ArgumentNotNull(instance, "instance");
			// The instance must be assignable to registerAs; for example, a List<int> may be
			// registered as IEnumerable<int>.
			Guard.TypeIsAssignableFromType(registerAs, instance.GetType(), "instance");

			var key = new DependencyResolutionLocatorKey(registerAs, name);
			lock (locator)
			{
				// A second registration of the same type and name in this locator throws; the
				// message is formatted with the name, which may be null.
				if (locator.Contains(key, SearchMode.Local))
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateID, name));
				// The instance goes into the locator only, not into the container, so IsManaged is
				// false for it and it never appears as an item.
				locator.Add(key, instance);
			}
			return key;
		}

		public void UnregisterDependency([CanBeNull] DependencyResolutionLocatorKey key)
		{
			if (key == null)
				return;
			lock (locator)
			{
				locator.Remove(key);
			}
		}

		#endregion

		public IEnumerator<KeyValuePair<string, TItem>> GetEnumerator()
		{
			return GetEntries().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)GetEntries().ToArray()).CopyTo(array, index);
		}

		/// <summary>
		/// Reports true because every access locks the locator, which SyncRoot exposes so that
		/// callers can hold the same lock across several calls.
		/// </summary>
		bool ICollection.IsSynchronized
		{
			get { return true; }
		}

		object ICollection.SyncRoot
		{
			get { return locator; }
		}

		/// <summary>
		/// Raised once per Build, including when an already managed item only receives a further
		/// id.
		/// </summary>
		protected virtual void OnAdded([NotNull] TItem item)
		{
			Added?.Invoke(this, new DataEventArgs<TItem>(item));
		}

		protected virtual void OnRemoved([NotNull] TItem item)
		{
			Removed?.Invoke(this, new DataEventArgs<TItem>(item));
		}

		#region Implementation

		private object Build(Type typeToBuild, string idToBuild, object item)
		{
			// The duplicate test goes through Get, so only ids of managed objects that pass the
			// filter in this collection count as taken.
			if (idToBuild != null && Contains(idToBuild, SearchMode.Local))
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateID, idToBuild));

			if (item != null && ReferenceEquals(item, workItem))
				throw new ArgumentException("A work item cannot be added to its own collections.", nameof(item));

			// An item without a name gets a fresh GUID string as its id, so it can still be found
			// and removed by key.
			if (idToBuild == null)
				idToBuild = Guid.NewGuid().ToString();

			lock (locator)
			{
				if (item != null && container.Contains(item))
				{
					// Already managed: only a further id is registered.
					locator.Add(new DependencyResolutionLocatorKey(typeToBuild, idToBuild), item);
				}
				else
				{
					var policies = new PolicyList();
					// A singleton policy for exactly this type and id is handed to this one
					// BuildUp call only.
					policies.Set<ISingletonPolicy>(new SingletonPolicy(true), typeToBuild, idToBuild);
					// BuildUp creates the object when item is null and may return a different
					// object than the one passed; its result replaces item.
					item = builder.BuildUp(locator, typeToBuild, idToBuild, item, policies);

					var key = new DependencyResolutionLocatorKey(typeToBuild, idToBuild);
					// The builder may already have registered this key, so the key is added only
					// when it is missing.
					if (!locator.Contains(key, SearchMode.Local))
						locator.Add(key, item);
					if (!container.Contains(item))
						container.Add(item);
				}
			}

			// Added fires after the lock is released, and only for results of type TItem.
			if (item is TItem)
				OnAdded((TItem)item);
			return item;
		}

		private bool RemoveFromLocator(object item)
		{
			// Keys are collected first and removed afterwards, because removing them during the
			// loop would change the locator while it is being enumerated.
			var keys = new List<object>();
			foreach (KeyValuePair<object, object> pair in locator)
			{
				var key = pair.Key != null && pair.Key.GetType() == typeof(DependencyResolutionLocatorKey) ? (DependencyResolutionLocatorKey)pair.Key : null;
				// Reference equality: another object that is Equals to the item keeps its keys.
				if (key != null && key.ID != null && ReferenceEquals(pair.Value, item))
					keys.Add(key);
			}
			foreach (object key in keys)
				locator.Remove(key);
			return keys.Count > 0;
		}

		private bool IsManaged(object value)
		{
			// The work item itself is registered in its own locator, but is none of its items.
			return !ReferenceEquals(value, workItem) && container.Contains(value);
		}

		private bool Matches(TItem item)
		{
			// With no filter, every item passes.
			return filter == null || filter(item);
		}

		private List<KeyValuePair<string, TItem>> GetEntries()
		{
			var result = new List<KeyValuePair<string, TItem>>();
			var ids = new HashSet<string>();
			lock (locator)
			{
				foreach (KeyValuePair<object, object> pair in locator)
				{
					// Items carry an id; services and the work item itself are registered without one.
					var key = pair.Key != null && pair.Key.GetType() == typeof(DependencyResolutionLocatorKey) ? (DependencyResolutionLocatorKey)pair.Key : null;
					if (key == null || key.ID == null || !(pair.Value is TItem))
						continue;
					var value = (TItem)pair.Value;
					// ids.Add returns false for an id already seen, so the first entry for an id
					// wins.
					if (!IsManaged(value) || !Matches(value) || !ids.Add(key.ID))
						continue;
					result.Add(new KeyValuePair<string, TItem>(key.ID, value));
				}
			}

			// Parents are merged only in Cumulative mode, and an entry whose id is already used
			// here is skipped, so a local item hides a parent item with the same id; the parent
			// merges its own parent only if its own mode is Cumulative.
			if (searchMode == SearchMode.Cumulative && parentCollection != null)
			{
				foreach (KeyValuePair<string, TItem> kvp in parentCollection.GetEntries())
				{
					if (ids.Add(kvp.Key))
						result.Add(kvp);
				}
			}
			return result;
		}

		#endregion
	}
}
