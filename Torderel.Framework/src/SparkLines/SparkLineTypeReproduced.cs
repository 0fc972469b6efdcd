namespace Torderel.Framework.SparkLines
{
    /// <summary>
    /// Enumeration of reproduced spark line types that are visualizable.
    /// </summary>
    public enum SparkLineTypeReproduced
    {
        /// <summary>
        /// Column spark line type.
        /// </summary>
        Column,

        /// <summary>
        /// Hollow column spark line type.
        /// </summary>
        ColumnHollow,

        /// <summary>
        /// Line spark line type.
        /// </summary>
        Line,

        /// <summary>
        /// Highlighted column spark line type.
        /// </summary>
        ColumnHighlighted,

        /// <summary>
        /// Hollow highlighted column spark line type.
        /// </summary>
        ColumnHighlightedHollow,

        /// <summary>
        /// Hatched highlighted column spark line type.
        /// </summary>
        ColumnHighlightedHatched,

        /// <summary>
        /// Bar variant abs spark line type.
        /// </summary>
        BarVarAbs,

        /// <summary>
        /// Hollow bar variant abs spark line type.
        /// </summary>
        BarVarAbsHollow,

        /// <summary>
        /// Hatched bar variant abs spark line type.
        /// </summary>
        BarVarAbsHatched,

        /// <summary>
        /// Bar variant rel spark line type.
        /// </summary>
        BarVarRel,

        /// <summary>
        /// Hollow bar variant rel spark line type.
        /// </summary>
        BarVarRelHollow,

        /// <summary>
        /// Hatched bar variant rel spark line type.
        /// </summary>
        BarVarRelHatched,

    }
}
