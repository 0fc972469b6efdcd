using System;
using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.ConfigDB.PerformanceCounter
{
    /// <summary>
    /// Wraps a TraceScope that carries no extra integer parameters.
    /// </summary>
    internal class ConfigPerfCounterScope : IDisposable
    {
        private readonly TraceScope SolveriaTraceScope;

        public ConfigPerfCounterScope(OPCode opCode, string detailInfo)
        {
            SolveriaTraceScope = new TraceScope(opCode, detailInfo, Array.Empty<int>());
        }

        public void SetTraceMessage(string text) => SolveriaTraceScope.SetText(text);

        public void Done() => SolveriaTraceScope.Done();

        public void Error(Exception e) => SolveriaTraceScope.Error(e);

        /// <summary>
        /// Dispose always calls Done first, so leaving a using block marks the trace as done. If
        /// Error is needed, call it before disposal.
        /// </summary>
        public void Dispose()
        {
            Done();
            SolveriaTraceScope.Dispose();
        }
    }
}
