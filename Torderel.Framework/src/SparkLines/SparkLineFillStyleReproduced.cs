namespace Torderel.Framework.SparkLines
{
    /// <summary>
    /// Enumeration of reproduced spark line fill styles that may be visualizable.
    /// </summary>
    public enum SparkLineFillStyleReproduced
    {
        /// <summary>
        /// Solid fill style.
        /// </summary>
        Solid,

        /// <summary>
        /// Hollow fill style.
        /// </summary>
        Hollow,

        /// <summary>
        /// Hatched fill style.
        /// </summary>
        Hatched
    }
}
