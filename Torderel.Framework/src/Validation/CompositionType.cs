namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Kind of composition.
    /// </summary>
    public enum CompositionType
    {
        /// <summary>
        /// Combines tests by means of a logical AND.
        /// </summary>
        And,

        /// <summary>
        /// Combines tests by means of a logical OR.
        /// </summary>
        Or,

        /// <summary>
        /// Enforces execution of all tests.
        /// </summary>
        All
    }
}
