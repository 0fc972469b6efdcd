using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    ///     Handles the attribute information for the event <see cref="IConfigurationManager.EventSectionAdded"/> meaning that each  
    ///     method decorated with the attribute <see cref="OnSectionAddedFilteredByTypeAttribute" /> is registered to the aforementioned event.  
    /// </summary>
    public static class OnSectionAddedAttributeInspector
    {
        /// <summary>
        ///     Registers all methods decorated with the <see cref="OnSectionAddedFilteredByTypeAttribute" />.
        /// </summary>
        /// <param name="methods">The methods possible filtered by the <see cref="OnSectionAddedFilteredByTypeAttribute" /> which will call it later on. MUST NOT be <c>null</c>.</param>
        /// <param name="item">Object containing the delegates to be notified. MUST NOT be <c>null</c>.</param>
        /// <param name="container">The parent <see cref="WorkItem" /> containing also a <see cref="KernelEventService" />. MUST NOT be <c>null</c>. </param>
        /// <seealso cref="IConfigurationManager.EventSectionAdded"/>
        [ContractAnnotation("methods:null => halt; item:null => halt; container:null => halt")]
        public static void Register([NotNull] IEnumerable<MethodInfo> methods, [NotNull]object item, [NotNull] WorkItem container)
        {
            Guard.ArgumentNotNull(methods, "methods");
            Guard.ArgumentNotNull(item, "item");
            Guard.ArgumentNotNull(container, "container");

            var configurationManager = container.Services.Get<IConfigurationManager>();

            if (configurationManager == null)
            {
                Tracer.Error(Namespace.TraceCategory, "OnSectionAddedFilteredByTypeAttribute could not be handled, because Configurationc manager not available.");
                return;
            }

            foreach (var method in methods)
            {
                var onSectionAdded = method.GetCustomAttributes(typeof(OnSectionAddedFilteredByTypeAttribute), true).OfType<OnSectionAddedFilteredByTypeAttribute>().FirstOrDefault();

                if (onSectionAdded != null)
                {
                    // The cast assumes the service is the concrete ConfigurationManager. Any other
                    // implementation throws InvalidCastException.
                    var manager = (ConfigurationManager)configurationManager;
                    manager.RegisterSectionAddedEventHandler(item, method, onSectionAdded.SectionType, onSectionAdded.ThreadOption);
                }
            }
        }

        /// <summary>
        ///     Registers the <see cref="ConfigurationManagerEventArgs" /> to all methods decorated with the <see cref="OnSectionAddedFilteredByTypeAttribute" /> if any is found.
        /// </summary>
        /// <param name="item">Object containing the delegates to be notified. MUST NOT be <c>null</c>.</param>
        /// <param name="container">The parent <see cref="WorkItem" /> containing also a <see cref="KernelEventService" />. May be <c>null</c> if in <c>ModernKernel</c>. </param>
        /// <seealso cref="IConfigurationManager.RegisterSectionAddedEventHandler(object,MethodInfo,Type,ThreadOption)"/>
        [ContractAnnotation("item:null => halt")]
        public static void Register([NotNull]object item, WorkItem container)
        {
            Guard.ArgumentNotNull(item, "item");
            
            // Only public methods are searched, so an attributed non-public method is never
            // registered.
            var allMethodInfos = item.GetType().GetMethods().Where(methodInfo => methodInfo.GetCustomAttributes(typeof(OnSectionAddedFilteredByTypeAttribute), true).Any()).ToArray();

            // A non-null container is still needed by the overload that is called, and it is
            // called only when attributed methods exist and a container is given.
            if (allMethodInfos.Length > 0 && container != null)
            {
                Register(allMethodInfos, item, container);
            }
        }

        /// <summary>
        ///     Unregisters from event <see cref="IConfigurationManager.EventSectionAdded" /> all methods decorated with the <see cref="OnSectionAddedFilteredByTypeAttribute" />.
        /// </summary>
        /// <param name="methods">The methods possible filtered by the <see cref="OnSectionAddedFilteredByTypeAttribute" /> which will call it later on. MUST NOT be <c>null</c>.</param>
        /// <param name="item">Object containing the delegates to be unregistered. MUST NOT be <c>null</c>.</param>
        /// <param name="container">The parent <see cref="WorkItem" /> containing also a <see cref="KernelEventService" />. MUST NOT be <c>null</c>.</param>
        /// <seealso cref="IConfigurationManager.EventSectionAdded"/>
        [ContractAnnotation("methods:null => halt; item:null => halt; container:null => halt")]
        public static void Unregister([NotNull] IEnumerable<MemberInfo> methods, [NotNull]object item, [NotNull] WorkItem container)
        {
            Guard.ArgumentNotNull(methods, "methods");
            Guard.ArgumentNotNull(item, "item");
            Guard.ArgumentNotNull(container, "container");

            var configurationManager = container.Services.Get<IConfigurationManager>();

            if (configurationManager == null)
            {
                Tracer.Error(Namespace.TraceCategory, "OnSectionAddedFilteredByTypeAttribute could not be handled, because Configurationc manager not available.");
                return;
            }

            foreach (var method in methods)
            {
                // Attributes on inherited members count as well. Members that do not carry the
                // attribute are skipped without a message.
                var onSectionAdded = method.GetCustomAttributes(typeof(OnSectionAddedFilteredByTypeAttribute), true).OfType<OnSectionAddedFilteredByTypeAttribute>().FirstOrDefault();

                if (onSectionAdded != null)
                {
                    // Removal goes through the concrete manager and matches by item, method and
                    // section type, without the thread option.
                    var manager = (ConfigurationManager)configurationManager;
                    manager.UnregisterSectionAddedEventHandler(item, method, onSectionAdded.SectionType);
                }
            }
        }
    }
}
