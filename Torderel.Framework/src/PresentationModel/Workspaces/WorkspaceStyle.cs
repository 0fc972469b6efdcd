namespace Torderel.Framework.PresentationModel.Workspaces
{
    /// <summary>Style of a workspace</summary>
    public enum WorkspaceStyle
    {
        /// <summary>No style</summary>
        None = 0,

        /// <summary>Dialog</summary>
        Dialog = 1,

        /// <summary>Classic multiple document interface</summary>
        ClassicMdi = 2,

        /// <summary>Tabbed multiple document interface</summary>
        TabbedMdi = 3,

        /// <summary>Office-like multiple document interface</summary>
        OfficeMdi = 4,

        /// <summary>Single document interface</summary>
        Sdi = 5,
    }
}
