namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// Trace categories of the company analysis' shared parts, equal to this namespace name.
    /// </summary>
    internal static class TraceCategories
    {
        public static string Default = typeof(TraceCategories).Namespace;
    }
}
