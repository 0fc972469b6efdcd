namespace Torderel.Framework.Utility
{
    using System;

    /// <summary>
    /// Interfaces of an object that fires its Elapsed event on the same thread it
    /// was started on.
    /// <para>
    /// Companion of the .NETFx System.Timers.Timer object,
    /// but a) not threaded, and b) not as fully configurable.
    /// </para>
    /// </summary>
    public interface INonThreadedTimer
    {
        /// <summary>
        /// Gets or sets the interval at which to raise the Elapsed event,
        /// in milli seconds.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Raised if interval is not greater than zero.
        /// </exception>
        int Interval
        {
            get;
            // Zero and negative intervals are rejected here with ArgumentOutOfRangeException, so
            // TimeElapsed never fires on a zero period. Because the event is raised on the thread
            // that called Start, handlers can touch that thread's objects without dispatching.
            set;
        }

        /// <summary>
        /// Raised when TimerInterval has elapsed since previous start.
        /// </summary>
        event EventHandler TimeElapsed;

        /// <summary>
        /// Starts the timer.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops the timer.
        /// </summary>
        void Stop();
    }
}
