using Torderel.Framework.ApplicationModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.WorkItemModel;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Helper methods for called in the optimized functions.
	/// Can also be used by classes that are optimized with the new
	/// builder.
	/// </summary>
	public static class ZeroReflectionHelper
	{
		/// <summary>
		/// Handles the notification after the object was built.
		/// </summary>
		/// <param name="context">Reference to the builder context.</param>
		/// <param name="existing">The existing.</param>
		/// <param name="teardownCode">if set to <c>true</c> [teardown code].</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"),ContractAnnotation("context:null => halt")]
		public static void HandleObjectBuiltNotification([NotNull] IBuilderContext context,object existing, bool teardownCode)
		{
			Guard.ArgumentNotNull(context, "context");
			// The work item is resolved from the locator with a null id, which is the work item
			// that owns this build.
			WorkItem builtWorkItem = GetItem<WorkItem>(context, null);
			ObjectBuiltNotificationPolicy.ItemNotification removedNotification;

			ObjectBuiltNotificationPolicy builtPolicy = context.Policies.Get<ObjectBuiltNotificationPolicy>((Type)null, (string)null);
			if (teardownCode)
			{
				// Removed delegates run on tear down; added delegates run otherwise, but never
				// when the built object is that work item itself.
				if (builtWorkItem != null && builtPolicy.RemovedDelegates.TryGetValue(builtWorkItem, out removedNotification))
				{
					removedNotification(existing);
				}
			}
			else if (builtWorkItem != null && builtWorkItem != existing && builtPolicy.AddedDelegates.TryGetValue(builtWorkItem, out removedNotification))
			{
				removedNotification(existing);
			}
		}

		[ContractAnnotation("context:null => halt")]
		public static T GetItem<T>([NotNull] IBuilderContext context, string idToGet)
		{
			Guard.ArgumentNotNull(context, "context");
			return (T)context.Locator.Get(new DependencyResolutionLocatorKey(typeof(T), idToGet));
		}

		[ContractAnnotation("context:null => halt")]
		public static void HandlePlugInHandler([NotNull] IBuilderContext context, Type typeToBuild, IPlugInHandler existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			var policy = context.Policies.Get<IPlugInHandlerPolicy>(typeToBuild, idToBuild);

			if (policy != null && policy.PlugInName != null && existing != null)
			{
				// Attempt to bind to plug in
				existing.BindPlugIn(policy.PlugInName, policy.Properties);
			}
		}

		[ContractAnnotation("context:null => halt")]
		public static bool IsSingleton([NotNull] IBuilderContext context, Type typeToBuild, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			var policy = context.Policies.Get<ISingletonPolicy>(typeToBuild, idToBuild);
			return policy != null && policy.IsSingleton;
		}

		[ContractAnnotation("context:null => halt")]
		public static void RegisterObject([NotNull] IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			// Registration happens only when a local lifetime container exists. Otherwise the
			// object is neither cached in the locator nor tracked.
			var lifetime = context.Locator.Get<ILifetimeContainer>(typeof(ILifetimeContainer), SearchMode.Local);
			if (lifetime != null)
			{
				// Add to locator cache if available
				context.Locator.Add(new DependencyResolutionLocatorKey(typeToBuild, idToBuild), existing);

				// Add to lifetime container
				lifetime.Add(existing);
			}
		}

		[ContractAnnotation("context:null => halt")]
		public static object HandleRemoteServiceCreation([NotNull] IBuilderContext context, Type typeToBuild, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			var remoteServices = context.Policies.Get<RemoteServicesPolicy>((Type)null, (string)null);
			object obj = null;
			// Only interfaces get proxies, and only when a RemoteServicesPolicy is set. In every
			// other case null is returned so normal creation continues.
			if (remoteServices != null && typeToBuild != null && typeToBuild.IsInterface)
			{
				var creatorPolicy = context.Policies.Get<IProxyCreatorPolicy>(typeToBuild, idToBuild);
				if (creatorPolicy != null)
				{
					var service = creatorPolicy.ProxyCreator;
					if (service != null)
					{
						string endPointName = RemoteServiceHelper.GetEndpointKeyForService(typeToBuild, idToBuild);
						return service.CreateProxy(endPointName);
					}
				}
			}
			return obj;
		}

		public static void HandleConfigurationPersistence(IBuilderContext context, Type typeToPersist, object value, ConfigurationDependencyAttribute dependencyAttribute)
		{
			var strategy = new ConfigurationPersistenceStrategy();
			strategy.SavePropertyValue(context, dependencyAttribute, null, typeToPersist, value);
		}

		/// <summary>
		/// Handles the root work item initialization.
		/// </summary>
		/// <param name="context">The context.</param>
		public static void HandleRootWorkItemInitialization(IBuilderContext context)
		{
			// The callback is looked up once and kept in a static field, so it is shared by every
			// builder and context in the process.
			if (rootWorkItemInitializationCallback == null)
			{
				Guard.ArgumentNotNull(context, "context");
				IBuilderStrategy builderStrategy = context.HeadOfChain;
				while (builderStrategy != null)
				{
					RootWorkItemInitializationStrategy initializationStrategy = builderStrategy as RootWorkItemInitializationStrategy;
					if (initializationStrategy != null)
					{
						rootWorkItemInitializationCallback = initializationStrategy.callback;
						break;
					}
					builderStrategy = context.GetNextInChain(builderStrategy);
				}
			}
			if (rootWorkItemInitializationCallback != null)
				rootWorkItemInitializationCallback();
		}

		/// <summary>
		/// Handles the work item parent initialization.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="typeToBuild">The type to build.</param>
		/// <param name="idToBuild">The id to build.</param>
		/// <param name="parentWorkItem">The parent work item.</param>
		/// <param name="existing">The existing.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"),
		 ContractAnnotation("context:null => halt")]
		public static void HandleWorkItemParentInitialization([NotNull] IBuilderContext context, Type typeToBuild, string idToBuild, WorkItem parentWorkItem, WorkItem existing)
		{
			Guard.ArgumentNotNull(context, "context");
			Guard.ArgumentNotNull(existing, "existing");
			IPropertySetterPolicy setter = context.Policies.Get<IPropertySetterPolicy>(typeToBuild, idToBuild);
			IPropertySetterInfo setterInfo;
			// A "Parent" setter policy takes precedence over the passed parentWorkItem. A value
			// that is not a WorkItem sets Parent to null.
			if (setter != null && setter.Properties.TryGetValue("Parent", out setterInfo))
			{
				parentWorkItem = (setterInfo.GetValue(context, typeToBuild, idToBuild, null) as WorkItem);
			}
			existing.Parent = parentWorkItem;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"),ContractAnnotation("context:null => halt")]
		public static void HandleConfigurationContextNotification([NotNull] IBuilderContext context, [NotNull] EventHandler methodToCall)
		{
			var configurationManager = GetItem<IConfigurationManager>(context, null);
			if (configurationManager != null)
			{
                Guard.ArgumentNotNull(methodToCall, "methodToCall");
                // Iterates a copy so handlers can change ConfigurationContexts without breaking
                // the loop.
                foreach (var configurationContext in new List<IConfigurationContext>(configurationManager.ConfigurationContexts))
				{
					methodToCall(configurationManager, new ConfigurationContextEventArgs(configurationContext));
				}
			}
		}

		private static RootWorkItemInitializationStrategy.RootWorkItemInitializationCallback rootWorkItemInitializationCallback;
	}
}
