namespace Torderel.Framework.ServiceModel
{
    /// <summary>
    /// Static class that provides namespace level constants.
    /// </summary>
    internal static class Namespace
    {
        /// <summary>
        /// Gets the trace category name.
        /// </summary>
        public static string TraceCategory { get; } = typeof(Namespace).Namespace;
    }
}
