using System;

namespace Torderel.Framework.ApplicationModel
{
  using Torderel.Framework.Diagnostics.RealTimeTracing;
  using System.Diagnostics;
  using System.Threading;

  internal static class ProcessGlobalHelper
  {
    private static int traceDone = 0;

    private static Guid processGuid;

    public static void TraceOnlyOncePerProcess(string processName)
    {
      // Exchange sets the flag and returns the old value in one atomic step, so only the first
      // caller, on any thread, gets 0 and traces.
      if (Interlocked.Exchange(ref traceDone, 1) == 0)
      {
        processGuid = Guid.NewGuid();

        // The identifier is traced before the start event so that the start event can be linked to
        // it.
        TraceEvent.Trace(OPCode.General.ProcessStartGuid, processGuid.ToString(), processGuid);
        TraceEvent.Trace(OPCode.General.ProcessStart, processName);
      }
    }
  }
}
