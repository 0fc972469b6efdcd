namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// Values are implicit and not bit masks: SuppressVerbose is 0 and MarkHidden is 1.
    /// </summary>
    internal enum InternalDomainFlags : int
    {
        SuppressVerbose,                        // scrap all trace output tagged as verbose.
        MarkHidden                              // mark all messages as hidden - they will be excluded in general trace statistics and the performance analyzer's trace window.
    }
}
