using System;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Collections;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.StatusBars;
using Torderel.Framework.PresentationModel.ToolWindows;

namespace Torderel.Framework.PresentationModel.Workspaces
{
    /// <summary>Represents a shell workspace</summary>
    public interface IShellWorkspace : IWorkspace, IKeyedObject
    {
        #region Elements, Properties

        /// <summary> Provides access to the ActionSourceHost</summary>
        IActionSourceHost ActionSourceHost
        {
            // Read-only; the shell workspace owns these hosts, and callers use them but do not
            // replace them.
            get;
        }

        /// <summary> Provides access to the StatusBarHost</summary>
        IStatusBarHost StatusBarHost
        {
            get;
        }

        /// <summary> Provides access to the ToolWindowHost</summary>
        IToolWindowHost ToolWindowHost
        {
            get;
        }

        /// <summary>
        /// Provides access to the menu/toolbar objects including shortcutkey collection.
        /// Task-Pane smart parts need this object to add/update/remove commandbar- and menu-entries.
        /// </summary>
        /// <remarks>It is guaranteed that this property is set.</remarks>
        ICommandBarHost CommandbarHost
        {
            // Documented as always set, so task-pane smart parts may use it without a null check.
            get;
        }

        /// <summary>Provides access to the main window</summary>
        IWindow MainWindow
        {
            get;
        }

        /// <summary>Simple translateable title of the window.</summary>
        string Title
        {
            get;
            // Documented as translatable; callers should pass the localized text.
            set;
        }

        /// <summary>Gets or sets the status of a Window Taskbar Progress in a Win 7 OS. This is set in case of PM-Shell.</summary>
        /// <value>The taskbar state.</value>
        TaskbarState TaskbarState
        {
            get;
            // The values are 0, 1, 2, 4 and 8, like flags, but they are declared as a plain enum,
            // so assign a single state at a time.
            set;
        }

        #endregion

        #region Events

        /// <summary>Occurs after the shell window has been shown.</summary>
        event EventHandler<WorkspaceEventArgs> ShellWorkspaceShown;

        /// <summary>Occurs after the shell window has been activated.</summary>
        event EventHandler<WorkspaceEventArgs> ShellWorkspaceActivated;

        /// <summary>Occurs after the shell window has been closed.</summary>
        event EventHandler<WorkspaceEventArgs> ShellWorkspaceClosed;

        /// <summary>Occurs when the shell window is about to be closed.</summary>
        event EventHandler<WorkspaceCancelEventArgs> ShellWorkspaceClosing;

        /// <summary>Occurs when the shell window has been created.</summary>
        event EventHandler<WorkspaceEventArgs> ShellWorkspaceCreated;

        /// <summary>Occurs when the shell window is deactivated.</summary>
        event EventHandler<WorkspaceEventArgs> ShellWorkspaceDeactivated;

        #endregion
    }
}
