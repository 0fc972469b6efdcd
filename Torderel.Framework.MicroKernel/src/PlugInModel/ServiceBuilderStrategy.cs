namespace Torderel.Framework.PlugInModel
{
    using System;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// Fügt Services aus Plug-Ins-Assemblys der <see cref="WorkItem"/> hinzu, für die
    /// im Plug-In ein <see cref="ServiceAttribute"/>-Attribut definiert ist.
    /// </summary>
    internal sealed class ServiceBuilderStrategy : PlugInBuilderStrategy
    {
        public override void BuildUp(IPlugInBuilderContext context, IPlugInInfo plugInInfo)
        {
            Guard.ArgumentNotNull(context, "context");
            Guard.ArgumentNotNull(plugInInfo, "plugInInfo");

            // The strategy needs the work item from the context; without one it fails before
            // touching any type.
            var workItem = GetService<WorkItem>(context);

            if (workItem == null)
            {
                throw new InvalidOperationException("No workItem found in context");
            }

            foreach (Type exportedType in plugInInfo.ExportedTypes)
            {
                InspectType(workItem, exportedType);
            }

            // Calls the base only after every exported type is inspected, so later strategies see
            // the services already registered.
            base.BuildUp(context, plugInInfo);
        }

        /// <summary>
        /// Inspektiert einen Component-Typ auf <see cref="ServiceAttribute"/>-Attribute.
        /// </summary>
        /// <param name="workItem"><see cref="WorkItem"/>.</param>
        /// <param name="reflectedType">Inspektierter Typ.</param>
        private static void InspectType(WorkItem workItem, Type reflectedType)
        {
            // Inherited attributes are ignored; only attributes declared on the type itself count,
            // and a type may declare several.
            foreach (ServiceAttribute serviceAttribute in reflectedType.GetCustomAttributes(typeof(ServiceAttribute), false))
            {
                // A null RegisterAs registers the type under its own type.
                var registerAs = serviceAttribute.RegisterAs ?? reflectedType;
                // The first registration for a service type wins; later plug-ins exporting the
                // same service are skipped silently.
                if (workItem.Services.Contains(registerAs))
                {
                    continue;
                }

                if (serviceAttribute.AddOnDemand)
                {
                    if (serviceAttribute.RegisterAs == null)
                    {
                        workItem.Services.AddOnDemand(reflectedType);
                    }
                    else
                    {
                        workItem.Services.AddOnDemand(reflectedType, serviceAttribute.RegisterAs);
                    }
                }
                else if (serviceAttribute.RegisterAs == null)
                {
                    // AddNew creates the service immediately, while AddOnDemand defers creation to
                    // first use.
                    workItem.Services.AddNew(reflectedType);
                }
                else
                {
                    workItem.Services.AddNew(reflectedType, serviceAttribute.RegisterAs);
                }
            }
        }
    }
}
