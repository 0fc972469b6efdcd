using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;


namespace Torderel.Framework.WorkItemModel
{
    /// <summary>
    /// Microkernel implementation of the <see cref="IWorkItemManager"/>.
    /// </summary>
    [Service(typeof(IWorkItemManager))]
    public sealed class WorkItemManager : IWorkItemManager
    {
        private readonly ITypeCatalog typeCatalog;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkItemManager"/> class.
        /// </summary>
        /// <param name="typeCatalog">The <see cref="ITypeCatalog"/> used for searching registered work items.</param>
        public WorkItemManager([ServiceDependency] ITypeCatalog typeCatalog)
        {
            this.typeCatalog = typeCatalog;
        }

        /// <summary>
        /// Finds the work item of the given type within the <paramref name="parentWorkItem"/>.
        /// </summary>
        /// <param name="parentWorkItem">The work item instance requesting the new work item.</param>
        /// <param name="registrationKey">The registration key of the work item in the type catalog.</param>
        /// <returns>A work item of the specified type if one was found in the type catalog;
        /// otherwise, <see langword="null"/>.</returns>        
        public WorkItem GetWorkItem(WorkItem parentWorkItem, string registrationKey)
        {
            Guard.ArgumentNotNull(parentWorkItem, "parentWorkItem");
            Guard.ArgumentNotNullOrEmptyString(registrationKey, "registrationKey");

            Type workItemType = typeCatalog.GetRegisteredType(registrationKey);
            if (workItemType != null)
            {
                return GetWorkItemInstance(parentWorkItem, workItemType);
            }
            else
            {
                Tracer.Information(Namespace.TraceCategory,
                    string.Format(CultureInfo.InvariantCulture, Properties.Resources.WorkItemNotAvailable, registrationKey));
                return null;
            }
        }

        /// <summary>
        /// Finds the work item of the given type within the <paramref name="parentWorkItem"/>.
        /// </summary>
        /// <param name="parentWorkItem">The work item instance requesting the new work item.</param>
        /// <param name="workItemType">Type of work item to instantiate.</param>
        /// <returns>A work item of the specified type if one was found in the type catalog;
        /// otherwise, <see langword="null"/>.</returns>
        public WorkItem GetWorkItem(WorkItem parentWorkItem, Type workItemType)
        {
            Guard.ArgumentNotNull(parentWorkItem, "parentWorkItem");
            Guard.ArgumentNotNull(workItemType, "workItemType");

            if (workItemType.IsInterface)
            {
                // An interface is resolved to its registered concrete type; if nothing is
                // registered the result is null and the method falls through to the not-available
                // branch.
                workItemType = typeCatalog.GetRegisteredType(workItemType);
            }

            // A registered type that does not derive from WorkItem is rejected with the same trace
            // and null result as an unregistered one.
            if (workItemType != null && typeof(WorkItem).IsAssignableFrom(workItemType))
            {
                return GetWorkItemInstance(parentWorkItem, workItemType);
            }
            else
            {
                // When the interface lookup failed, workItemType is null here, so the message is
                // formatted with a null argument.
                Tracer.Information(Namespace.TraceCategory,
                                   string.Format(CultureInfo.InvariantCulture, Properties.Resources.WorkItemNotAvailable, workItemType));
                return null;
            }
        }

        /// <summary>
        /// Finds the work item of the given type within the <paramref name="parentWorkItem"/>.
        /// </summary>
        /// <param name="parentWorkItem">The work item instance requesting the new work item.</param>
        /// <typeparam name="T">Type of the work item to search for.</typeparam>
        /// <returns>A work item of the given type if one was found in the type catalog;
        /// otherwise, <see langword="null"/>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter",
            Justification = "We have both methods with Type as a parameter as well as overloads with the type as a generic type." +
                            "Type as a parameter follows the framework code while the generic method reduces casting.")]
        public T GetWorkItem<T>(WorkItem parentWorkItem) where T : class
        {
            // The cast uses "as", so a found work item that is not a T comes back as null rather
            // than throwing.
            return GetWorkItem(parentWorkItem, typeof(T)) as T;
        }

        /// <summary>
        /// Create a work item of the given type within the <paramref name="parentWorkItem"/>.
        /// </summary>
        /// <param name="parentWorkItem">The work item instance requesting the new work item.</param>
        /// <param name="type">Type of the work item to instantiate.</param>
        /// <returns>The created work item.</returns>
        private static WorkItem GetWorkItemInstance(WorkItem parentWorkItem, Type type)
        {
            // Inherit is false, so a WorkItemAttribute declared only on a base class is ignored
            // and the type is always created new under the parent.
            var attributes = (WorkItemAttribute[])type.GetCustomAttributes(typeof(WorkItemAttribute), false);
            if (attributes != null && attributes.Length > 0)
            {
                // AllowMultiple permits several attributes on one type, but only the first
                // returned is consulted for the singleton flags.
                var attribute = attributes[0];

                // GlobalSingleton is checked before Singleton, so when both are set the instance
                // lives under the root and is shared across all parents.
                if (attribute.GlobalSingleton)
                {
                    // The search and the new instance both use the root's children, so a matching
                    // child created under any other parent is not found here.
                    return GetExistingWorkItem(parentWorkItem.RootWorkItem, type) 
                        ?? parentWorkItem.RootWorkItem.WorkItems.AddNew(type);
                }

                if (attribute.Singleton)
                {
                    WorkItem existingOne = GetExistingWorkItem(parentWorkItem, type);
                    if (existingOne != null)
                    {
                        return existingOne;
                    }
                }
            }

            // Reached for types without the attribute, with neither flag set, or with Singleton
            // set but no existing child, so each call adds another child.
            return parentWorkItem.WorkItems.AddNew(type);
        }


        private static WorkItem GetExistingWorkItem(WorkItem parentWorkItem, Type type)
        {
            // Only direct children of the given work item are scanned, not grandchildren; the
            // first match in enumeration order wins.
            foreach (KeyValuePair<string, WorkItem> workItemInfo in parentWorkItem.WorkItems)
            {
                // Exact type equality is required, so an instance of a subclass does not count as
                // an existing instance of its base type.
                if (workItemInfo.Value.GetType() == type)
                {
                    return workItemInfo.Value;
                }
            }

            return null;
        }
    }
}
