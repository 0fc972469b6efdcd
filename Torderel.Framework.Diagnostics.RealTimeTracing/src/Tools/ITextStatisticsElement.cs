using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Text statistics row keyed by an Int64. AccountFor and UnAccountFor take IUITraceElement.
    /// </summary>
    public interface ITextStatisticsElement : IKeyable<Int64>
    {
        Int64 HashValue { get; }
        UInt32 Operation { get; }
        String Text { get; }

        Int32 Count { get; }
        Int64 Duration { get; }
        Decimal PerCall { get; }

        // OPCode-Info
        String Domain { get; }
        String Application { get; }
        String Component { get; }
        String Module { get; }
        String Code { get; }

        void AccountFor(IUITraceElement element);
        void UnAccountFor(IUITraceElement element);
    }
}
