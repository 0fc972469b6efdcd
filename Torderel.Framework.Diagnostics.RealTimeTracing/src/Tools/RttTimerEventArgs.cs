using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Provides data used by the timer handling
    /// </summary>
    public sealed class RttTimerEventArgs : EventArgs
    {
        internal RttTimerEventArgs(RttTimerProperties timer)
        {
            this.PerformanceTimerProperties = timer;
            // Creating the event args marks the timer as removable, and this is the only effect
            // beyond holding the timer.
            timer.CanRemove = true;
        }

        /// <summary>
        /// <para>Gets an instance of PerformanceTimerProperties which holds </para>
        /// <para>- a unique name of the timer</para>
        /// <para>- the name of a group of timers <see cref="RttTimerProperties.TimerGroup"/></para>
        /// <para>- a collection of tracepoints to identify the start and stop trace <see cref="RttTimerProperties.TracePoints"/></para>
        /// </summary>
        public RttTimerProperties PerformanceTimerProperties { get; private set; }
    }
}
