namespace Torderel.Framework.PresentationModel.ToolWindows
{
    /// <summary>Docking location of a toolwindow</summary>
    public enum ToolWindowDockedLocation
    {
        /// <summary>No location</summary>
        None = 0,

        /// <summary>Floating outside of the container</summary>
        Floating = 1,

        /// <summary>Docked at the left side</summary>
        DockedLeft = 2,

        /// <summary>Docked at the right side</summary>
        DockedRight = 3,

        /// <summary>Docked at the bottom</summary>
        DockedBottom = 4,

        /// <summary>Docked at the top</summary>
        DockedTop = 5,
    }
}
