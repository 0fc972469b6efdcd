using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// A class to measure the average time between multiple traces.
    /// When a composited measure is checked 
    /// a separate instance of CompositedTimer is created for every occurrence of the composited performance measures
    /// </summary>
    public class CompositedTimer : ICloneable
    {
        private readonly RttTimerProperties compositedTimerTemplate;
        private readonly List<string> allTimers;

        private int totalElapsedMilliseconds;
        private DateTime terminateMoment;
        private int currentIndex;
        private int processId;
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="compositedTimer">Information about the Composited Measure</param>
        /// <param name="allTimers">A collection of the Names of all Timers included in this Composited measure</param>
        public CompositedTimer(RttTimerProperties compositedTimer, IEnumerable<string> allTimers)
        {
            this.allTimers = allTimers.ToList();
            compositedTimerTemplate = compositedTimer;
            // State is reset after the timer list is copied. A zero process id marks "not yet
            // bound".
            ResetCompositedTimer();
        }

        /// <summary>
        /// The elapsed time for all already added timers
        /// </summary>
        public int TotalElapsedMilliseconds
        {
            get => totalElapsedMilliseconds;

            internal set => totalElapsedMilliseconds = value;
        }

        /// <summary>
        /// Information about the Composited Measure
        /// </summary>
        public RttTimerProperties CompositedTimerTemplate => compositedTimerTemplate;

        /// <summary>
        /// The name of the single timer which is currently expected
        /// </summary>
        public string CurrentTimerName
        {
            get
            {
                if (allTimers.Count <= currentIndex)
                {
                    return string.Empty;
                }

                return allTimers[currentIndex];
            }
        }

        /// <summary>
        /// If the timer was correctly filled with its 2 trace points, it can be added and returns true. Otherwise it is discarded and returns false
        /// </summary>
        /// <param name="filledTimer">The timer which was filled in with its trace point information and connected with the trace </param>
        /// <returns></returns>
        public bool TryToAddFilledTemplate(RttTimerProperties filledTimer)
        {
            // A timer that is out of order is rejected. Once all timers are filled, any timer name
            // passes this check.
            if (filledTimer == null ||
                (allTimers.Count > currentIndex && filledTimer.TimerName != allTimers[currentIndex]))
            {
                return false;
            }
            IUITraceElement? traceElement = null;
            if (filledTimer.TracePoints.Any() && filledTimer.TracePoints.First().FoundTraceElement != null)
            {
                traceElement = filledTimer.TracePoints.First().FoundTraceElement;
            }

            // The first timer is always taken. Later timers count only when the affinity allows
            // their process. A timer that is not counted still returns true.
            if (currentIndex == 0                                                                                   //Allways happens when currentIndex = 0
                || (currentIndex > 0                                                                                //Happens when currentIndex > 0 AND...
                    && ((compositedTimerTemplate.ThreadAffinity == RttThreadAffinity.SameProcess                    //ThreadAffinity = SameProcess and...
                        && traceElement != null && traceElement.ProcessId == processId)                             //the Process of the filledTimer is the same as for the compositedTimer
                        || compositedTimerTemplate.ThreadAffinity == RttThreadAffinity.AnyProcess))                 //OR ThreadAffinity = AnyProcess
                    )
            {
                totalElapsedMilliseconds += filledTimer.ElapsedMilliseconds;
                currentIndex++;                                                                                     //also set currentIndex to the next timer which is expected
            }

            /*
             * If IsCompositedTimerFilled() is true then all timers in the composite timer are added and
             * the composite timer is ready to be written to file. With the elapsed time for all of its single timers.
             */

            if (terminateMoment == DateTime.MinValue)
            {
                terminateMoment = DateTime.Now.AddMilliseconds(CompositedTimerTemplate.TimeoutMilliseconds);        //If terminateMoment is reset to initial value

                if (compositedTimerTemplate.TracePoints != null && traceElement != null)
                {
                    RttTracePoint firstBeginTrace = compositedTimerTemplate.TracePoints.FirstOrDefault();
                    if (firstBeginTrace != null)
                    {
                        firstBeginTrace.FoundTraceElement = traceElement;
                        processId = firstBeginTrace.FoundTraceElement.ProcessId;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// If the end time based on the setting timeout is reached the method logs all the already added single timers to the composited timer
        /// and then marks the timer as ready to be removed.
        /// </summary>
        /// <returns>returns true if the timeout was reached</returns>
        public bool IsTerminated()
        {
            // This is also true before the first add, because terminateMoment is still MinValue.
            if (terminateMoment < DateTime.Now)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// true when all composited tracepoints are found
        /// </summary>
        /// <returns>returns true if the composited timer contains all of its timers</returns>
        public bool IsCompositedTimerFilled()
        {
            if (currentIndex != allTimers.Count)
            {
                return false;
            }
            return true;
        }

        private void ResetCompositedTimer()
        {
            totalElapsedMilliseconds = 0;
            currentIndex = 0;
            terminateMoment = DateTime.MinValue;
            processId = 0;
        }

        /// <summary>
        /// The clone starts reset and shares the template object with the original.
        /// </summary>
        public object Clone() => new CompositedTimer(compositedTimerTemplate, allTimers);
    }
}
