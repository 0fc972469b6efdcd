namespace Torderel.Framework.Diagnostics
{
  using System;

  /// <summary>
  /// Marks a class as a trace formatter entry of the type catalog.
  /// </summary>
  /// <remarks>
  /// Customers may omit this attribute as long as they register their trace formatter programmatically.
  /// </remarks>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
  public sealed class TraceFormatterAttribute: Collections.TypeCatalogEntryAttribute
  {
    /// <summary>
    /// Construct a new <see cref="TraceFormatterAttribute" />
    /// with a specific registration key.
    /// </summary>
    public TraceFormatterAttribute(string registrationKey)
      : base(registrationKey)
    { }

    /// <summary>
    /// Construct a new <see cref="TraceFormatterAttribute" />
    /// with a specific registration type.
    /// </summary>
    public TraceFormatterAttribute(Type registrationType)
      : base(registrationType)
    { }
  }
}
