namespace Torderel.Framework.PresentationModel.Workspaces
{
    /// <summary>State of the progress shown in the taskbar button of the shell window</summary>
    public enum TaskbarState
    {
        /// <summary>No progress is shown</summary>
        NoProgress = 0,

        /// <summary>Progress of unknown length</summary>
        Indeterminate = 1,

        /// <summary>Normal progress</summary>
        Normal = 2,

        /// <summary>Progress with an error</summary>
        Error = 4,

        /// <summary>Paused progress</summary>
        Paused = 8,
    }
}
