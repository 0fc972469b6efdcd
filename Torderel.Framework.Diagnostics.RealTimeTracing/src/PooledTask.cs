using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Runs one long-running action at a time; state goes DEFAULT to STARTED on Start, RUNNING
    /// inside the task, and back to DEFAULT when the action ends or throws.
    /// </summary>
    internal sealed class PooledTask : ITask, IDisposable
    {
        private const int DEFAULT = 0;
        private const int STARTED = 1;
        private const int RUNNING = 3;

        private bool disposed;
        private volatile int state = DEFAULT;
        private Task task;
        private Action<CancellationToken> action;
        private CancellationTokenSource cancellation;

        internal PooledTask(Action<CancellationToken> action)
        {
            this.action = action;
        }

        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (!disposing)
            {
                return;
            }

            // Stop only asks for cancellation; the following Wait blocks until the action has
            // returned before the token source is freed.
            Stop().Wait();
            FreeResources();
            action = null;
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void FreeResources()
        {
            // The action resets the state before its task counts as completed; a task is disposed
            // only once it has completed.
            task?.Wait();
            using (task)
            using (cancellation)
            { }
            cancellation = null;
            task = null;
        }

        #region ITask
        public bool IsRunning { get { return state != DEFAULT; }
        // Setting false blocks until the action ends, which is why Dispose and the Capturing
        // setter can free resources right after.
        set { if(value) Start(); else Stop().Wait();}  }

        public ITask Start()
        {
            if (disposed)
                return this;
            // The compare-exchange lets only one caller start; a second Start while started or
            // running does nothing.
            if (Interlocked.CompareExchange(ref state, STARTED, DEFAULT) != DEFAULT)
                return this;
            FreeResources();
            cancellation = new CancellationTokenSource();
            task = new Task(() =>
            {
                try
                {
                    try
                    {
                        // Stop and Wait spin while the state is still STARTED, so they never act
                        // before the cancellation source and task exist.
                        Interlocked.Exchange(ref state, RUNNING);
                        action(cancellation.Token);
                    }
                    finally
                    {
                        // Reset in finally so a throwing action still lets the task be started
                        // again.
                        Interlocked.Exchange(ref state, DEFAULT);
                    }
                }
                catch (OutOfMemoryException) { throw; }
                catch (StackOverflowException) { throw; }
                catch { }
            }, TaskCreationOptions.LongRunning);
            task.Start();
            return this;
        }

        public ITask Stop()
        {
            if (this.IsRunning)
            {
                // A started-but-not-yet-running task has no live token to observe, so cancelling
                // is held back until the action is in flight or has already ended.
                SpinWait.SpinUntil(() => this.state != STARTED);
                cancellation.Cancel();
            }
            return this;
        }

        public ITask Wait()
        {
            if (this.IsRunning)
            {
                SpinWait.SpinUntil(() => this.state != STARTED);
                task.Wait();
            }
            return this;
        }
        #endregion
    }
}
