using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.EventModel
{
    /// <summary>
    /// Cares about scanning the underlying object to find decorations for <see cref="WorkItemModel.WorkItem"/> integration.
    /// This was done in <see cref="WorkItem"/> before, but this isn't good design for a separation of work areas.
    /// </summary>
    public sealed class EventBrokerStrategy : BuilderStrategy
    {
        /// <summary>
        /// Called during the chain of responsibility for a <c>BuildUp</c> operation. The
        /// PostInit method on the strategy is called only once during the operation.
        /// </summary>
        /// <param name="context">Context of the build operation.</param>
        /// <param name="t">Type of object being built.</param>
        /// <param name="existing">The object that was built.</param>
        /// <param name="id">The ID (name) for the object.</param>
        /// <returns>The results of the operation.</returns>
        public override object BuildUp(IBuilderContext context, Type t, object existing, string id)
        {
            WorkItem workItem = GetWorkItem(context, existing);
            if (workItem != null)
            {
                Guard.ArgumentNotNull(context, nameof(context));
                // The policy is passed on unchecked, so one must exist for t whenever a work item
                // is found.
                ITypeReflectionPolicy policy = context.Policies.Get<ITypeReflectionPolicy>(t);
                ProcessPublishers(policy, existing, workItem, true);
                ProcessSubscribers(policy, existing, workItem, true);
            }

            // Wiring happens before the rest of the strategy chain runs, on build and teardown
            // alike.
            return base.BuildUp(context, t, existing, id);
        }

        /// <summary>
        /// <para>Called during the chain of responsibility for a teardown operation.</para>
        /// </summary>
        /// <param name="context">Context of the build operation. </param>
        /// <param name="item">Object being torn down.</param>
        /// <returns>The results of the operation.</returns>
        public override object TearDown(IBuilderContext context, object item)
        {
            WorkItem workItem = GetWorkItem(context, item);
            if (workItem != null)
            {
                Guard.ArgumentNotNull(item, nameof(item));
                Guard.ArgumentNotNull(context, nameof(context));

                // Teardown keys the policy on the runtime type of the item; when no policy is
                // found, nothing is unwired.
                ITypeReflectionPolicy policy = context.Policies.Get<ITypeReflectionPolicy>(item.GetType());
                if (policy != null)
                {
                    ProcessPublishers(policy, item, workItem, false);
                    ProcessSubscribers(policy, item, workItem, false);
                }
            }

            return base.TearDown(context, item);
        }

        /// <summary>
        /// A work item being built is its own work item, so its decorated members wire to its own
        /// topics. Any other object uses the work item registered under the WorkItem type with a
        /// null id, and the result may be null.
        /// </summary>
        private static WorkItem GetWorkItem(IBuilderContext context, object item)
        {
            if (item is WorkItem result)
            {
                return result;
            }

            return
                context.Locator.Get<WorkItem>(new DependencyResolutionLocatorKey(typeof(WorkItem), null));
        }

        private static void ProcessPublishers(ITypeReflectionPolicy tpol, object item, WorkItem workItem,
                                              bool register)
        {
            IEnumerable<EventInfo> events = tpol.Events;
            if (events != null && workItem != null)
            {
                foreach (EventInfo info in events)
                {
                    object[] decorations = tpol.GetMemberAttributes(info, true);
                    if (decorations != null)
                    {
                        // Each decoration on an event registers its own publication, one per
                        // topic.
                        foreach (EventPublicationAttribute eventPublicationDecoration in
                            decorations.OfType<EventPublicationAttribute>())
                        {
                            // For a terminated work item, or one without topics, decorations are
                            // skipped silently, both when registering and when unregistering.
                            if (workItem.Status != WorkItemStatus.Terminated && workItem.EventTopics != null)
                            {
                                // A decoration naming an unknown topic aborts the build or
                                // teardown with InvalidOperationException. Publications wired
                                // before it stay registered.
                                EventTopic topic = workItem.EventTopics[eventPublicationDecoration.Topic];
                                if (topic == null)
                                {
                                    throw new InvalidOperationException("Topic " + eventPublicationDecoration.Topic +
                                                                        " is null");
                                }

                                if (register)
                                {
                                    topic.AddPublication(item, info, workItem, eventPublicationDecoration.Scope);
                                }
                                else
                                {
                                    // Removal names the publication only by item and event name,
                                    // not by scope.
                                    topic.RemovePublication(item, info.Name);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// StateChangedAttribute derives from EventSubscriptionAttribute, so state-change handlers
        /// are wired by this same scan.
        /// </summary>
        private static void ProcessSubscribers(ITypeReflectionPolicy tpol, object item, WorkItem workItem,
                                               bool register)
        {
            IEnumerable<MethodInfo> methods = tpol.Methods;
            if (methods != null && workItem != null)
            {
                foreach (MethodInfo info in methods)
                {
                    object[] decorations = tpol.GetMemberAttributes(info, true);
                    if (decorations != null)
                    {
                        foreach (EventSubscriptionAttribute eventSubscriptionDecoration in
                            decorations.OfType<EventSubscriptionAttribute>())
                        {
                            if (workItem.Status != WorkItemStatus.Terminated && workItem.EventTopics != null)
                            {
                                EventTopic topic = workItem.EventTopics[eventSubscriptionDecoration.Topic];
                                if (topic == null)
                                {
                                    throw new InvalidOperationException("Topic " + eventSubscriptionDecoration.Topic +
                                                                        " is null");
                                }

                                if (register)
                                {
                                    // The thread option is read at this point, so later changes to
                                    // the attribute do not affect this subscription.
                                    topic.AddSubscription(item, info, workItem,
                                                          eventSubscriptionDecoration.Thread);
                                }
                                else
                                {
                                    // Removal names the subscription only by item and method name.
                                    topic.RemoveSubscription(item, info.Name);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
