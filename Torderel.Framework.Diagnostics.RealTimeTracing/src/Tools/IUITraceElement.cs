using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Row view of a trace event, keyed by Int32. Operation carries the whole code, while Domain
    /// through Code present its parts as strings.
    /// </summary>
    public interface IUITraceElement : IKeyable<Int32>
    {
        // --- Trace Elements ---

        // ID Columns - Root
        Int64 TickCount { get; }
        String UserBits { get; }
        String State { get; }
        Int32 UserId { get; }
        Int32 ProcessId { get; }

        // Time Columns
        Int64 Duration { get; }

        // Value Columns
        String Text { get; }

        // OPCode-Info
        UInt32 Operation { get; }           // encapsulates the aspects below.
        String Domain { get; }
        String Application { get; }
        String Component { get; }
        String Module { get; }
        String Code { get; }

        // --- Extension Elements ---
        DateTime Timestamp { get; }

        Int32 Value0 { get; }
        Int32 Value1 { get; }
        Int32 Value2 { get; }
        Int32 Value3 { get; }
        Int32 ObjectId { get; }
        Int32 ParentId { get; }
        Boolean HasError { get; }

        Int32 Position { get; }
        Int32 BeginPosition { get; }

        Int64 GapDuration { get; }
        Boolean IsClosed { get; }

        /// <summary>
        /// The only settable member, so marking a row does not touch the trace data it shows.
        /// </summary>
        Boolean IsMarked { get; set; }

        ITraceElement ToTraceElement();
        OPCodeName ToOPCodeName();
    }
}
