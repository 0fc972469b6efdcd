using System;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Defines the interface of an arbitrary visualizer.
  /// </summary>
  public interface IVisualizer<TWorkItem> :
    IDisposable where TWorkItem : WorkItem
  {

    /// <summary>
    /// Gets the app-wide root work item.
    /// </summary>
    /// <value>The app root work item.</value>
    TWorkItem AppRootWorkItem { get; }

    ///<summary>
    ///Gets the root object builder.
    ///</summary>
    Builder AppBuilder { get; }

    /// <summary>
    /// Initializes the visualizer parameters.
    /// </summary>
    /// <param name="rootWorkItemToVisualize">The root work item to visualize.</param>
    /// <param name="builderToVisualize">The builder to visualize.</param>
    void Initialize(TWorkItem rootWorkItemToVisualize, Builder builderToVisualize);
  }
}
