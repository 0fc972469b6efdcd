using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.PlugInModel
{
  internal sealed class PlugInConnectionStrategy : PlugInBuilderStrategy
  {
    public override void BuildUp(IPlugInBuilderContext context, IPlugInInfo plugInInfo)
    {
      WorkItem workItem = GetService<WorkItem>(context);
      string plugInName = PlugInCreationStrategy.NormalizeId(plugInInfo);
      // Plug-in objects are stored in Items under the normalized id. Entries that are missing or
      // do not implement IPlugIn are left untouched.
      if (workItem.Items.Contains(plugInName))
      {
        IPlugIn plugIn = workItem.Items.Get(plugInName) as IPlugIn;
        if (plugIn != null)
        {
          plugIn.Connect();
        }
      }

      base.BuildUp(context, plugInInfo);
    }

    public override void TearDown(IPlugInBuilderContext context, IPlugInInfo plugInInfo)
    {
      // Any missing input or service makes tear-down skip the disconnect and go straight to the
      // base call.
      if (context != null && plugInInfo != null && plugInInfo.PlugInName != null)
      {
        WorkItem workItem = GetService<WorkItem>(context);
        if (workItem != null && workItem.Items != null)
        {
          string plugInName = PlugInCreationStrategy.NormalizeId(plugInInfo);
          if (workItem.Items.Contains(plugInName))
          {
            IPlugIn plugIn = workItem.Items.Get(plugInName) as IPlugIn;
            if (plugIn != null)
            {
              plugIn.Disconnect();
              // Once the work item is terminated, the object is only disconnected and stays in
              // Items.
              if (workItem.Status != WorkItemStatus.Terminated)
              {
                // remove plugIn object from items list
                workItem.Items.Remove(plugIn);
              }
            }
          }
        }
      }

      base.TearDown(context, plugInInfo);
    }
  }
}
