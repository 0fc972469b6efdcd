using System;
using System.Collections.Generic;
using System.Reflection;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel
{
  /// <summary>
  /// Poco that holds information about a plugIn
  /// </summary>
  public sealed class PlugInInfo : IPlugInInfo
  {
    [NotNull]
	private string plugInName;

    [CanBeNull]
    private Assembly assembly;

    /// <summary>
    /// The collections start empty rather than null, so a fresh instance can be enumerated without
    /// checks.
    /// </summary>
    [NotNull, ItemNotNull]
    private IList<Attribute> attributes = new List<Attribute>();

    [NotNull, ItemNotNull]
    private IList<string> dependencies = new List<string>();

    [NotNull, ItemNotNull]
    private IList<Type> exportedTypes = new List<Type>();

    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="plugInName">Name of the plugIn.</param>
    public PlugInInfo([NotNull]string plugInName)
    {
      // The name must be non-null and non-empty both here and in the setter, because it identifies
      // the plug-in.
      Guard.ArgumentNotNullOrEmptyString(plugInName, "plugInName");
      this.plugInName = plugInName;
    }

    /// <summary>
    /// The name of the plugIn. It is used to uniquely identify the plugIn
    /// </summary>
    public string PlugInName
    {
      get
      {
        return plugInName;
      }
      set
      {
        Guard.ArgumentNotNullOrEmptyString(value, "value");
        plugInName = value;
      }
    }

    /// <summary>
    /// Custom Attributes
    /// </summary>
    public IList<Attribute> Attributes
    {
      get
      {
        return attributes;
      }
      set
      {
        // The setter stores the given list itself, so later changes by the caller show through
        // here; the same holds for Dependencies and ExportedTypes.
        attributes = value;
      }
    }

    /// <summary>
    /// A collection holding the names of all dependent plugIns
    /// </summary>
	public IList<string> Dependencies
    {
      get
      {
        return dependencies;
      }
      set
      {
        dependencies = value;
      }
    }

    /// <summary>
    /// A collection of all exported types (all interfaces are treated as exported types)
    /// </summary>
    public IList<Type> ExportedTypes
    {
      get
      {
        return exportedTypes;
      }
      set
      {
        exportedTypes = value;
      }
    }

    /// <summary>
    /// Gets or sets the plugIn assembly.
    /// </summary>
    public Assembly PlugInAssembly
    {
      get
      {
        return assembly;
      }
      set
      {
        assembly = value;
      }
    }

    /// <summary>
    /// inherited
    /// </summary>
	public Type GetType(string typeName)
    {
      return null;
    }
  }
}
