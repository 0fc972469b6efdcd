using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Statistics row keyed by a UInt32 through IKeyable. Counts are Int32, Duration is Int64 and
    /// PerCall is Decimal.
    /// </summary>
    public interface IStatisticsElement : IKeyable<UInt32>
    {
        Int32 Count { get; }
        Int32 Timed { get; }
        Int32 Errors { get; }
        Int32 MissingOpen { get; }
        Int32 MissingClose { get; }
        Int32 MissingDone { get; }

        // OPCode-Info
        String Domain { get; }
        String Application { get; }
        String Component { get; }
        String Module { get; }
        String Code { get; }

        // Statistics
        Int64 Duration { get; }
        Decimal PerCall { get; }

        UInt32 Operation { get; }

        void AccountFor(IUITraceElement element);
        void UnAccountFor(IUITraceElement element);
        OPCodeName ToOPCodeName();
    }
}
