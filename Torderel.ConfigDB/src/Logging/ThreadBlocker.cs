using System.Threading;

namespace Torderel.ConfigDB.Logging
{
    /// <summary>
    /// Test aid: while a block is set, every traced call of the configuration database waits at
    /// its start until the block is released (to provoke races in a controlled way).
    /// </summary>
    internal sealed class ThreadBlocker
    {
        private static readonly ThreadBlocker instance = new ThreadBlocker();
        private readonly ManualResetEvent released = new ManualResetEvent(true);

        public static ThreadBlocker Instance
        {
            get { return instance; }
        }

        public bool ThreadBlockerActive { get; private set; }

        public void Block()
        {
            released.Reset();
            ThreadBlockerActive = true;
        }

        public void Release()
        {
            ThreadBlockerActive = false;
            released.Set();
        }

        public static void CheckAndBlock()
        {
            instance.released.WaitOne();
        }
    }

    /// <summary>
    /// Tracing switched on from outside the process: a tool creates the named mutex
    /// "Global\CdbDynamicTracing" and every process traces while it exists.
    /// </summary>
    internal sealed class DynamicTrace
    {
        private const string MutexName = "Global\\CdbDynamicTracing";
        private static readonly DynamicTrace instance = new DynamicTrace();

        public static DynamicTrace Instance
        {
            get { return instance; }
        }

        /// <summary>True when named mutexes can be used here.</summary>
        public bool IsPossible()
        {
            try
            {
                Mutex mutex;
                Mutex.TryOpenExisting(MutexName, out mutex);
                if (mutex != null)
                {
                    mutex.Dispose();
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public bool IsActive()
        {
            try
            {
                Mutex mutex;
                if (Mutex.TryOpenExisting(MutexName, out mutex))
                {
                    mutex.Dispose();
                    return true;
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }
    }
}
