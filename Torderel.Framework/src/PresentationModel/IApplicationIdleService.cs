using System;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Utility;

namespace Torderel.Framework.PresentationModel
{
    /// <summary>
    /// Contract for detecting application idle periods and raising periodic heartbeat events.
    /// </summary>
    public interface IApplicationIdleService
    {
        /// <summary>
        /// Whether idle detection is active.
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// Length of the idle interval; no unit is defined by this contract.
        /// </summary>
        int IdleInterval { get; set; }
        /// <summary>
        /// Heartbeat and IdleBegin pass IdleTimerEventArgs, while IdleEnd passes only plain
        /// EventArgs.
        /// </summary>
        event EventHandler<IdleTimerEventArgs> Heartbeat;
        event EventHandler<IdleTimerEventArgs> IdleBegin;
        event EventHandler IdleEnd;
    }
}
