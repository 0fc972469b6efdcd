namespace Torderel.Framework.Security
{
  internal static class Namespace
  {
    /// <summary>
    /// Computed once from this type's namespace and used as the trace category for this namespace.
    /// </summary>
    public static string TraceCategory { get; } = typeof (Namespace).Namespace;
  }
}
