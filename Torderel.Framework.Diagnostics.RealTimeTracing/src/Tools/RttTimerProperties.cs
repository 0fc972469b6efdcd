namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Contains the properties for an rtt timer.
    /// </summary>
    public sealed class RttTimerProperties : ICloneable
    {
        /// <summary>
        /// If set, defines the thread on which the timer must be finished to be allowed by rtt
        /// </summary>
        internal RttThreadAffinity ThreadAffinity { get; private set; }

        ///  <summary>
        /// Gets the spezific parameters for a timer.
        ///  </summary>
        ///  <remarks>
        /// Normaly it is needed if you need additionaly data to filter guids and use ids or you want to specify a track-it ticket guid
        /// because the timerresults will not be select for the track-it ticket counter.
        ///  </remarks>
        /// <returns>TimerParameters as string which should be added to the timer</returns>
        internal TimerParameter[] TimerParameter { get; private set; }

        /// <summary>
        /// Gets the timer identifier.
        /// </summary>
        /// <value>
        /// The timer identifier.
        /// </value>
        internal int TimerId { get { return timerId; } }

        /// <summary>
        /// If set, determines whether the timer can/must be removed: Single-Shot-Use the tmer will be removed after the first result.
        /// </summary>
        internal bool CanRemove { get; set; }

        /// <summary>
        /// Gets the ExpectedValues for the timer.
        ///
        /// </summary>
        /// <returns>List/Table of expected Values</returns>
        public IList<KeyValuePair<string, object>> ValuesForResults { get; private set; }

        /// <summary>
        /// Gets the timer name.
        /// </summary>
        /// <value>
        /// The timer name.
        /// </value>
        public string TimerName { get; private set; }

        /// <summary>
        /// Gets the elapsed milliseconds. Only used in RTT internal
        /// </summary>
        /// <value>
        /// The elapsed milliseconds.
        /// </value>
        public int ElapsedMilliseconds { get; internal set; }

        /// <summary>
        /// Gets the expected tracepoints with which processes.
        /// </summary>
        /// <value>
        /// The tracepoints.
        /// </value>
        internal IList<RttTracePoint> TracePoints { get; private set; }

        /// <summary>
        /// Gets the timeout milliseconds.
        /// </summary>
        /// <value>
        /// The timeout milliseconds.
        /// </value>
        public int TimeoutMilliseconds { get; private set; }

        /// <summary>
        /// Gets the type of the timer.
        /// </summary>
        /// <returns>TimerType</returns>
        public RttTimerType TimerType { get; private set; }

        /// <summary>
        /// Gets the interaction category.
        /// </summary>
        /// <value>The interaction category.</value>
        internal int InteractionCategory { get; private set; }

        /// <summary>
        /// Gets average counter
        /// </summary>
        /// <value>
        /// Average counter
        /// </value>
        internal int AverageCounter { get; private set; }

        /// <summary>
        /// Gets average time
        /// </summary>
        /// <value>
        /// Average time
        /// </value>
        internal int AverageTime { get; private set; }

        /// <summary>
        /// Gets whether the average is based on a composited timer
        /// </summary>
        /// <returns>
        /// True, if the timer is composited; otherwise false
        /// </returns>
        public bool CompositedTimer { get; internal set; }

        /// <summary>
        /// Gets whether the global timer
        /// </summary>
        /// <returns>
        /// True, if it is a global timer; otherwise false
        /// </returns>
        internal bool GlobalTimer { get; private set; }

        /// <summary>
        /// Gets the average flag
        /// </summary>
        /// <value>
        /// Average flag
        /// </value>
        internal bool Average { get; private set; }

        /// <summary>
        /// Gets the report timer flag
        /// </summary>
        /// <value>
        /// Report timer flag
        /// </value>
        internal bool ReportTimer { get; private set; }

        /// <summary>
        /// Gets or sets the current index
        /// </summary>
        /// <value>
        /// Current index
        /// </value>
        internal int CurrentIndex { get; set; }

        /// <summary>When the user interacts, the background timers will be paused until it is detected that the user is waiting again.</summary>
        /// <value>The user waiting time to remove the user interaction timer, when user is waiting.</value>
        internal int RemoveUserWaitingTime { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RttTimerProperties"/> class.
        /// </summary>
        /// <param name="timeoutMilliseconds">The timeout span.</param>
        /// <param name="tracePoints">The mandantory tracepoints</param>
        /// <param name="threadAffinity">The thread affinity.</param>
        /// <param name="timerName">The timer name.</param>
        /// <param name="timerParameter">The timer parameter.</param>
        /// <param name="valuesForResults">The expected values.</param>
        /// <param name="timerType">Type of the timer.</param>
        /// <param name="id">The Identifier</param>
        /// <param name="interaction">interaciton category</param>
        /// <param name="average">average</param>
        /// <param name="reportTimer">the report timer flag</param>
        /// <param name="globalTimer">the global timer flag</param>
        /// <param name="averageTime">Averagetime</param>
        /// <param name="averageCounter">The average counter</param>
        internal RttTimerProperties(int timeoutMilliseconds, IList<RttTracePoint> tracePoints, RttThreadAffinity threadAffinity, string timerName, TimerParameter[] timerParameter, IList<KeyValuePair<string, object>> valuesForResults, RttTimerType timerType, int id, int interaction, bool average, bool reportTimer, bool globalTimer, int averageTime = default(int), int averageCounter = default(int))
        {
            // AverageTime is assigned again further down with the same value, so either assignment
            // alone decides the result.
            AverageTime = averageTime;
            timerId = id;
            Average = average;
            TimerType = timerType;
            TimerName = timerName;
            TimeoutMilliseconds = timeoutMilliseconds;
            ThreadAffinity = threadAffinity;
            TracePoints = tracePoints;
            TimerParameter = timerParameter;
            ValuesForResults = valuesForResults;
            // A fresh instance is never single-shot and starts at index 0; callers flip these
            // later as results arrive.
            CanRemove = false;
            CurrentIndex = 0;
            AverageTime = averageTime;
            AverageCounter = averageCounter;
            InteractionCategory = interaction;
            ReportTimer = reportTimer;
            GlobalTimer = globalTimer;
        }

        /// <summary>
        /// Creates a clone
        /// </summary>
        /// <returns>clone</returns>
        public object Clone()
        {
            // Trace points are copied one by one because FoundTraceElement is set per run; sharing
            // the list would let one clone's matches leak into another. TimerParameter and
            // ValuesForResults are handed over as the same references.
            IList<RttTracePoint> newTracePoints = null;

            if (TracePoints != null)
            {
                // The "as" cast yields null for any element whose Clone does not return an
                // RttTracePoint, so the copied list may hold nulls.
                newTracePoints = TracePoints.Select(tp => tp.Clone() as RttTracePoint).ToList();
            }

            // The thirteenth positional argument lands in averageTime, not averageCounter; the
            // initializer below then sets AverageTime and AverageCounter again from this instance,
            // so the clone ends with both values matching the source.
            return new RttTimerProperties(
                TimeoutMilliseconds,
                newTracePoints,
                ThreadAffinity,
                TimerName, TimerParameter,
                ValuesForResults,
                TimerType,
                TimerId,
                InteractionCategory,
                Average,
                ReportTimer,
                GlobalTimer,
                AverageCounter)
            {
                ElapsedMilliseconds = ElapsedMilliseconds,
                CanRemove = CanRemove,
                AverageTime = AverageTime,
                AverageCounter = AverageCounter,
                CurrentIndex = CurrentIndex,
                CompositedTimer = CompositedTimer,
                GlobalTimer = GlobalTimer,
                RemoveUserWaitingTime = RemoveUserWaitingTime
            };
        }

        /// <summary>
        /// The timer identifier.
        /// </summary>
        private readonly int timerId;
    }
}
