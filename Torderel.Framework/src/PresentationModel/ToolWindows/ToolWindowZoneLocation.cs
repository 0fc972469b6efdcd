namespace Torderel.Framework.PresentationModel.ToolWindows
{
    /// <summary>Location of a zone relative to the host</summary>
    public enum ToolWindowZoneLocation
    {
        /// <summary>No location</summary>
        None = 0,

        /// <summary>Floating outside of the host</summary>
        Floating = 1,

        /// <summary>At the left side</summary>
        Left = 2,

        /// <summary>At the right side</summary>
        Right = 3,

        /// <summary>At the bottom</summary>
        Bottom = 4,

        /// <summary>At the top</summary>
        Top = 5,
    }
}
