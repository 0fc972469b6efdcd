namespace Torderel.Framework.PresentationModel.ToolWindows
{
    /// <summary>Style of the layout used to arrange the toolwindows of a group</summary>
    public enum ToolWindowGroupStyle
    {
        /// <summary>No style</summary>
        None = 0,

        /// <summary>Windows are split horizontally</summary>
        HorizontalSplit = 1,

        /// <summary>Windows are shown as tabs</summary>
        Tabbed = 2,

        /// <summary>Windows are split vertically</summary>
        VerticalSplit = 3,

        /// <summary>Windows are decked</summary>
        Decked = 4,
    }
}
