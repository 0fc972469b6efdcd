using System;
using System.Collections.Generic;
using System.Threading;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
    /// <summary>
    /// Implements a <see cref="SynchronizationContext"/> for Single-Threaded-Apartments (STA).
    /// </summary>
    /// <remarks>
    /// <para>
    /// In contrast to the initial implementation found at msdn (http://msdn.microsoft.com/en-us/magazine/cc163321.aspx),
    /// this implementation consolidates either managed and native threads to a single STA Thread.
    /// The reason for this is, that the msdn implementation would also re-use native threads if called by <see cref="SynchronizationContext.Post"/>.
    /// </para>
    /// <para>
    /// Call <see cref="Dispose()"/>, when finished.
    /// </para>
    /// </remarks>
    public sealed class StaSynchronizationContext : SynchronizationContext, IDisposable
    {
        private readonly Queue<StaTask> tasks = new Queue<StaTask>();

        private Thread staThread;
        private ManualResetEvent taskQueued;
        /// <summary>
        /// Volatile because the STA thread reads it without holding the lock.
        /// </summary>
        private volatile bool disposed;

        /// <summary>
        /// Finalizes an instance of the <see cref="StaSynchronizationContext" /> class.
        /// </summary>
        ~StaSynchronizationContext()
        {
            Dispose( false );
        }

        /// <summary>
        /// When overridden in a derived class, dispatches a synchronous message to a synchronization context.
        /// </summary>
        /// <param name="d">The <see cref="SendOrPostCallback"/> delegate to be called.</param>
        /// <param name="state">The object passed to the delegate.</param>
        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == staThread)
            {
                // Already on the STA thread, so the delegate runs inline.
                d(state);
                return;
            }

            using (var task = new StaTask
            {
                Delegate = d,
                State = state
            })
            {
                lock (tasks)
                {
                    // After disposal the delegate is dropped, and Send returns without running it.
                    if (disposed)
                    {
                        return;
                    }

                    tasks.Enqueue(task);
                    TriggerThread();
                }

                // Waits outside the lock so the STA thread can dequeue. Disposal also signals this
                // event, and Send then returns without the delegate having run.
                task.Executed.WaitOne();

                if (task.Error != null)
                {
                    // The original exception is kept as InnerException and surfaces on the calling
                    // thread.
                    throw new TaskExecutionException(task.Error.Message, task.Error);
                }
            }
        }

        /// <summary>
        /// When overridden in a derived class, dispatches an asynchronous message to a synchronization context.
        /// </summary>
        /// <param name="d">The <see cref="SendOrPostCallback"/> delegate to be called.</param>
        /// <param name="state">The object passed to the delegate.</param>
        public override void Post(SendOrPostCallback d, object state)
        {
            var task = new StaTask(false)
            {
                Delegate = d,
                State = state
            };

            lock (tasks)
            {
                if (disposed)
                {
                    return;
                }

                tasks.Enqueue(task);
                TriggerThread();
            }
        }
        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        private void Dispose(bool disposing)
        {
            // Set first so the STA thread leaves its loop on its next wake-up.
            disposed = true;

            if (disposing)
            {
                lock (tasks)
                {
                    foreach (var task in tasks)
                    {
                        // Signals any blocked Send so it does not wait forever on a task that will
                        // not run.
                        task.Dispose();
                    }

                    tasks.Clear();
                }

                if (staThread != null && taskQueued != null)
                {
                    // Wakes the thread so it sees disposed and exits. Join waits for a running
                    // task to finish before the event is closed.
                    taskQueued.Set();
                    staThread.Join();
                    taskQueued.Close();
                    taskQueued = null;
                    staThread = null;
                }
            }
            else
            {
                if (taskQueued != null)
                {
                    // From the finalizer only the thread is woken; other managed objects may
                    // already be finalized.
                    taskQueued.Set();
                }
            }
        }

        private void TriggerThread()
        {
            if (disposed)
            {
                return;
            }

            // TriggerThread is only called under the tasks lock, so the thread and the event are
            // created once.
            if (staThread == null)
            {
                taskQueued = new ManualResetEvent(false);
                RunThread();
            }

            taskQueued.Set();
        }

        private void RunThread()
        {
            staThread = new Thread(o =>
            {
                while (true)
                {
                    taskQueued.WaitOne();

                    if (disposed)
                    {
                        break;
                    }

                    StaTask task;

                    lock (tasks)
                    {
                        if (tasks.Count == 0)
                        {
                            // Reset happens under the same lock as Enqueue plus Set, so a task
                            // queued in between cannot be missed.
                            taskQueued.Reset();
                            continue;
                        }

                        task = tasks.Dequeue();
                    }

                    task.Execute();
                }
            });
            staThread.SetApartmentState(ApartmentState.STA);
            // A background thread, so a live context does not keep the process running.
            staThread.IsBackground = true;
            staThread.Name = "StaSynchronizationContextThread";
            staThread.Start();
        }
    }
}
