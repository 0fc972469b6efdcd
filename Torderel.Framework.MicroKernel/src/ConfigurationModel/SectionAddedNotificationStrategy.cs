namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Diagnostics;
    using ObjectBuilder;
    using WorkItemModel;

    /// <summary>
    /// A builder strategy that connects objects with OnSectionAddedFilteredByType methods to the
    /// work item's section-added notifications when they are built, and disconnects them at
    /// teardown.
    /// </summary>
    sealed class SectionAddedNotificationStrategy : BuilderStrategy
    {
        /// <summary>
        /// Called during the chain of responsibility for a build operation.
        /// </summary>
        /// <param name="context">The context of the build operation.</param>
        /// <param name="t">The <see cref="Type"/> to build up.</param>
        /// <param name="existing">The existing object to build up.</param>
        /// <param name="id">The id to be used to resolve the build operation.</param>
        /// <returns>
        /// The result of the buildup operation.
        /// </returns>
        public override object BuildUp(IBuilderContext context, Type t, object existing, string id)
        {
            Guard.ArgumentNotNull(context, nameof(context));

            // With no instance or type there is nothing to inspect, so the build proceeds
            // unchanged.
            if (existing == null || t == null)
            {
                return base.BuildUp(context, t, existing, id);
            }

            WorkItem workItem = GetWorkItem(context, existing);

            if (workItem != null)
            {
                // Only methods carrying the attribute are registered; inherited attributes count
                // too, since the lookup passes true.
                MethodInfo[] methods =
                    context.Policies.Get<ITypeReflectionPolicy>(t, null).Methods
                    .Where(
                           methodInfo =>
                           methodInfo.GetCustomAttributes(typeof(OnSectionAddedFilteredByTypeAttribute), true).Any())
                    .ToArray();

                if (methods.Length > 0)
                {
                    OnSectionAddedAttributeInspector.Register(methods, existing, workItem);
                }
            }

            return base.BuildUp(context, t, existing, id);
        }

        private static WorkItem GetWorkItem(IBuilderContext context, object item)
        {
            // A work item being built registers with itself; any other object uses the work item
            // found through the build context's locator.
            return item as WorkItem ?? ((IReadableLocator)context.Locator).Get<WorkItem>(new DependencyResolutionLocatorKey(typeof(WorkItem), null));
        }

        /// <summary>
        /// Called during the chain of responsibility for a teardown operation.
        /// </summary>
        /// <param name="context">The context of the teardown operation.</param>
        /// <param name="item">The item to be torn down.</param>
        /// <returns>
        /// The result of the teardown operation.
        /// </returns>
        public override object TearDown(IBuilderContext context, object item)
        {
            Guard.ArgumentNotNull(context, nameof(context));
            Guard.ArgumentNotNull(item, nameof(item));

            WorkItem workItem = GetWorkItem(context, item);

            // A terminated work item is not unregistered from, matching the skip in
            // ConfigurationManagerCache.Dispose.
            if (workItem != null && (workItem.Status != WorkItemStatus.Terminated))
            {
                MethodInfo[] methods =
                    context.Policies.Get<ITypeReflectionPolicy>(item.GetType(), null).Methods
                    .Where(
                           methodInfo =>
                           methodInfo.GetCustomAttributes(typeof(OnSectionAddedFilteredByTypeAttribute), true).Any())
                    .ToArray();

                if (methods.Length > 0)
                {
                    OnSectionAddedAttributeInspector.Unregister(methods, item, workItem);
                }
            }

            return base.TearDown(context, item);
        }
    }
}
