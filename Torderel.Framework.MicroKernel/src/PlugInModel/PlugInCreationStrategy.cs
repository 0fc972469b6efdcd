using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.PlugInModel
{
    /// <summary>
    ///   The <b>PlugInCreationStrategy</b> is a <see cref="PlugInBuilderStrategy" /> that creates
    ///   the first exported <see cref="IPlugIn" /> type of a plug-In within the work item.
    /// </summary>
    internal sealed class PlugInCreationStrategy : PlugInBuilderStrategy
    {
        /// <summary>
        ///   Creates the plug-In instance in the work item.
        /// </summary>
        /// <param name="context">The builder context.</param>
        /// <param name="plugInInfo">The currently activated plug-In (<see cref="IPlugInInfo" />).</param>
        public override void BuildUp([NotNull] IPlugInBuilderContext context, [NotNull] IPlugInInfo plugInInfo)
        {
            Guard.ArgumentNotNull(context, "context");
            Guard.ArgumentNotNull(plugInInfo, "plugInInfo");

            var workItem = GetService<WorkItem>(context);
            if (workItem == null)
            {
                throw new InvalidOperationException("context does not contain a valid workItem");
            }

            foreach (Type exportedType in plugInInfo.ExportedTypes)
            {
                // Only the first exported type that implements IPlugIn is instantiated; any
                // further ones are skipped.
                if (typeof(IPlugIn).IsAssignableFrom(exportedType))
                {
                    workItem.Items.AddNew(exportedType, NormalizeId(plugInInfo));
                    break;
                }
            }

            base.BuildUp(context, plugInInfo);
        }

        /// <summary>
        ///   Builds the item id of a plug-In.
        /// </summary>
        /// <param name="plugInInfo">The plug-In.</param>
        /// <returns>The item id of the plug-In.</returns>
        public static string NormalizeId(IPlugInInfo plugInInfo)
        {
            return "plugin://" + plugInInfo.PlugInName;
        }
    }
}
