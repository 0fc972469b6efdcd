using System;

namespace Torderel.Framework.Interface
{
  /// <summary>
  /// Defines constant used for trace events
  /// </summary>
  [Obsolete("Do not use this class, it is no longer supported")]
  public static class TraceCategories
  {
    /// <summary>
    /// Default category for framework trace
    /// </summary>
    [Obsolete("Do not use this property, it is no longer supported.")]
    public static string Default = "DO NOT USE";
  }
}
