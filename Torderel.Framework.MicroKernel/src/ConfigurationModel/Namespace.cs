using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
    internal static class Namespace
    {
        [NotNull]
        private static string traceCategory = typeof(Namespace).Namespace;

        [NotNull]
        public static string TraceCategory
        {
            get { return traceCategory; }
        }
    }
}
