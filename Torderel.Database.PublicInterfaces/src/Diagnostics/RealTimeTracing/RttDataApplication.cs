using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Database.PublicInterfaces.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Contains all the application-specific trace groups.
    /// </summary>
    /// <remarks>
    /// Trace groups specify sets of application modules to be traced. When we set
    /// a filter, we specify the type of messages (events and tracepoints) to be
    /// traced and the trace groups to which messages belong. Only events of the
    /// specified types and belonging to specified trace groups will be traced.
    /// </remarks>
    public abstract class RttDataApplication : FrameworkTraceGroups
    {
         #region Application (TraceGroups)

        /// <summary>
        /// The application to be traced.
        /// </summary>
        protected const FrameworkTraceGroups.Application APPLICATION = FrameworkTraceGroups.Application.Backup;

        /// <summary>
        /// The components of the application (TraceGroups) to trace.
        /// </summary>
        protected enum Component
        {
            /// <summary>
            /// The numbers are explicit, so adding or reordering members leaves each component's
            /// value unchanged.
            /// </summary>
            ConserveManager = 0,
            SqlAdminManager = 1,

            /// <summary>
            /// Values 2 to 4 are not assigned to any component here.
            /// </summary>
            ConserveClient = 5,
            Common = 6,
            Services = 7,
            CommonServer = 8,
            SqlBatchClient = 9,
            SqlBatchManager = 10,
            SqlBatchEngine = 11,
            SqlMaintenanceManager = 12,
            SqlMaintenanceEngine = 13,
        }
        #endregion // Application
    }
}
