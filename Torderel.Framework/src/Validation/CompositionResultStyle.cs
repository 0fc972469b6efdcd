namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Defines the result of an IComposedValidator
    /// </summary>
    public enum CompositionResultStyle
    {
        /// <summary>
        /// Concludes and returns the results of all descendants.
        /// </summary>
        Complete = 0,

        /// <summary>
        /// Concludes and returns the result of relevant descendants.
        /// </summary>
        Relevant,

        /// <summary>
        /// Collects and returns only the top-level concluding results.
        /// </summary>
        Top,

        /// <summary>
        /// Collects and returns all descendent results on one level.
        /// </summary>
        Flat
    }
}
