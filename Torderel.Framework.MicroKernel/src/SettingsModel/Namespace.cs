namespace Torderel.Framework.SettingsModel
{
    internal static class Namespace
    {
        public static string TraceCategory
        {
            // Yields the namespace name, so every trace from this layer shares one category.
            get { return typeof(Namespace).Namespace; }
        }
    }
}
