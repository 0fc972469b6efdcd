namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Implemented by types that expose their TraceObject for tracing.
    /// </summary>
    public interface ITraceable
    {
        TraceObject TraceObject { get; }
    }
}
