using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Start, Stop and Wait return an ITask, so calls can be chained.
    /// </summary>
    public interface ITask : IDisposable
    {
        Boolean IsRunning { get; set; }
        ITask Start();
        ITask Stop();
        ITask Wait();
    }
}
