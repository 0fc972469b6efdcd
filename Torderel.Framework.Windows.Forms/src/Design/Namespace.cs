namespace Torderel.Framework.Windows.Forms.Design
{
    internal sealed class Namespace
    {
        /// <summary>
        /// The trace category is this class's namespace name, resolved once when the type is first
        /// used.
        /// </summary>
        private static string traceCategory = typeof(Namespace).Namespace;

        public static string TraceCategory
        {
            get { return traceCategory; }
        }
    }
}
