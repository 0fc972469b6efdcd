using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.CommandBars
{
  /// <summary>
  /// <see cref="CommandBarHostEventArgs" /> provides event arguments for the
  ///  event handlers.
  /// </summary>
  public class CommandBarHostEventArgs : System.EventArgs
  {
    private readonly ICommandBarControlTemplate controlTemplate;
    private readonly CommandBarHostEventType eventType;
    /// <summary>
    /// Created for every instance, so Parameters is never null, even with the protected
    /// constructor.
    /// </summary>
    private readonly IKeyValueDictionary<string, object> parameters = new KeyValueDictionary<string, object>();

    /// <summary>
    /// Constructor for CommandBarHostEventArgs.
    /// </summary>
    /// <param name="eventType">The event type.</param>
    public CommandBarHostEventArgs(CommandBarHostEventType eventType)
    {
      // ControlTemplate stays null with this constructor.
      this.eventType = eventType;
    }

    /// <summary>
    /// Constructor for CommandBarHostEventArgs.
    /// </summary>
    /// <param name="eventType">The event type.</param>
    /// <param name="controlTemplate">The control template.</param>
    public CommandBarHostEventArgs(CommandBarHostEventType eventType, ICommandBarControlTemplate controlTemplate)
    {
      this.eventType = eventType;
      this.controlTemplate = controlTemplate;
    }

    /// <summary>
    /// Constructor for CommandBarHostEventArgs.
    /// </summary>
    protected CommandBarHostEventArgs()
    {
    }

    /// <summary>
    /// Gets the (optional) control template.
    /// </summary>
    /// <value>The control template.</value>
    public ICommandBarControlTemplate ControlTemplate
    {
      get { return controlTemplate; }
    }

    /// <summary>
    /// Returns the event type.
    /// </summary>
    public CommandBarHostEventType EventType
    {
      get { return eventType; }
    }

    /// <summary>
    /// Gets the parameters.
    /// </summary>
    /// <value>The parameters.</value>
    [NotNull]
    public IKeyValueDictionary<string, object> Parameters
    {
      get { return parameters; }
    }
  }
}
