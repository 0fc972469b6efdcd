using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    ///   The <b>RemoteServiceBuilderStrategy</b> is a <see cref="PlugInBuilderStrategy" /> that registers
    ///   the remote services declared by the exported types of a plug-In.
    /// </summary>
    internal sealed class RemoteServiceBuilderStrategy : PlugInBuilderStrategy
    {
        /// <summary>
        ///   Inspects the exported types of the plug-In and registers their remote services.
        /// </summary>
        /// <param name="context">The builder context.</param>
        /// <param name="plugInInfo">The currently activated plug-In (<see cref="IPlugInInfo" />).</param>
        public override void BuildUp(IPlugInBuilderContext context, IPlugInInfo plugInInfo)
        {
            Guard.ArgumentNotNull(plugInInfo, "plugInInfo");
            Guard.ArgumentNotNull(context, "context");

            var workItem = GetService<WorkItem>(context);
            if (workItem == null)
            {
                // Remote services need a work item to be registered in, so the build stops without
                // one.
                throw new InvalidOperationException("No valid workItem found in context");
            }

            foreach (Type exportedType in plugInInfo.ExportedTypes)
            {
                InspectType(workItem, exportedType);
            }

            base.BuildUp(context, plugInInfo);
        }

        /// <summary>
        ///   Registers the remote services declared on the given type.
        /// </summary>
        /// <param name="workItem">The work item that holds the remote services.</param>
        /// <param name="reflectedType">The type to inspect.</param>
        private static void InspectType([NotNull] WorkItem workItem, [NotNull] Type reflectedType)
        {
            // Only attributes declared directly on the type are used; inherited ones are ignored.
            // A type may carry several such attributes and is registered once for each.
            foreach (RemoteServiceAttribute attribute in reflectedType.GetCustomAttributes(typeof(RemoteServiceAttribute), false))
            {
                if (attribute.AddOnDemand)
                {
                    // On-demand services are registered by their RegisterAs type and name, while
                    // immediate ones are registered under the full name of RegisterAs.
                    workItem.RemoteServices.AddOnDemand(reflectedType, attribute.RegisterAs, attribute.Name);
                }
                else
                {
                    workItem.RemoteServices.AddNew(reflectedType, attribute.RegisterAs.FullName);
                }
            }
        }
    }
}
