using System.Collections.Generic;
using System.Linq;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// The filter list for the start point and the stop point
    /// for composited performance measures
    /// </summary>
    public class RttFilter
    {
        /// <summary>
        /// This counts down from the number of added members to zero. StartSearching resets it
        /// only while it is above zero, so a filter that finished stays finished.
        /// </summary>
        private int tracePointsToFind;
        private int currentTracePointToFind;
        private int currentTraceIndex;

        private readonly IList<FilterMember> filterList;

        private readonly List<IUITraceElement> foundTracePoints;

        public RttFilter()
        {
            tracePointsToFind = 0;
            currentTracePointToFind = 0;
            filterList = new List<FilterMember>();
            foundTracePoints = new List<IUITraceElement>();
        }

        public IList<FilterMember> List => filterList;

        /// <summary>
        /// List of found trace elements
        /// </summary>
        public IList<IUITraceElement> FoundTracePoints => foundTracePoints;

        /// <summary>
        /// true when all composited tracepoints are found
        /// </summary>
        public bool AllFound => tracePointsToFind == 0;

        /// <summary>
        /// List of process ids in addition to the static process that is tested by default
        /// </summary>
        public IList<int>? AdditionalProcesses { get; set; }

        /// <summary>
        /// Adds a filter member to the list
        /// </summary>
        /// <param name="filterText"></param>
        /// <param name="opCodeFilter"></param>
        /// <param name="state"></param>
        public void Add(string? filterText, OPCodeFilter opCodeFilter, string? state)
        {
            tracePointsToFind++;
            filterList.Add(new FilterMember(filterText, opCodeFilter, state));
        }


        /// <summary>
        /// Adds a special filter member to the list
        /// </summary>
        /// <param name="filter"></param>
        public void Add(FilterMember filter)
        {
            tracePointsToFind++;
            filterList.Add(filter);
        }

        /// <summary>
        /// Setup for searching starts
        /// </summary>
        public void StartSearching()
        {
            if (tracePointsToFind > 0)
            {
                tracePointsToFind = filterList.Count;
            }
            currentTracePointToFind = 0;
            currentTraceIndex = 0;
        }

        /// <summary>
        /// Tests if the process id is matched by the static testProcessId 
        /// or by any of the dynamic additionalProcesses
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool PidMatched(int pid)
        {
            // With no additional processes every pid matches. With a list, including an empty one,
            // only the listed pids match.
            bool match = true;
            if (AdditionalProcesses != null)
            {
                match = AdditionalProcesses.Any(additionalProcess => additionalProcess == pid);
            }

            return match;
        }

        /// <summary>
        /// Compares all provided composited trace filters with the already recorded trace
        /// </summary>
        /// <param name="context">To provide access to the Trace</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S2971:Two loops traversing the same collection should be merged.", Justification = "<Ausstehend>")]
        public bool SearchedAllTracePoints(ContextBase context)
        {
            bool startTraceFound = false;
            foundTracePoints.Clear();

            // first FilterMember must be at 0 --> currentTracePointToFind=0
            FilterMember filter = filterList[currentTracePointToFind];

            // just something better to show instead of an access violation
            if (context == null)
            {
                throw new System.ArgumentNullException(nameof(context));
            }

            // search over the current trace if, so that the trace point comes first in the trace
            while (currentTraceIndex < context.TraceCount && tracePointsToFind > 0)
            {
                IUITraceElement traceElem = context.Trace[currentTraceIndex];
                string traceElemText = traceElem.Text ?? string.Empty;
                uint opcode = traceElem.Operation;
                string? filterState = filter.State;
                string filterText = filter.Text;
                string? traceElemState = traceElem.State;

                // fix for the old type 198 tracepoints which is technically replaced by a newer tracepoint
                // not pretty but necessary
                if (traceElemState == "o)")
                {
                    traceElemState = ")";
                }

                // The opcode must equal the filter value exactly, and the text must be a prefix. A
                // null filter state accepts any state.
                if (opcode == filter.OpCodeFilter.Value
                    && (filterState == null || filterState == traceElemState)
                    && filterText.Length <= traceElemText.Length
                    && filterText == traceElemText.Substring(0, filterText.Length)
                    && PidMatched(traceElem.ProcessId)
                    && BeginPositionMatchesIfNecessary(filter, traceElem))
                {
                    // The counter still equals the member count only for the first member, so this
                    // marks the start point.
                    if (tracePointsToFind == filterList.Count)
                    {
                        TraceEvent.Trace(OPCode.General.Event, "StartPoint found");
                        startTraceFound = true;
                    }
                    filter.FoundTraceElement = context.Trace[currentTraceIndex];

                    // The index moves only while members remain, so it never goes past the last
                    // member.
                    if (--tracePointsToFind > 0)
                    {
                        filter = filterList[++currentTracePointToFind];
                    }
                }
                // add trace point to found trace point list to display the blue bubble for found trace points
                if (startTraceFound && PidMatched(traceElem.ProcessId))
                {
                    foundTracePoints.Add(traceElem);
                }
                currentTraceIndex++;
            }

            return tracePointsToFind == 0;
        }

        /// <summary>
        /// A member tied to a begin scope matches only an element whose BeginPosition equals the
        /// position of the element found for that scope member. If that scope member has not been
        /// found yet, nothing matches.
        /// </summary>
        private static bool BeginPositionMatchesIfNecessary(FilterMember filter, IUITraceElement traceElem)=>
            filter.BeginScopeFilter == null ||
                (filter.BeginScopeFilter.FoundTraceElement != null && traceElem.BeginPosition == filter.BeginScopeFilter.FoundTraceElement.Position);

        /// <summary>
        /// Contains information to compare with the trace points to find the composited measure
        /// </summary>
        public class FilterMember
        {
            public OPCodeFilter OpCodeFilter { get; set; }

            public string Text { get; set; }

            public string? State { get; set; }

            public FilterMember(string? text, OPCodeFilter opCodeFilter, string? state)
            {
                FoundTraceElement = null;
                OpCodeFilter = opCodeFilter;
                Text = text ?? string.Empty;
                State = state;
            }

            public FilterMember(string? text, OPCodeFilter opCodeFilter, string? state, FilterMember beginScopeFilter) : this(text, opCodeFilter, state)
            {
                BeginScopeFilter = beginScopeFilter;
            }

            public IUITraceElement? FoundTraceElement { get; set; }

            public FilterMember BeginScopeFilter { get; }
        }
    }
}
