using System;
using System.ComponentModel;

namespace Torderel.Framework.PresentationModel.Workspaces
{
    /// <summary>
    /// Raised by a workspace for a smart part it shows (activated, deactivated, closed).
    /// </summary>
    public class WorkspaceEventArgs : EventArgs
    {
        public WorkspaceEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }

    /// <summary>
    /// Raised by a workspace before a smart part closes; setting Cancel keeps it open.
    /// </summary>
    public class WorkspaceCancelEventArgs : CancelEventArgs
    {
        public WorkspaceCancelEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }
}
