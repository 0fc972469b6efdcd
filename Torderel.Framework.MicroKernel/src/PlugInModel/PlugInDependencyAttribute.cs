using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel
{
  /// <summary>
  /// This attribute is used to declare a dependency to another plugIn.
  /// </summary>
  /// <remarks>
  /// This attribute can be specified more than once.  
  /// </remarks>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  public sealed class PlugInDependencyAttribute : Attribute
  {
    /// <summary>
    /// Several of these may sit on one assembly, one per plug-in it needs. The name is stored as
    /// given, with no check.
    /// </summary>
    [NotNull]
    private readonly string plugInName;

    /// <summary>
    /// Initialize the attribute.
    /// </summary>
    /// <param name="plugInName">Name of the plugIn that the assembly is dependent upon.</param>
    public PlugInDependencyAttribute([NotNull]string plugInName)
    {
      this.plugInName = plugInName;
    }

    /// <summary>
    /// The name of the plugIn that the assembly is dependent upon.
    /// </summary>
    [NotNull]
    public string PlugInName
    {
      get { return plugInName; }
    }
  }
}
