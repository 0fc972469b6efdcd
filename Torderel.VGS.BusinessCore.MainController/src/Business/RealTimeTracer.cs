namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System;

    using Torderel.Framework.Diagnostics.RealTimeTracing;

    /// <summary>
    /// The real-time trace under the name the viewer code uses (writes through TraceEvent).
    /// </summary>
    internal static class RealTimeTracer
    {
        public static int TraceError(Exception exception)
        {
            return TraceEvent.TraceError(exception);
        }
    }
}
