using System;

namespace Torderel.ConfigDB.Interfaces.Cache
{
    /// <summary>The timer that makes a cache look for expired entries (replaceable in tests).</summary>
    public interface ITimer : IDisposable
    {
        event EventHandler Elapsed;

        void Start();

        void Stop();
    }
}
