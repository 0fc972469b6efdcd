using System;
using System.ComponentModel;

namespace Torderel.Framework.PresentationModel.ToolWindows
{
    /// <summary>
    /// Raised by a tool window host for one of its tool windows.
    /// </summary>
    public class ToolWindowEventArgs : EventArgs
    {
        public ToolWindowEventArgs(IToolWindow toolWindow)
        {
            ToolWindow = toolWindow;
        }

        public IToolWindow ToolWindow { get; private set; }
    }

    /// <summary>
    /// Raised before a tool window changes; setting Cancel stops the change.
    /// </summary>
    public class CancelableToolWindowEventArgs : CancelEventArgs
    {
        public CancelableToolWindowEventArgs(IToolWindow toolWindow)
        {
            ToolWindow = toolWindow;
        }

        public IToolWindow ToolWindow { get; private set; }
    }

    /// <summary>
    /// Raised by the tool window manager when a host is added or removed.
    /// </summary>
    public class ToolWindowHostEventArgs : EventArgs
    {
        public ToolWindowHostEventArgs(IToolWindowHost toolWindowHost)
        {
            ToolWindowHost = toolWindowHost;
        }

        public IToolWindowHost ToolWindowHost { get; private set; }
    }
}
