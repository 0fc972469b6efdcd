namespace Torderel.Framework.PlugInModel
{
    internal static class Namespace
    {
        /// <summary>The tracing category for this namespace.</summary>
        public static string TraceCategory
        {
            // The category equals this class's namespace, so every trace from this assembly's
            // plug-in model shares one category.
            get;
        } = typeof(Namespace).Namespace;
    }
}
