namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    internal class TraceCategories
    {
        public TraceCategories()
        {
        }

        /// <summary>
        /// Trace category shared by all workflow items, equal to this namespace name.
        /// </summary>
        public static string Default = typeof(TraceCategories).Namespace;
    }
}
