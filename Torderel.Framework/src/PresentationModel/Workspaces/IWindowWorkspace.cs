using Torderel.Framework.Collections;

namespace Torderel.Framework.PresentationModel.Workspaces
{
    /// <summary>Represents a window workspace</summary>
    public interface IWindowWorkspace : IWorkspace, IKeyedObject
    {
        #region Elements, Properties

        /// <summary>Gets the window.</summary>
        IWindow Window
        {
            // Read-only; it is the window that hosts the smart parts of this workspace.
            get;
        }
        #endregion
    }
}
