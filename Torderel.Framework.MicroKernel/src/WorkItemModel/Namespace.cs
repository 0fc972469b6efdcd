namespace Torderel.Framework.WorkItemModel
{
    /// <summary>
    /// Liefert den Namespace als Trace-Kategorie.
    /// </summary>
    internal static class Namespace
    {
        /// <summary>
        /// Trace-Kategorie dieses Namespaces.
        /// </summary>
        public static string TraceCategory { get; } = typeof(Namespace).Namespace;
    }
}
