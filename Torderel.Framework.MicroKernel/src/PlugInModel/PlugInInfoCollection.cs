namespace Torderel.Framework.PlugInModel {
	using Torderel.Framework.Collections;
	using Torderel.Framework.ConfigurationModel;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.EventModel;
	using Torderel.Framework.ObjectBuilder;
	using Torderel.Framework.Properties;
	using Torderel.Framework.Utility;
	using Torderel.Framework.WorkItemModel;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Globalization;

	/// <summary>
	/// Represents a collection of <see cref="T:Torderel.Framework.PlugInModel.IPlugInInfo" /> objects.
	/// </summary>
	[DebuggerDisplay("PlugInInfoCollection: Count = {Count}")]
	public sealed class PlugInInfoCollection : ICollection, IEnumerable<IPlugInInfo> {
		[NotNull]
		private readonly ILifetimeContainer container;
		[NotNull]
		private readonly IReadWriteLocator locator;
		private readonly IBuilder<BuilderStage> builder;
		private readonly IAssemblyLoaderService assemblyLoaderService;
		[NotNull]
		private readonly WorkItem workItem;
		private readonly ITypeCatalog typeCatalog;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Torderel.Framework.PlugInModel.PlugInInfoCollection" /> class.
		/// </summary>
		/// <param name="container">The lifetime container.</param>
		/// <param name="locator">The locator.</param>
		/// <param name="builder">The builder, which is used to build up the plug-ins.</param>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedException"><paramref name="container" /> is <see langword="null" />.</exception>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedException"><paramref name="locator" /> is <see langword="null" />.</exception>
		public PlugInInfoCollection([NotNull] ILifetimeContainer container, [NotNull] IReadWriteLocator locator, IBuilder<BuilderStage> builder) {
			Guard.ArgumentNotNull(locator, "locator");
			this.container = container;
			this.locator = locator;
			this.builder = builder;
			// The work item is looked up in this locator or its parents; construction fails if
			// none is found, since every lock in this class uses its inner locator.
			this.workItem = locator.Get<WorkItem>(new DependencyResolutionLocatorKey(typeof(WorkItem), null), SearchMode.Up);
			Guard.MemberNotNull(this.workItem, "workItem");
			this.typeCatalog = this.workItem.Services.Get<ITypeCatalog>();
			this.assemblyLoaderService = this.workItem.Services.Get<IAssemblyLoaderService>();
			this.workItem.Services.Get<IConfigurationManager>();
		}

		/// <summary>
		/// Occurs when a plug-in is added.
		/// </summary>
		public event EventHandler<DataEventArgs<IPlugInInfo>> Added;
		/// <summary>
		/// Occurs when a plug-in is removed.
		/// </summary>
		public event EventHandler<DataEventArgs<IPlugInInfo>> Removed;

		/// <summary>
		/// Gets the plug-in with the specified name.
		/// </summary>
		/// <value>The  <see cref="T:Torderel.Framework.PlugInModel.IPlugInInfo" /> object for the specified the plug-in name.</value>
		public IPlugInInfo this[string plugInName] {
			get {
				return this.Get(plugInName);
			}
		}

		/// <summary>
		/// Gets the number of elements contained in this <see cref="T:Torderel.Framework.PlugInModel.PlugInInfoCollection" />.
		/// </summary>
		/// <value>The number of elements contained in this <see cref="T:Torderel.Framework.PlugInModel.PlugInInfoCollection" />.</value>
		public int Count {
			get {
				int count = 0;
				// Counting walks every locator entry, so the cost grows with everything registered
				// in the locator, not just plug-ins.
				lock (this.workItem.InnerLocator) {
					foreach (KeyValuePair<object, object> entry in this.locator) {
						DependencyResolutionLocatorKey key = entry.Key as DependencyResolutionLocatorKey;
						if (key != null && key.ID != null && entry.Value is IPlugInInfo) {
							count++;
						}
					}
				}
				return count;
			}
		}

		/// <summary>
		/// Adds a plug-in to the collection.
		/// </summary>
		/// <param name="plugIn">The plug-in to add.</param>
		/// <param name="policies">A list of policies that should be applied while the plug-in is built up.</param>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="plugIn" /> is <see langword="null" />.</exception>
		[ContractAnnotation("plugIn:null => halt")]
		/// <summary>
		/// Adds every plug-in of <paramref name="plugIns"/>.
		/// </summary>
		public void AddRange([NotNull, ItemNotNull] IEnumerable<IPlugInInfo> plugIns) {
			Guard.ArgumentNotNull(plugIns, nameof(plugIns));
			foreach (IPlugInInfo plugIn in plugIns) {
				Add(plugIn);
			}
		}

		public void Add([NotNull] IPlugInInfo plugIn, params PolicyList[] policies) {
			this.Add(plugIn, (IConfigurationContext)null, policies);
		}

		/// <summary>
		/// Adds a plug-in to the collection.
		/// </summary>
		/// <param name="plugIn">The plug-in to add.</param>
		/// <param name="policies">A list of policies that should be applied while the plug-in is built up.</param>
		/// <param name="componentContext">Specifies the used configuration context (the component context).</param>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="plugIn" /> is <see langword="null" />.</exception>
		[ContractAnnotation("plugIn:null => halt")]
		public void Add([NotNull] IPlugInInfo plugIn, [CanBeNull] IConfigurationContext componentContext, params PolicyList[] policies) {
			Guard.ArgumentNotNull(plugIn, "plugIn");
			// Well-known plug-in types are tried first; the general builder is used only for other
			// types, so an optional well-known plug-in that returned null is not built again.
			if (this.TryBuildWellKnownPlugInType(plugIn.GetType(), plugIn.PlugInName, componentContext, plugIn, policies) != null || plugIn.GetType() == typeof(AssemblyPlugIn) || plugIn.GetType() == typeof(ComponentPlugIn))
				return;
			this.Build(plugIn.GetType(), plugIn.PlugInName, componentContext, plugIn, policies);
		}

		/// <summary>
		/// Builds a new instance of the type <paramref name="typeToBuild" /> as plug-in and adds it to this plug-in collection.
		/// </summary>
		/// <param name="typeToBuild">The type of the plug-in to create.</param>
		/// <param name="plugInName">Name of the plug-in.</param>
		/// <param name="policies">A list of policies that should be applied while the plug-in is built up.</param>
		/// <returns>The associated <see cref="T:Torderel.Framework.PlugInModel.IPlugInInfo" /> object for the plug-in instance built up.</returns>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="typeToBuild" /> is <see langword="null" />.</exception>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="plugInName" /> is <see langword="null" /> or <see cref="F:System.String.Empty" />.</exception>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="typeToBuild" /> does not implement the interface <see cref="T:Torderel.Framework.PlugInModel.IPlugInInfo" />.</exception>
		[ContractAnnotation("typeToBuild:null => halt; plugInName:null => halt")]
		[CanBeNull]
		public IPlugInInfo AddNew([NotNull] Type typeToBuild, [NotNull] string plugInName, params PolicyList[] policies) {
			return this.AddNew(typeToBuild, plugInName, (IConfigurationContext)null, policies);
		}

		/// <summary>
		/// Builds a new instance of the type <paramref name="typeToBuild" /> as plug-in and adds it to this plug-in collection.
		/// </summary>
		/// <param name="typeToBuild">The type of the plug-in to create.</param>
		/// <param name="plugInName">Name of the plug-in.</param>
		/// <param name="componentContext">Specifies the used configuration context (the component context).</param>
		/// <param name="policies">A list of policies that should be applied while the plug-in is built up.</param>
		/// <returns>The associated <see cref="T:Torderel.Framework.PlugInModel.IPlugInInfo" /> object for the plug-in instance built up.</returns>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="typeToBuild" /> is <see langword="null" />.</exception>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="plugInName" /> is <see langword="null" /> or <see cref="F:System.String.Empty" />.</exception>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="typeToBuild" /> does not implement the interface <see cref="T:Torderel.Framework.PlugInModel.IPlugInInfo" />.</exception>
		[ContractAnnotation("typeToBuild:null => halt; plugInName:null => halt")]
		[CanBeNull]
		public IPlugInInfo AddNew([NotNull] Type typeToBuild, [NotNull] string plugInName, [CanBeNull] IConfigurationContext componentContext, params PolicyList[] policies) {
			Guard.ArgumentNotNull(typeToBuild, "typeToBuild");
			Guard.TypeIsAssignableFromType(typeof(IPlugInInfo), typeToBuild, "typeToBuild");
			Guard.ArgumentNotNullOrEmptyString(plugInName, "plugInName");
			// A null result from the well-known path, whether from an unsupported type or a
			// skipped optional plug-in, falls back to Build.
			return this.TryBuildWellKnownPlugInType(typeToBuild, plugInName, componentContext, null, policies) ?? this.Build(typeToBuild, plugInName, componentContext, null, policies);
		}

		/// <summary>
		/// Builds a new plug-in as an instance of type <typeparamref name="TTypeToBuild" /> and adds it to the plug-in collection.
		/// </summary>
		/// <typeparam name="TTypeToBuild">The type to build.</typeparam>
		/// <param name="plugInName">Name of the plug-in.</param>
		/// <param name="policies">A list of policies that should be applied while the plug-in is built up.</param>
		/// <returns>The instance of type <typeparamref name="TTypeToBuild" /> that was built up as plug-in.</returns>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="plugInName" /> is <see langword="null" />.</exception>
		[ContractAnnotation("plugInName:null => halt")]
		[CanBeNull]
		public TTypeToBuild AddNew<TTypeToBuild>([NotNull] string plugInName, params PolicyList[] policies) where TTypeToBuild : IPlugInInfo {
			// Casting through object lets a null result pass as default for TTypeToBuild instead
			// of throwing.
			return (TTypeToBuild)(object)this.AddNew(typeof(TTypeToBuild), plugInName, policies);
		}

		/// <summary>
		/// Builds a new plug-in as an instance of type <typeparamref name="TTypeToBuild" /> and adds it to the plug-in collection.
		/// </summary>
		/// <typeparam name="TTypeToBuild">The type to build.</typeparam>
		/// <param name="plugInName">Name of the plug-in.</param>
		/// <param name="componentContext">Specifies the used configuration context (the component context).</param>
		/// <param name="policies">A list of policies that should be applied while the plug-in is built up.</param>
		/// <returns>The instance of type <typeparamref name="TTypeToBuild" /> that was built up as plug-in.</returns>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="plugInName" /> is <see langword="null" />.</exception>
		[ContractAnnotation("plugInName:null => halt")]
		[CanBeNull]
		public TTypeToBuild AddNew<TTypeToBuild>([NotNull] string plugInName, [CanBeNull] IConfigurationContext componentContext, params PolicyList[] policies) where TTypeToBuild : IPlugInInfo {
			return (TTypeToBuild)(object)this.AddNew(typeof(TTypeToBuild), plugInName, componentContext, policies);
		}

		/// <summary>
		/// Determines whether this plug-in collection contains a plug-in with the specified name.
		/// </summary>
		/// <param name="plugInName">Name of the plug-in.</param>
		/// <returns>
		/// <see langword="true" /> if the specified plug-in exists in this plug-in collection; otherwise <see langword="false" />.
		/// </returns>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="plugInName" /> is <see langword="null" />.</exception>
		[ContractAnnotation("plugInName:null => halt")]
		[Pure]
		public bool Contains([NotNull] string plugInName) {
			return this.Get(plugInName) != null;
		}

		/// <summary>
		/// Determines whether this collection contains the specified plug-in.
		/// </summary>
		/// <param name="plugIn">The plug-in object to check.</param>
		/// <returns>
		/// 	<c>true</c> if this collection contains the specified plug-in; otherwise, <c>false</c>.
		/// </returns>
		[Pure]
		public bool ContainsObject(IPlugInInfo plugIn) {
			lock (this.workItem.InnerLocator)
				return this.container.Contains(plugIn);
		}

		/// <summary>
		/// Gets the plug-in with the specified name.
		/// </summary>
		/// <param name="plugInName">The name of the requested plug-in.</param>
		/// <returns>The requested plug-in if it could be found; otherwise <c>null</c>.</returns>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="plugInName" /> is <c>null</c>.</exception>
		[ContractAnnotation("plugInName:null => halt")]
		[Pure]
		[CanBeNull]
		public IPlugInInfo Get([NotNull] string plugInName) {
			Guard.ArgumentNotNull(plugInName, "plugInName");
			lock (this.workItem.InnerLocator) {
				foreach (KeyValuePair<object, object> entry in this.locator) {
					DependencyResolutionLocatorKey key = entry.Key as DependencyResolutionLocatorKey;
					// Name comparison is ordinal and case-sensitive through string equality; the
					// first matching key is returned, and the value is cast without a type check.
					if (key != null && key.ID == plugInName)
						return (IPlugInInfo)entry.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Removes the specified plug-in from the <see cref="T:Torderel.Framework.PlugInModel.PlugInInfoCollection" />.
		/// </summary>
		/// <param name="plugIn">The plug-in to remove.</param>
		/// <exception cref="T:Torderel.Framework.Exceptions.UncheckedArgumentNullException"><paramref name="plugIn" /> is <see langword="null" />.</exception>
		[ContractAnnotation("plugIn:null => halt")]
		public void Remove([NotNull] IPlugInInfo plugIn) {
			Guard.ArgumentNotNull(plugIn, "plugIn");
			lock (this.workItem.InnerLocator) {
				// Removing an object not held by the container is a silent no-op and raises no
				// Removed event.
				if (!this.container.Contains(plugIn))
					return;
				this.TearDownPlugIn(plugIn);
				this.OnRemoved(plugIn);
			}
		}

		/// <exception cref="T:System.ArgumentException">A plug-in with this name already exists.</exception>
		[CanBeNull]
		private IPlugInInfo Build(Type typeToBuild, string plugInName, IConfigurationContext componentContext, IPlugInInfo plugIn, params PolicyList[] transientPolicies) {
			lock (this.workItem.InnerLocator) {
				// Names must be unique; the check and the build run under one lock so two threads
				// cannot both pass the check for the same name.
				if (this.Contains(plugInName))
					throw Tracer.ErrorException(Namespace.TraceCategory, new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateID, new object[1] { plugInName })));
				try {
					// The builder is expected to register the result in the locator under
					// plugInName; a result that is not an IPlugInInfo is undone by tearing down
					// whatever ended up under that name, and null is returned without raising
					// Added.
					plugIn = this.builder.BuildUp(this.locator, typeToBuild, plugInName, plugIn, transientPolicies) as IPlugInInfo;
					if (plugIn == null) {
						plugIn = this[plugInName];
						if (plugIn != null)
							this.TearDownPlugIn(plugIn);
						return null;
					}
				} catch (Exception ex) {
					// A build failure removes any entry already registered under the name before
					// rethrowing, so a later retry with the same name does not hit the duplicate
					// check.
					Tracer.Error(Namespace.TraceCategory, ex);
					if (this.Contains(plugInName))
						this.TearDownPlugIn(this[plugInName]);
					throw;
				}
				if (componentContext != null)
					plugIn.Attributes.Add(new PlugInComponentLoadContextAttribute(componentContext));
			}
			// Added is raised after the lock is released for the builder path, whereas the
			// well-known path raises it inside the lock; handlers must not assume either.
			this.OnAdded(plugIn);
			return plugIn;
		}

		private void TearDownPlugIn(IPlugInInfo plugIn) {
			lock (this.workItem.InnerLocator) {
				// Teardown runs the builder first, then drops the object from the lifetime
				// container, then removes the first locator key whose ID equals the plug-in name;
				// the key is searched by name because the key's type part may differ from the
				// plug-in's runtime type.
				this.builder.TearDown<IPlugInInfo>(this.locator, plugIn);
				this.container.Remove(plugIn);
				DependencyResolutionLocatorKey resolutionLocatorKey = null;
				foreach (KeyValuePair<object, object> entry in this.locator) {
					DependencyResolutionLocatorKey key = entry.Key as DependencyResolutionLocatorKey;
					if (key != null && object.Equals(key.ID, plugIn.PlugInName)) {
						resolutionLocatorKey = key;
						break;
					}
				}
				// No locator entry under the name means the plug-in was only in the container, so
				// there is nothing more to remove.
				if (resolutionLocatorKey == null)
					return;
				this.locator.Remove(resolutionLocatorKey);
			}
		}

		/// <summary>
		/// Tries the build well known plug in type. Currently supported are instances of <see cref="T:Torderel.Framework.PlugInModel.AssemblyPlugIn" /> and <see cref="T:Torderel.Framework.PlugInModel.ComponentPlugIn" />.
		/// </summary>
		/// <param name="typeToBuild">The type to build.</param>
		/// <param name="plugInName">Name of the plug-in.</param>
		/// <param name="componentContext">Specifies the used configuration context (the component context).</param>
		/// <param name="plugInInfo">The plug-in info.</param>
		/// <param name="policies">A list of policies that should be applied while the plug-in is built up.</param>
		/// <exception cref="T:System.ArgumentException">A plug-in with this name already exists.</exception>
		/// <exception cref="T:System.Exception">The plug-in could not be built up for another reason. For example, the plug-in could not be loaded because a specific type is missing.</exception>
		[CanBeNull]
		private IPlugInInfo TryBuildWellKnownPlugInType(
		[NotNull] Type typeToBuild,
		[NotNull] string plugInName,
		[CanBeNull] IConfigurationContext componentContext,
		[CanBeNull] IPlugInInfo plugInInfo,
		[NotNull] [ItemNotNull] IEnumerable<PolicyList> policies) {
			// Only the exact types AssemblyPlugIn and ComponentPlugIn are handled here; subclasses
			// return null and go through the builder in Build.
			if (typeToBuild != typeof(AssemblyPlugIn) && typeToBuild != typeof(ComponentPlugIn))
				return null;
			lock (this.workItem.InnerLocator) {
				if (this.Contains(plugInName))
					throw Tracer.ErrorException(Namespace.TraceCategory, new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.DuplicateID, new object[1] { plugInName })));
				IPlugInHandlerPolicy plugInHandlerPolicy = null;
				try {
					// The first policy list that holds an IPlugInHandlerPolicy for this type and
					// name wins; later lists are not consulted.
					foreach (PolicyList policyList in policies) {
						if (policyList.Get<IPlugInHandlerPolicy>(typeToBuild, plugInName) != null) {
							plugInHandlerPolicy = policyList.Get<IPlugInHandlerPolicy>(typeToBuild, plugInName);
							break;
						}
					}
					if (typeToBuild == typeof(AssemblyPlugIn)) {
						if (plugInInfo == null)
							plugInInfo = new AssemblyPlugIn();
						// When the caller passed an instance whose runtime type does not match
						// typeToBuild, null is returned without registering anything, and Add then
						// falls through to the general Build path.
						AssemblyPlugIn assemblyPlugIn = plugInInfo as AssemblyPlugIn;
						if (assemblyPlugIn == null)
							return null;
						assemblyPlugIn.LoaderService = this.assemblyLoaderService;
						if (plugInHandlerPolicy != null)
							assemblyPlugIn.BindPlugIn(plugInName, plugInHandlerPolicy.Properties);
						assemblyPlugIn.OnBuiltUp(plugInName);
					} else if (typeToBuild == typeof(ComponentPlugIn)) {
						if (plugInInfo == null)
							plugInInfo = new ComponentPlugIn();
						ComponentPlugIn componentPlugIn = plugInInfo as ComponentPlugIn;
						if (componentPlugIn == null)
							return null;
						componentPlugIn.TypeCatalog = this.typeCatalog;
						if (plugInHandlerPolicy != null)
							componentPlugIn.BindPlugIn(plugInName, plugInHandlerPolicy.Properties);
						componentPlugIn.OnBuiltUp(plugInName);
					}
					// Registration in the locator and the lifetime container happens only after
					// OnBuiltUp succeeds, so a failure in binding or OnBuiltUp leaves nothing to
					// find under this name unless the plug-in registered itself.
					this.locator.Add(new DependencyResolutionLocatorKey(typeToBuild, plugInName), plugInInfo);
					this.container.Add(plugInInfo);
					if (componentContext != null)
						plugInInfo.Attributes.Add(new PlugInComponentLoadContextAttribute(componentContext));
					this.OnAdded(plugInInfo);
					return plugInInfo;
				} catch (Exception ex) {
					// An optional plug-in, meaning a handler policy was found and PlugInRequired
					// is false, swallows any failure: whatever was registered under its name is
					// torn down and null is returned, so callers such as Add see "nothing built"
					// instead of an exception.
					if (plugInHandlerPolicy != null && !plugInHandlerPolicy.PlugInRequired) {
						Tracer.Information(Namespace.TraceCategory, "Plug-in {0} is optional -> exception ignored!", new object[1] { plugInHandlerPolicy.PlugInName });
						IPlugInInfo plugInInfo1 = this[plugInName];
						if (plugInInfo1 != null)
							this.TearDownPlugIn(plugInInfo1);
						return null;
					}
					// A required plug-in, or one with no handler policy at all, is traced, any
					// partial registration under its name is removed, and the original exception
					// is rethrown unchanged.
					Tracer.Error(Namespace.TraceCategory, ex);
					if (this.Contains(plugInName))
						this.TearDownPlugIn(this[plugInName]);
					throw;
				}
			}
		}

		/// <summary>
		/// The event field is read twice, so a handler that unsubscribes on another thread between
		/// the check and the call can cause a null reference.
		/// </summary>
		private void OnAdded([NotNull] IPlugInInfo plugIn) {
			if (this.Added != null)
				this.Added(this, new DataEventArgs<IPlugInInfo>(plugIn));
		}

		private void OnRemoved([NotNull] IPlugInInfo plugIn) {
			if (this.Removed != null)
				this.Removed(this, new DataEventArgs<IPlugInInfo>(plugIn));
		}

		/// <summary>
		/// The lock on the inner locator is taken on the first MoveNext and released only when
		/// enumeration ends or the enumerator is disposed, so a foreach over this collection holds
		/// the same lock that Add, Remove and Get use for its whole duration.
		/// </summary>
		IEnumerator<IPlugInInfo> IEnumerable<IPlugInInfo>.GetEnumerator() {
			lock (this.workItem.InnerLocator) {
				foreach (KeyValuePair<object, object> entry in this.locator) {
					DependencyResolutionLocatorKey key = entry.Key as DependencyResolutionLocatorKey;
					// Only entries keyed by a DependencyResolutionLocatorKey with a non-null ID
					// and an IPlugInInfo value count as plug-ins; this filter matches the one in
					// Count, so Count and enumeration agree on the same locator contents.
					if (key != null && key.ID != null && entry.Value is IPlugInInfo) {
						IPlugInInfo current = (IPlugInInfo)entry.Value;
						yield return current;
					}
				}
			}
		}

		IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return ((IEnumerable<IPlugInInfo>)this).GetEnumerator();
		}

		void ICollection.CopyTo(Array array, int index) {
			// Copying goes through a temporary list so the locator lock is held only while the
			// list is filled, not while the target array is written.
			List<IPlugInInfo> plugIns = new List<IPlugInInfo>(this);
			((ICollection)plugIns).CopyTo(array, index);
		}

		/// <summary>
		/// Copies the plug-in info objects, which are managed by this <see cref="T:Torderel.Framework.PlugInModel.PlugInInfoCollection" />, to an existing one-dimensional <see cref="T:System.Array" />, starting at the specified array index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="T:System.Array" /> that is the destination of the elements copied from this instance.</param>
		/// <param name="index">The zero-based index in <paramref name="array" /> at which copying begins.</param>
		/// <exception cref="T:System.ArgumentException">The number of elements in this collection is greater than the available space from <paramref name="index" /> to the end of the destination <paramref name="array" />.</exception>
		public void CopyTo(IPlugInInfo[] array, int index) {
			((ICollection)this).CopyTo(array, index);
		}

		int ICollection.Count {
			get {
				return this.Count;
			}
		}

		bool ICollection.IsSynchronized {
			get {
				// Reports true because every operation locks SyncRoot, which is the work item's
				// inner locator and is shared with other users of that locator.
				return true;
			}
		}

		object ICollection.SyncRoot {
			get {
				return this.workItem.InnerLocator;
			}
		}
	}
}
