namespace Torderel.Framework.RemoteServiceModel
{
    internal static class Namespace
    {
        /// <summary>
        /// Evaluated once, giving the namespace string of this class as the trace category.
        /// </summary>
        public static string TraceCategory { get; } = typeof(Namespace).Namespace;
    }
}
