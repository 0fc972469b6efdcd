namespace Torderel.Framework.SparkLines
{
    /// <summary>
    /// Enumeration of reproduced spark line color types that may be visualizable.
    /// </summary>
    public enum SparkLineColorSchemaReproduced
    {
        /// <summary>
        /// Blue spark line type.
        /// </summary>
        Blue,

        /// <summary>
        /// Dark blue spark line type.
        /// </summary>
        DarkBlue,

        /// <summary>
        /// Dark green spark line type.
        /// </summary>
        DarkGreen,

        /// <summary>
        /// Dark orange spark line type.
        /// </summary>
        DarkOrange,

        /// <summary>
        /// Dark red spark line type.
        /// </summary>
        DarkRed,

        /// <summary>
        /// Green spark line type.
        /// </summary>
        Green,

        /// <summary>
        /// Light blue spark line type.
        /// </summary>
        LightBlue,

        /// <summary>
        /// Light green spark line type.
        /// </summary>
        LightGreen,

        /// <summary>
        /// Light orange spark line type.
        /// </summary>
        LightOrange,

        /// <summary>
        /// Orange spark line type.
        /// </summary>
        Orange,

        /// <summary>
        /// Red spark line type.
        /// </summary>
        Red,

        /// <summary>
        /// White spark line type.
        /// </summary>
        White,

        /// <summary>
        /// Grey spark line type.
        /// </summary>
        Grey,
    }
}
