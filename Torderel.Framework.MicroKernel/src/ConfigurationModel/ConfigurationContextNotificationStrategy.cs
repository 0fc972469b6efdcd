using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// When an object being built subscribes to the context-added topic, this calls that handler
    /// once for every context that already exists, so late subscribers still see earlier contexts.
    /// </summary>
    internal sealed class ConfigurationContextNotificationStrategy : BuilderStrategy
    {
        private IConfigurationManager configManager;

        public override object BuildUp(IBuilderContext context, System.Type typeToBuild, object existing, string idToBuild)
        {
            Guard.ArgumentNotNull(context, "context");

            // The policy is used without a null check, so every type built through here needs an
            // ITypeReflectionPolicy.
            var typeReflectionPolicy = context.Policies.Get<ITypeReflectionPolicy>(typeToBuild, null);

            if (typeReflectionPolicy.HasAttribute(typeof(EventSubscriptionAttribute)))
            {
                foreach (MethodInfo methodInfo in typeReflectionPolicy.Methods)
                {
                    // The topic is matched by exact string against
                    // OnConfigurationContextAddedAttribute's topic; a method with any other
                    // subscription is skipped.
                    if (typeReflectionPolicy.GetMemberAttributes(methodInfo, true).OfType<EventSubscriptionAttribute>().Any(a => a?.Topic == "topic://IConfigurationContextManager/ConfigurationContextAdded"))
                    {
                        CheckConfigManager(context);

                        if (configManager != null)
                        {
                            // Iterates over a snapshot, so a handler that adds a context cannot
                            // invalidate the enumeration. The arguments (manager, event args) must
                            // fit the handler's signature, or Invoke throws.
                            foreach (IConfigurationContext cc in new List<IConfigurationContext>(configManager.ConfigurationContexts))
                            {
                                methodInfo.Invoke(existing,
                                    new object[] { configManager, new ConfigurationContextEventArgs(cc) });
                            }
                        }
                    }
                }
            }

            return base.BuildUp(context, typeToBuild, existing, idToBuild);
        }

        /// <summary>
        /// Resolves the manager once and caches it. While the service is missing, the field stays
        /// null and the lookup is repeated on each later call.
        /// </summary>
        private void CheckConfigManager(IBuilderContext context)
        {
            // Load the ConfigurationContextManager for the first time, afterwards it is already loaded
            // and registerd in the locator.
            if (configManager == null)
            {
                var workItem = context.Locator.Get<WorkItem>(
                    new DependencyResolutionLocatorKey(typeof(WorkItem), null));
                configManager = workItem.Services.Get<IConfigurationManager>();
            }
        }
    }
}
