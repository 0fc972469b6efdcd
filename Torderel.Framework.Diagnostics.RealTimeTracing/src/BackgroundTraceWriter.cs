using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
using Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine;
namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    using System;
    using System.IO;

    /// <summary>
    /// It reads all incoming trace events from the ETW session or the PerformanceChannel task and writes those, that satisfies
    /// the Filter to a provided stream.
    /// It works in background so the writing process is still running, until the Dispose method performs.
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public class BackgroundTraceWriter : ICaptureContext, IDisposable
    {
        private Stream stream;
        private FileTraceWriter writer;
        private TraceFilter capture;
        private ITask task;
        private bool disposed;
        private readonly object self = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundTraceWriter"/> class.
        /// A new BackgroundTraceWriter Instance to write incoming tracings about
        /// ETW and/or PerformanceChannel into a stream.
        /// </summary>
        /// <param name="target">The target.</param>
        public BackgroundTraceWriter(Stream target)
        {
            stream = target;
            writer = new FileTraceWriter(stream);

            // Filter is locked to prevent concurrent access while it is replaced
            task = TaskFactory.CreatePooled(_ => writer.WriteToEnd(e => { lock (self) { return capture.Match(e); } }, () => !_.IsCancellationRequested, 5));
        }

        /// <summary>
        /// Gets the destination stream.
        /// </summary>
        /// <value>
        /// The destination stream.
        /// </value>
        public Stream Stream
        {
            get
            {
                return stream;
            }
        }

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        /// <value>
        /// The filter.
        /// </value>
        public TraceFilter Filter
        {
            get
            {
                lock (self)
                {
                    return capture;
                }
            }
            set
            {
                lock (self)
                {
                    // The new filter inherits the old filter's minimum trace position, so
                    // replacing it does not replay events already passed.
                    var position = capture == null ? 0 : capture.MinTracePosition;
                    capture = value;
                    if (capture != null)
                    {
                        capture.MinTracePosition = position;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [capturing] is true.
        /// </summary>
        /// <value><c>true</c> if [capturing]; otherwise, <c>false</c>.</value>
        public bool Capturing
        {
            get
            {
                return task.IsRunning;
            }

            set
            {
                task.IsRunning = value;
            }
        }

        /// <summary>
        /// Empty Refresh method
        /// </summary>
        public void Refresh()
        {
            // tell the world that we're capturing and the ETW Session is still active
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // The finalizer path does nothing; the task, writer and stream are only released from
            // Dispose().
            if (!disposing)
            {
                return;
            }

            // stop the thread before disposing it
            Capturing = false;

            // The task is stopped first and then disposed before the writer and stream, so the
            // background loop no longer writes into a closed stream; the nested usings dispose in
            // reverse order: stream, then writer, then task.
            using (task)
            using (writer)
            using (stream)
            {
            }

            stream = null;
            writer = null;
            task = null;
            disposed = true;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
