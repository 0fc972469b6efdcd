using System;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.PlugInModel
{
  internal sealed class BuilderStrategyExtensionStrategy : PlugInBuilderStrategy
  {
    private IPlugInManager plugInManager;

    public override void BuildUp(IPlugInBuilderContext context, IPlugInInfo plugInInfo)
    {
      Guard.ArgumentNotNull(plugInInfo, "plugInInfo");

      // The manager found on the first build-up is kept for every later call on this instance.
      if (this.plugInManager == null)
      {
        this.plugInManager = GetService<IPlugInManager>(context);
      }

      if (this.plugInManager == null)
      {
        throw new InvalidOperationException("plugInManager not available in context.");
      }

      WorkItem workItem = GetService<WorkItem>(context);
      if (workItem == null)
      {
        throw new InvalidOperationException("No workItem found in context.");
      }

      foreach (Type type in plugInInfo.ExportedTypes)
      {
        object[] attrs;
        // Inherit is false, so attributes on base classes do not register a strategy.
        attrs = type.GetCustomAttributes(typeof(PlugInBuilderStrategyAttribute), false);
        foreach (PlugInBuilderStrategyAttribute attr in attrs)
        {
          // A new instance is created per attribute. The type needs a public parameterless
          // constructor for Activator.CreateInstance.
          this.plugInManager.Builder.Strategies.Add(Activator.CreateInstance(type) as IPlugInBuilderStrategy, attr.Stage);
        }

        attrs = type.GetCustomAttributes(typeof(BuilderStrategyAttribute), false);
        foreach (BuilderStrategyAttribute attr in attrs)
        {
          // Object builder strategies go to the work item's inner builder, not the plug-in
          // builder. A type with both attributes gets two separate instances.
          workItem.InnerBuilder.Strategies.Add(Activator.CreateInstance(type) as IBuilderStrategy, attr.Stage);
        }
      }

      base.BuildUp(context, plugInInfo);
    }
  }
}
