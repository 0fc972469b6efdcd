using System;
using System.Xml.Serialization;

using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Identifies the trace format. IsCurrentVersion accepts only an exact Guid match.
    /// </summary>
    public static class CurrentVersion
    {
        static CurrentVersion()
        {
            Version = new Guid("{A4801980-3078-4012-9B1D-A6BFF95E9272}");
            Name= "MMRB V1.2";
        }

        public static Guid Version { get; private set; }

        public static String Name { get; private set; }

        public static bool IsCurrentVersion(Guid suppliedVersion)
        {
            return Version == suppliedVersion;
        }

        /// <summary>
        /// Each layout getter returns a new instance on every read.
        /// </summary>
        public static IOPCodeLayout OPCodeLayout
        {
            get { return new TraceEngine.OPCodeLayout(); }
        }

        public static IOPCodeNameLayout OPCodeNameLayout
        {
            get { return new Tools.OPCodeNameLayout(); }
        }

        public static ITraceStateLayout TraceStateLayout
        {
            get { return new TraceEngine.TraceStateLayout(); }
        }
    }
}
