namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Represents the Timer which is sended via PerformanceChannel to the TraceCollectors
    /// </summary>
    public sealed class UserInteractionTimerResult : TimerResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserInteractionTimerResult" /> class.
        /// UserInteractionTimerResult Constructor for rtt internal uses
        /// </summary>
        /// <param name="timerProperties">The timer properties.</param>
        public UserInteractionTimerResult(RttTimerProperties timerProperties)
            : base(timerProperties)
        {
            // Unlike the performance result, a null argument is tolerated and leaves just the base
            // entries.
            if (timerProperties == null)
            {
                return;
            }

            HandleTimerValues(timerProperties);
        }
    }
}
