namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Border style.
    /// </summary>
    public enum BorderStyle
    {
        /// <summary>
        /// Specifies no border.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies a single-line border.
        /// </summary>
        FixedSingle = 1,

        /// <summary>
        /// Specifies a three-dimensional border.
        /// </summary>
        Fixed3D = 2,

        /// <summary>
        /// Specifies a three-dimensional border used to group controls.
        /// </summary>
        StaticEdge = 3,

        /// <summary>
        /// Specifies a border that is used with a modal dialog border.
        /// </summary>
        ModalFrame = 4,

        /// <summary>
        /// Specifies a thick frame border.
        /// </summary>
        ThickFrame = 5,

        /// <summary>
        /// Specifies a raised frame border.
        /// </summary>
        RaisedFrame = 6,
    }
}
