namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Represents a PerformanceTimerResult which is sended via PerformanceChannel to the TraceCollectors
    /// </summary>
    public sealed class PerformanceTimerResult : TimerResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceTimerResult" /> class.
        /// PerformanceTimer Constructor for rtt internal uses
        /// </summary>
        /// <param name="timerProperties">The timer properties.</param>
        public PerformanceTimerResult(RttTimerProperties timerProperties)
            : base(timerProperties)
        {
            // The base constructor has already run with the null value before this check throws.
            if (timerProperties == null)
            {
                throw new ArgumentNullException("timerProperties");
            }

            // This resolver adds the names "AverageTimer" and "OpcodeName" on top of the built-in
            // Text and Value0..Value3.
            HandleTimerValues(timerProperties, (timerParameterName, tracePoint) =>
                                                {
                                                    switch (timerParameterName)
                                                    {
                                                        case "AverageTimer":
                                                            return timerProperties.Average.ToString(CultureInfo.InvariantCulture);
                                                        case "OpcodeName":
                                                            // The resolver is only invoked for trace points with
                                                            // a found element, so this dereference has a value.
                                                            return tracePoint.FoundTraceElement.ToOPCodeName().ToString();
                                                        default:
                                                            return null;
                                                    }
                                                });
        }
    }
}
