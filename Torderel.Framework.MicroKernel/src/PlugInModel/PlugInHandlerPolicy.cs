using System.Collections.Generic;

namespace Torderel.Framework.PlugInModel
{
  /// <summary>
  /// Represents a policy for a plugIn dependency.
  /// </summary>
  public sealed class PlugInHandlerPolicy : IPlugInHandlerPolicy, Torderel.Framework.ObjectBuilder.IBuilderPolicy
  {
    private readonly string plugInName;

    private readonly Dictionary<string, string> properties;

    private readonly bool plugInRequired;

    /// <summary>
    /// Creates a new <see cref="PlugInHandlerPolicy"/> instance.
    /// </summary>
    /// <param name="plugInName">The name of the plugIn to depend upon.</param>
    public PlugInHandlerPolicy(string plugInName)
    {
      // This constructor leaves plugInRequired false, so the plug-in is treated as optional.
      this.plugInName = plugInName;
      this.properties = new Dictionary<string, string>();
    }

    /// <summary>
    /// Creates a new <see cref="PlugInHandlerPolicy"/> instance for a specific plugIn name and property set.
    /// </summary>
    /// <param name="plugInName">The name of the plugIn to depend upon.</param>
    /// <param name="plugInRequired">Tells whether a plugIn is optional or required.</param>
    /// <param name="properties">Properties to copy into this policy.</param>
    public PlugInHandlerPolicy(string plugInName, bool plugInRequired, System.Collections.Generic.IDictionary<string, string> properties)
    {
      this.plugInName = plugInName;
      // The caller's dictionary is copied, so later changes to it do not affect the policy. A null
      // dictionary makes the Dictionary constructor throw.
      this.properties = new Dictionary<string, string>(properties);
      this.plugInRequired = plugInRequired;
    }

    /// <summary>
    /// The name of the plugIn to depend upon.
    /// </summary>
    public string PlugInName
    {
      get { return this.plugInName; }
    }

    /// <summary>
    /// The properties passed to the plugIn handler when binding the plugIn.
    /// </summary>
    public System.Collections.Generic.IDictionary<string, string> Properties
    {
      // Returns the internal dictionary itself, so callers can change the properties after
      // construction.
      get { return this.properties; }
    }

    /// <summary>
    /// Tells whether a plugIn is optional or required.
    /// </summary>
    public bool PlugInRequired
    {
      get { return this.plugInRequired; }
    }
  }
}
