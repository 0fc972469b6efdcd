using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.StateModel;

namespace Torderel.Framework.PresentationModel
{
  /// <summary>
  ///   Base class for implementing controller classes.
  /// </summary>
  public class Controller
  {
    /// <summary>
    ///   Initializes a new instance of the <see cref="Controller" /> class.
    /// </summary>
    public Controller()
    {
    }

    /// <summary>
    ///   Gets or sets the work item.
    /// </summary>
    /// <value>The work item.</value>
    [CanBeNull]
    [Dependency(NotPresentBehavior = NotPresentBehavior.NotSatisfied)]
    public UIWorkItem WorkItem { get; set; }

    /// <summary>
    ///   Gets the work item. Asserts that the controller is not yet disposed.
    /// </summary>
    /// <value>The work item.</value>
    /// <remarks>Used to access the work item from a controller where null is an illegal value.</remarks>
    [NotNull]
    public UIWorkItem WorkItemOrFail
    {
      // Use this where a missing work item is a programming error; WorkItem may be null when the
      // dependency could not be satisfied.
      get { return WorkItem ?? throw new InvalidOperationException("The WorkItem is null."); }
    }

    /// <summary>
    ///   Gets the work item state.
    /// </summary>
    /// <value>The work item.</value>
    [CanBeNull]
    public State State
    {
      // Null when either the work item or its state is missing.
      get { return WorkItem?.State; }
    }

    /// <summary>
    ///   Gets the work item state. Asserts that the controller is not yet disposed.
    /// </summary>
    /// <value>The work item.</value>
    /// <remarks>Used to access the work item state from a controller where null is an illegal value.</remarks>
    [NotNull]
    public State StateOrFail
    {
      get
      {
        // Fails with the work item message first, so the two exceptions tell the two missing cases
        // apart.
        return WorkItemOrFail.State ?? throw new InvalidOperationException("The WorkItem state is null.");
      }
    }
  }
}
