using System;
using System.Collections.Generic;

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// Sequential source of trace events that is also enumerable. Release it with Close or Dispose.
    /// </summary>
    public interface ITraceReader : IEnumerable<ITraceElement>, IDisposable
    {
        Boolean EndOfTrace { get; }

        void Close();

        ITraceElement Read();
        ITraceElement Read(Predicate<ITraceElement> filter);
    }
}
