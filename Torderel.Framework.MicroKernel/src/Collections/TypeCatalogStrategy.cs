namespace Torderel.Framework.Collections
{
  using System;
  using System.Reflection;
  using Diagnostics;
  using PlugInModel;

  /// <summary>
  /// Builder strategy for registering exported types into the global type catalog.
  /// </summary>
  /// <seealso cref="TypeCatalogEntryAttribute"/>
  /// <seealso cref="TypeCatalogEntryByKeyAttribute{T}"/>
  /// <seealso cref="TypeCatalogEntryByTypeAttribute{T}"/>
  sealed class TypeCatalogStrategy : PlugInBuilderStrategy
  {
    public override void BuildUp(IPlugInBuilderContext context, IPlugInInfo plugInInfo)
    {
      Guard.ArgumentNotNull(context, "context");
      Guard.ArgumentNotNull(plugInInfo, "plugInInfo");

      // The catalogue is fetched once and cached on this strategy instance. Later plug-ins reuse
      // it.
      if (typeCatalog == null)
        typeCatalog = GetService<ITypeCatalog>(context);

      if (typeCatalog == null)
        throw new InvalidOperationException("Typecatalog is not available in this context.");

      foreach (var exportedType in plugInInfo.ExportedTypes)
      {
        // Attributes on base classes are ignored. Every entry attribute on the type registers
        // separately.
        var attrs = (TypeCatalogEntryAttribute[])exportedType.GetCustomAttributes(typeof(TypeCatalogEntryAttribute), false);
        foreach (var attr in attrs)
        {
          if (! string.IsNullOrEmpty(attr.RegistrationKey))
            typeCatalog.Add(attr.RegistrationKey, exportedType);

          if (attr.RegistrationType != null)
            typeCatalog.Add(attr.RegistrationType, exportedType);
        }

        // The self entry is independent of entry attributes, so a type can register under both.
        if (exportedType.GetCustomAttribute<TypeCatalogSelfEntryAttribute>(false) != null)
          typeCatalog.Add(exportedType, exportedType);
      }

      // Registration completes before the base call, so anything run by the base already finds
      // these types in the catalogue.
      base.BuildUp(context, plugInInfo);
    }

    [CanBeNull]
    ITypeCatalog typeCatalog;
  }

  /// <summary>
  /// Marks a class to be registered with a type catalog on initialzation, using the
  /// class itself as registration type.
  /// The type catalog service can be obtained from the plug-in builder.
  /// </summary>
  /// <seealso cref="TypeCatalogEntryAttribute"/>
  /// <seealso cref="TypeCatalogSelfEntryAttribute"/>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
  public abstract class TypeCatalogSelfEntryAttribute : Attribute
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TypeCatalogSelfEntryAttribute"/> class.
    /// </summary>
    protected TypeCatalogSelfEntryAttribute()
    {
    }
  }
}
