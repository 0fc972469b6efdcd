using System.Collections.Generic;
using System.IO;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Base for capture contexts. Subclasses supply the trace data and implement Dispose(bool). The
    /// opcode names and states default to the built-in sets, and subclasses may override them.
    /// </summary>
    public abstract class ContextBase : System.IDisposable
    {
        #region Abstract Interface

        /// <summary>
        /// Count of trace elements in trace container!
        /// </summary>
        public abstract int TraceCount { get; }

        /// <summary>
        /// contains the collection of all trace elements of interest
        /// </summary>
        public abstract ISortableKeyedList<int, IUITraceElement> Trace { get; }

        /// <summary>
        /// ThreadId indexed collection of thread infos
        /// </summary>
        public abstract ISortableKeyedList<int, IUserInfo> UserInfos { get; }

        /// <summary>
        /// contains system meta information gathered while tracing was up.
        /// </summary>
        public abstract ISystemInfo SystemInfo { get; }

        /// <summary>
        /// Metrics indexed by TraceOperation
        /// </summary>
        /// <remarks>Access to statistics info is only reasonable, if the generating process was alive</remarks>
        public abstract ISortableKeyedList<uint, IStatisticsElement> Statistics { get; }

        public abstract ISortableKeyedList<uint, ITechnicalStatisticsElement> TechInfos { get; }

        /// <summary>
        /// Table contains additional info to trace data content.
        /// </summary>
        public abstract ISortableKeyedList<long, ITextStatisticsElement> TextInfos { get; }

        public abstract bool ShowHidden { get; }

        /// <summary>
        /// Collects the top level SCOPE members of a thread
        /// </summary>
        public abstract IList<IUITraceElement> FindTraceScopeMembers(IUITraceElement member);

        /// <summary>
        /// Finds the owning threads of a trace item
        /// </summary>
        /// <remarks>This is in principle a wrapper around user info collection</remarks>
        public abstract IList<IUserInfo> FindThreads(IUITraceElement member);

        /// <summary>
        /// Save to stream.
        /// </summary>
        public abstract void Save(Stream output, IEnumerable<IUITraceElement> list);

        public abstract IEnumerable<IUITraceElement> GetTraceContent();

        /// <summary>
        /// This is called from Dispose() with disposing set to true. Implementations should
        /// tolerate repeated calls.
        /// </summary>
        protected abstract void Dispose(bool disposing);

        protected virtual IDictionary<uint, string> States
        {
            get
            {
                return (states);
            }
        }

        protected virtual OPCodeNameCollection OPCodes
        {
            get
            {
                return (opcodes);
            }
        }

        #endregion

        #region IDisposable Pattern

        public void Dispose()
        {
            Dispose(true);
            // Because Dispose(true) has already released everything, a finalizer on a subclass is
            // suppressed here.
            System.GC.SuppressFinalize(this);
        }

        #endregion

        #region Internals

        /// <summary>
        /// Initialized once per instance from the built-in opcode set. The OPCodes property returns
        /// it unless a subclass overrides the property.
        /// </summary>
        private readonly OPCodeNameCollection opcodes = ScanEngine.BuiltIn;

        /// <summary>
        /// The built-in state names are fetched once at construction, keyed by state value.
        /// </summary>
        private readonly IDictionary<uint, string> states = TraceState.GetBuiltInStates();

        #endregion
    }
}
