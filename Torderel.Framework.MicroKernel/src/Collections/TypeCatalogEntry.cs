namespace Torderel.Framework.Collections
{
  using System;
  using System.Diagnostics;
  using Diagnostics;

  /// <summary>
  /// Represents an entry in a type catalog.
  /// </summary>
  /// <seealso cref="ITypeCatalog"/>
  [DebuggerDisplay("TypeCatalogEntry: {TypeNameForDebuggerDisplay,nq}")]
  sealed class TypeCatalogEntry
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TypeCatalogEntry"/> class.
    /// </summary>
    /// <param name="typeName">The type name of the type which is the value in this entry in the type catalog.</param>
    /// <param name="reflectedType">The type which is the value in this entry in the type catalog. This value
    /// is set lazily and may remain <see langword="null" /> in some cases.</param>
    /// <param name="confContextRef">The configuration context to which the entry belongs.</param>
    /// <param name="plugInRef">The plug-in to which the entry belongs.</param>
    /// <param name="instanceLocation">The instance location of the type.</param>
    public TypeCatalogEntry([NotNull] string typeName, [CanBeNull] string confContextRef, [CanBeNull] string plugInRef, [CanBeNull] Type reflectedType, InstanceLocation instanceLocation)
    {
      Guard.ArgumentNotNullOrEmptyString(typeName, "typeName");

      // Interning shares one string instance among entries with equal names.
      TypeName = string.Intern(typeName);
      InstanceLocation = instanceLocation;
      ReflectedType = reflectedType;

      // The configuration context is kept only together with a plug-in. Without plugInRef,
      // ConfigurationContextRef stays null even if one was passed.
      if (plugInRef != null)
      {
        PlugInRef = string.Intern(plugInRef);
        ConfigurationContextRef = confContextRef;
      }
    }

    /// <summary>
    /// Gets the type name of the type which is the value in this entry in the type catalog.
    /// </summary>
    /// <value>A type name string which is never <see cref="string.Empty">empty</see>.</value>
    [NotNull]
    public string TypeName
    {
      get; 
    }

    [NotNull]
    string TypeNameForDebuggerDisplay
    {
      get
      {
        // remove assembly qualifier
        return TypeName.Split(',')[0];
      }
    }

    /// <summary>
    /// Gets or sets the type which is the value in this entry in the type catalog.
    /// </summary>
    /// <value>The type which is the value in this entry in the type catalog.</value>
    [CanBeNull]
    public Type ReflectedType
    {
      // Settable so the type can be filled in lazily after construction. It may remain null.
      get;
      set;
    }

    /// <summary>
    /// Gets the plug-in (by name) which owns the entry or <see langword="null"/> if the 
    /// type catalog entry belongs to the framework or the core application.
    /// </summary>
    /// <value>The name of the plug-in.</value>
    [CanBeNull]
    public string PlugInRef
    {
      get; 
    }

    /// <summary>
    /// Gets the location of the type instance.
    /// </summary>
    /// <value>The <see cref="InstanceLocation"/> value.</value>
    public InstanceLocation InstanceLocation
    {
      get;
    }

    /// <summary>
    /// Gets the configuration context to which this entry belongs.
    /// </summary>
    /// <value>A reference key for the configuration context.</value>
    [CanBeNull]
    public string ConfigurationContextRef
    {
      get;
    }
  }
}
