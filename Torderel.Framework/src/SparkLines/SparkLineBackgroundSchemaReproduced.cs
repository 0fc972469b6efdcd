namespace Torderel.Framework.SparkLines
{
    /// <summary>
    /// Enumeration of reproduced spark line background types that may be visualizable.
    /// </summary>
    public enum SparkLineBackgroundSchemaReproduced
    {
        /// <summary>
        /// Opaque background.
        /// </summary>
        Opaque,

        /// <summary>
        /// Transparent background.
        /// </summary>
        Transparent
    }
}
