using System;
using System.Collections;
using System.Security.Permissions;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.PlugInModel
{
  /// <summary>
  /// This class provides default implementations for all methods of <see cref="IPlugInBuilderStrategy"/>
  /// </summary>
  public class PlugInBuilderStrategy : IPlugInBuilderStrategy
  {
    /// <summary>
    /// Does nothing.
    /// </summary>
    /// <param name="context">Context of the build operation.</param>
    /// <param name="plugIn">The plugIn being built up.</param>
    public virtual void BuildUp(IPlugInBuilderContext context, IPlugInInfo plugIn)
    {
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    /// <param name="context">Context of the build operation.</param>
    /// <param name="plugIn">The plugIn being built up.</param>
    public virtual void TearDown(IPlugInBuilderContext context, IPlugInInfo plugIn)
    {
    }

    /// <summary>
    /// Utility function to find a <see cref="WorkItem"/> service by the type
    /// </summary>
    /// <typeparam name="TServiceType">Type of the service to be found.</typeparam>
    /// <param name="context">Context of the current build</param>
    /// <returns>The requestetd service of type <typeparamref name="TServiceType"/> or null if not found</returns>
    [CanBeNull]
    protected static TServiceType GetService<TServiceType>(IPlugInBuilderContext context) where TServiceType : class
    {
      // get the workitem out of the current buildup
      if (context != null && context.Locator != null)
      {
        // The WorkItem is registered in the locator under a null id. A missing locator, work item
        // or service collection yields null rather than an exception.
        WorkItem workItem = (WorkItem)context.Locator.Get(new DependencyResolutionLocatorKey(typeof(WorkItem), null));
        if (workItem != null && workItem.Services != null)
        {
          // The as-cast turns a registered service of another type into null.
          return workItem.Services.Get(typeof(TServiceType), true) as TServiceType;
        }
      }

      return default(TServiceType);
    }

    /// <summary>
    /// Returns all occurences of a particular kind of custom attribute specified as an argument to the
    /// plugIn, searching the attributes of that plugIn.
    /// </summary>
    /// <param name="plugIn">The plugIn where to search for attributes.</param>
    /// <param name="attrType">Type of the attribute to search for.</param>
    /// <returns>An <see cref="Array"/> containing all found attributes.</returns>
    protected static Array GetPlugInAttributes([NotNull] IPlugInInfo plugIn, [NotNull] Type attrType)
    {
      Guard.ArgumentNotNull(plugIn, "plugIn");
      Guard.ArgumentNotNull(attrType, "attrType");
      ArrayList result = new ArrayList();
      foreach (System.Attribute attr in plugIn.Attributes)
      {
        // IsInstanceOfType also matches subclasses of attrType, so derived attributes are returned
        // too.
        if (attrType.IsInstanceOfType(attr))
        {
          result.Add(attr);
        }
      }

      // ToArray(attrType) builds an array of that element type, so callers can cast the result to
      // attrType[]. With no match the array is empty, not null.
      return result.ToArray(attrType);
    }

    /// <summary>
    /// Returns the first occurence of a particular kind of custom attribute specified as an argument to the
    /// plugIn, searching the attributes of that plugIn.
    /// </summary>
    /// <param name="plugIn">The plugIn where to search for attributes.</param>
    /// <param name="attrType">Type of the attribute to search for.</param>
    /// <returns><see cref="System.Attribute"/> representing the first found attribute, <see langword="null"/> if no matching attribute was found.</returns>
    protected static System.Attribute GetPlugInAttribute(IPlugInInfo plugIn, Type attrType)
    {
      Guard.ArgumentNotNull(plugIn, "plugIn");
      Guard.ArgumentNotNull(attrType, "attrType");
      // Returns the first match in the order of plugIn.Attributes; later matches are ignored.
      foreach (System.Attribute attr in plugIn.Attributes)
      {
        if (attrType.IsInstanceOfType(attr))
        {
          return attr;
        }
      }

      return null;
    }
  }
}
