using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// A trace element that also carries trace-wide reference values. ToTraceElement returns it as
    /// a plain ITraceElement.
    /// </summary>
    public interface ISystemInfo : ITraceElement
    {
        Int32 MappedSize { get; }
        Int32 MaxTraceElements { get; }
        Int64 ReferenceDateTimeTicks { get; }
        Int64 ReferenceTickCount { get; }
        Int32 TickFrequency { get; }

        DateTime ReferenceDateTime { get; }
        Guid Version { get; }

        ITraceElement ToTraceElement();
    }
}
