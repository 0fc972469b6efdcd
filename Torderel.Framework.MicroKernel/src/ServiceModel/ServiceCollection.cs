/*
 * Keeps a work item's services in a shared locator keyed by the type each is registered as, with a
 * lifetime container holding the instances that belong here. Add and AddNew go through Build,
 * which has the object builder create or build up the instance and then registers it. AddOnDemand
 * stores a placeholder that GetLocal swaps for a built service on the first Get. Lookups try the
 * local locator first and then the parent collection, and this lock is never held while the parent
 * is asked. Every method locks the locator, which is also the SyncRoot, and events are raised
 * after the lock is released.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ServiceModel
{
	/// <summary>
	/// The services of a work item, registered in its locator under the type they are registered
	/// as. A service not found here is looked up in the parent work item's services.
	/// </summary>
	public class ServiceCollection : ICollection, IEnumerable<KeyValuePair<Type, object>>
	{
		/// <summary>
		/// Shared with the object builder, which may add entries of its own; only keys with a type
		/// and no ID are taken as services here.
		/// </summary>
		[NotNull]
		private readonly IReadWriteLocator locator;
		/// <summary>
		/// Holds the instances owned by this collection, placeholders included. Membership decides
		/// whether an instance is built up again, torn down or enumerated.
		/// </summary>
		private readonly ILifetimeContainer container;
		private readonly IBuilder<BuilderStage> builder;
		private readonly ServiceCollection parent;

		public ServiceCollection(ILifetimeContainer container, [NotNull] IReadWriteLocator locator, IBuilder<BuilderStage> builder, [CanBeNull] ServiceCollection parent)
		{
			Guard.ArgumentNotNull(locator, nameof(locator));
			this.container = container;
			this.locator = locator;
			this.builder = builder;
			this.parent = parent;
		}

		public event EventHandler<DataEventArgs<object>> Added;

		public event EventHandler<DataEventArgs<object>> Removed;

		#region Add

		public void Add<TService>([NotNull] TService serviceInstance)
		{
			Add(typeof(TService), serviceInstance);
		}

		public void Add([NotNull] Type serviceType, [NotNull] object serviceInstance)
		{
			Guard.ArgumentNotNull(serviceType, nameof(serviceType));
			Guard.ArgumentNotNull(serviceInstance, nameof(serviceInstance));
			// The instance's runtime type is what gets built up, while the given type is the key.
			// For example, Add<IFoo>(new Foo()) builds up the Foo object and registers it as IFoo.
			Build(serviceInstance.GetType(), serviceType, serviceInstance);
		}

		[NotNull]
		public TService AddNew<TService>()
		{
			return (TService)AddNew(typeof(TService), typeof(TService));
		}

		[NotNull]
		public TService AddNew<TService, TRegisterAs>()
			where TService : TRegisterAs
		{
			return (TService)AddNew(typeof(TService), typeof(TRegisterAs));
		}

		[NotNull]
		public object AddNew([NotNull] Type serviceType)
		{
			return AddNew(serviceType, serviceType);
		}

		[NotNull]
		public object AddNew([NotNull] Type serviceType, [NotNull] Type registerAs)
		{
			Guard.ArgumentNotNull(serviceType, nameof(serviceType));
			Guard.ArgumentNotNull(registerAs, nameof(registerAs));
			// A null instance makes Build create a new object of serviceType.
			return Build(serviceType, registerAs, null);
		}

		/// <summary>
		/// Registers <paramref name="serviceType"/> so that it is built on the first
		/// <see cref="Get(Type)"/>.
		/// </summary>
		public void AddOnDemand<TService>()
		{
			AddOnDemand(typeof(TService), typeof(TService));
		}

		public void AddOnDemand<TService, TRegisterAs>()
		{
			AddOnDemand(typeof(TService), typeof(TRegisterAs));
		}

		public void AddOnDemand([NotNull] Type serviceType)
		{
			AddOnDemand(serviceType, serviceType);
		}

		public void AddOnDemand([NotNull] Type serviceType, [CanBeNull] Type registerAs)
		{
			Guard.ArgumentNotNull(serviceType, nameof(serviceType));
			if (registerAs == null)
				registerAs = serviceType;
			Guard.TypeIsAssignableFromType(registerAs, serviceType, nameof(serviceType));

			// This is the same key shape that Build and GetLocal use, so Get finds the placeholder
			// and a second registration of registerAs is refused.
			var key = new DependencyResolutionLocatorKey(registerAs, null);
			lock (locator)
			{
				if (locator.Contains(key, SearchMode.Local))
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateService, registerAs.FullName));

				// The placeholder is held in the container too, so it is enumerated like a built
				// service until the first Get replaces it. No Added event is raised for it.
				var placeholder = new DemandAddPlaceholder(serviceType);
				locator.Add(key, placeholder);
				container.Add(placeholder);
			}
		}

		/// <summary>
		/// Registers an existing instance as a dependency without building it.
		/// </summary>
		[NotNull]
		public DependencyResolutionLocatorKey RegisterDependency<TService>([NotNull] TService serviceInstance)
		{
			return RegisterDependency(typeof(TService), serviceInstance);
		}

		[NotNull]
		public DependencyResolutionLocatorKey RegisterDependency([NotNull] Type registerAs, [NotNull] object serviceInstance)
		{
			Guard.ArgumentNotNull(registerAs, nameof(registerAs));
			Guard.ArgumentNotNull(serviceInstance, nameof(serviceInstance));
			if (serviceInstance.GetType().IsValueType)
				throw new ArgumentException(Resources.ValueTypeNotSupported);
			Guard.TypeIsAssignableFromType(registerAs, serviceInstance.GetType(), nameof(serviceInstance));

			var key = new DependencyResolutionLocatorKey(registerAs, null);
			lock (locator)
			{
				if (locator.Contains(key, SearchMode.Local))
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateService, registerAs.FullName));

				locator.Add(key, serviceInstance);
				// The instance may already be held through another registration, so it is added to
				// the container only once; Added is raised either way.
				if (!container.Contains(serviceInstance))
					container.Add(serviceInstance);
			}
			OnAdded(serviceInstance);
			return key;
		}

		public void UnregisterDependency([NotNull] DependencyResolutionLocatorKey key)
		{
			Guard.ArgumentNotNull(key, nameof(key));
			lock (locator)
			{
				// Only this collection's own registration is removed; a parent's entry of the same
				// type is untouched.
				object item = locator.Get(key, SearchMode.Local);
				if (item == null)
					return;
				locator.Remove(key);
				// The instance leaves the container only when no other key still maps to it,
				// because the same object can be registered under several types. Unlike Remove,
				// this tears nothing down and raises no Removed event.
				if (container.Contains(item) && !locator.Any(pair => ReferenceEquals(pair.Value, item)))
					container.Remove(item);
			}
		}

		#endregion

		#region Contains / Get

		[Pure]
		public bool Contains<TService>()
		{
			return Contains(typeof(TService), SearchMode.Up);
		}

		[Pure]
		public bool Contains([NotNull] Type serviceType)
		{
			return Contains(serviceType, SearchMode.Up);
		}

		[Pure]
		public bool ContainsLocal([NotNull] Type serviceType)
		{
			return Contains(serviceType, SearchMode.Local);
		}

		[Pure]
		public bool Contains([NotNull] Type serviceType, SearchMode searchMode)
		{
			Guard.ArgumentNotNull(serviceType, nameof(serviceType));
			lock (locator)
			{
				// A placeholder counts as present, so this is true for an on-demand service that
				// has not been built yet.
				if (locator.Contains(new DependencyResolutionLocatorKey(serviceType, null), SearchMode.Local))
					return true;
			}
			// The parent is asked outside this lock, so the locks of two collections are never
			// held at once.
			return searchMode != SearchMode.Local && parent != null && parent.Contains(serviceType, searchMode);
		}

		[Pure, CanBeNull]
		public TService Get<TService>()
		{
			return (TService)Get(typeof(TService), false);
		}

		[Pure]
		[ContractAnnotation("ensureExists:true=>notnull;ensureExists:false=>canbenull")]
		public TService Get<TService>(bool ensureExists)
		{
			return (TService)Get(typeof(TService), ensureExists);
		}

		[Pure, CanBeNull]
		public object Get([NotNull] Type serviceType)
		{
			return Get(serviceType, false);
		}

		/// <summary>
		/// Gets the service registered as <paramref name="serviceType"/>, here or in a parent.
		/// </summary>
		/// <exception cref="ServiceMissingException">No such service while <paramref name="ensureExists"/> is set.</exception>
		[ContractAnnotation("ensureExists:true=>notnull;ensureExists:false=>canbenull")]
		public object Get([NotNull] Type serviceType, bool ensureExists)
		{
			Guard.ArgumentNotNull(serviceType, nameof(serviceType));

			// The local lookup comes first, and it builds an on-demand service if it finds a
			// placeholder. A service here hides a parent's service of the same type.
			object result = GetLocal(serviceType);
			if (result == null && parent != null)
				result = parent.Get(serviceType, false);

			if (result == null && ensureExists)
			{
				Tracer.Error(Namespace.TraceCategory, Resources.ServiceMissingExceptionSimpleMessage, serviceType);
				throw new ServiceMissingException(serviceType);
			}
			return result;
		}

		#endregion

		#region Remove

		public void Remove<TService>()
		{
			Remove(typeof(TService));
		}

		/// <summary>
		/// Removes the service registered here as <paramref name="serviceType"/>; once no other
		/// registration holds it, it is torn down.
		/// </summary>
		public void Remove([NotNull] Type serviceType)
		{
			Guard.ArgumentNotNull(serviceType, nameof(serviceType));
			var key = new DependencyResolutionLocatorKey(serviceType, null);
			object serviceInstance;
			bool lastReference = false;
			lock (locator)
			{
				serviceInstance = locator.Get(key, SearchMode.Local);
				if (serviceInstance == null)
					return;

				locator.Remove(key);
				// The same instance may remain under another key, for example a service added as
				// IFoo and registered again as IBar. In that case only this key goes, with no
				// teardown and no event.
				if (locator.All(kvp => !ReferenceEquals(kvp.Value, serviceInstance)))
				{
					lastReference = true;
					bool isPlaceholder = serviceInstance is DemandAddPlaceholder;
					// Placeholders were never built, so there is nothing to tear down. An instance
					// that the container does not hold is dropped without teardown.
					if (!isPlaceholder && container.Contains(serviceInstance))
						builder.TearDown(locator, serviceInstance);
					container.Remove(serviceInstance);
					// A placeholder was never announced through Added, so its removal raises no
					// Removed.
					if (isPlaceholder)
						return;
				}
			}
			// Removed is raised after the lock is released, and only when the instance is gone
			// from every key.
			if (lastReference)
				OnRemoved(serviceInstance);
		}

		#endregion

		public IEnumerator<KeyValuePair<Type, object>> GetEnumerator()
		{
			// The matching entries are copied into a list under the lock, so callers enumerate a
			// snapshot without holding the lock.
			var list = new List<KeyValuePair<Type, object>>();
			lock (locator)
			{
				foreach (KeyValuePair<object, object> kvp in locator)
				{
					// Only keys of exactly this type are taken, not subclasses, and their ID must
					// be null. This skips the builder's other entries, as well as any value the
					// container does not hold.
					var key = kvp.Key != null && kvp.Key.GetType() == typeof(DependencyResolutionLocatorKey) ? (DependencyResolutionLocatorKey)kvp.Key : null;
					if (key != null && key.ID == null && key.Type != null && container.Contains(kvp.Value))
						list.Add(new KeyValuePair<Type, object>(key.Type, kvp.Value));
				}
			}
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		void ICollection.CopyTo(Array array, int index)
		{
			throw new NotSupportedException();
		}

		int ICollection.Count
		{
			// This is LINQ's Count over this enumerable, so each call takes a fresh snapshot.
			get { return this.Count(); }
		}

		bool ICollection.IsSynchronized
		{
			get { return true; }
		}

		object ICollection.SyncRoot
		{
			// Both sync roots are the locator, so a caller that locks it shuts out every method of
			// this collection.
			get { return locator; }
		}

		/// <summary>
		/// The object to lock on while the services are changed.
		/// </summary>
		[NotNull]
		public object SyncRoot
		{
			get { return locator; }
		}

		protected virtual void OnAdded([NotNull] object service)
		{
			Added?.Invoke(this, new DataEventArgs<object>(service));
		}

		protected virtual void OnRemoved([NotNull] object service)
		{
			Removed?.Invoke(this, new DataEventArgs<object>(service));
		}

		#region Implementation

		[CanBeNull]
		private object GetLocal(Type serviceType)
		{
			var key = new DependencyResolutionLocatorKey(serviceType, null);
			lock (locator)
			{
				object result = locator.Get(key, SearchMode.Local);
				var placeholder = result as DemandAddPlaceholder;
				if (placeholder != null)
				{
					// The placeholder must leave the locator before Build runs, because Build
					// throws when the register key is already present.
					locator.Remove(key);
					container.Remove(placeholder);
					try
					{
						// Build locks the locator again; the lock is re-entrant on the same
						// thread, so this call does not block.
						result = Build(placeholder.TypeToCreate, serviceType, null);
					}
					catch (Exception)
					{
						// The service stays on demand, so a later Get tries again.
						locator.Add(key, placeholder);
						container.Add(placeholder);
						throw;
					}
				}
				return result;
			}
		}

		[NotNull]
		private object Build([NotNull] Type typeToBuild, [NotNull] Type typeToRegisterAs, [CanBeNull] object serviceInstance)
		{
			Guard.TypeIsAssignableFromType(typeToRegisterAs, typeToBuild, nameof(typeToBuild));

			var registerKey = new DependencyResolutionLocatorKey(typeToRegisterAs, null);
			lock (locator)
			{
				if (locator.Contains(registerKey, SearchMode.Local))
				{
					Tracer.Error(Namespace.TraceCategory, Resources.DuplicateService, typeToRegisterAs.FullName);
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateService, typeToRegisterAs.FullName));
				}

				// There are three cases. With no instance, the builder creates one. An instance
				// not yet held is built up and adopted. An instance already held, for example one
				// registered under another type, is only registered again.
				if (serviceInstance == null || !container.Contains(serviceInstance))
				{
					var policies = new PolicyList();
					policies.Set<ISingletonPolicy>(new SingletonPolicy(true), typeToBuild, null);
					serviceInstance = builder.BuildUp(locator, typeToBuild, null, serviceInstance, policies);

					// The object builder registers the service under its own type; only the type it is
					// registered as stays.
					var builtKey = new DependencyResolutionLocatorKey(typeToBuild, null);
					// Example: AddNew<Foo, IFoo>() leaves only (IFoo, null) mapped to the Foo, so
					// Get<Foo>() on this collection finds nothing locally. When the two types are
					// equal, the entry stays and serves as the registration.
					if (typeToBuild != typeToRegisterAs && ReferenceEquals(locator.Get(builtKey, SearchMode.Local), serviceInstance))
						locator.Remove(builtKey);
				}

				// When the builder has already registered the instance under the register key (the
				// types are equal), it is not added twice.
				if (!locator.Contains(registerKey, SearchMode.Local))
					locator.Add(registerKey, serviceInstance);
				if (!container.Contains(serviceInstance))
					container.Add(serviceInstance);
			}

			// Raised for every successful Build, after the lock is released.
			OnAdded(serviceInstance);
			return serviceInstance;
		}

		#endregion
	}
}
