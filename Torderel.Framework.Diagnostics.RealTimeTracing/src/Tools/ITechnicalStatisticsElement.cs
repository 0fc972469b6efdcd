using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Call statistics row keyed by UInt32. Unlike IStatisticsElement, its AccountFor takes a raw
    /// ITraceElement rather than an IUITraceElement.
    /// </summary>
    public interface ITechnicalStatisticsElement : IKeyable<UInt32>
    {
        UInt32 Operation { get; }

        // Call information
        Int32 Count { get; }
        Int32 Total { get; }
        Int32 NoText { get; }
        Int32 Text1 { get; }
        Int32 Text2 { get; }
        Int32 Text4 { get; }
        Int32 Text8 { get; }
        Int32 Text16 { get; }
        Int32 Text32 { get; }
        Int32 Large { get; }

        // OPCode-Info
        String Domain { get; }
        String Application { get; }
        String Component { get; }
        String Module { get; }
        String Code { get; }

        void AccountFor(ITraceElement element);
    }
}
