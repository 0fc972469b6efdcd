namespace Torderel.Framework.StateModel
{
    internal static class Namespace
    {
        #region Elements
        /// <summary>
        /// The trace category is the namespace name, so it follows a namespace rename.
        /// </summary>
        public static string TraceCategory { get; } = typeof(Namespace).Namespace;

        #endregion
    }
}
