using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>
    /// It's a specialized BackgroundTraceWriter which writes into a BufferedTraceStream, so it's forward-write-only
    /// It captures trace events on background by listening to the incoming tracing about ETW and/or PerformanceChannel.
    /// The server can dispose an Instance of an BackgroundtraceCapturer where a client calls is capturing. From the client
    /// view side that capturing will be stopped, because it will be divorced from the BackgroundtraceCapturer list in
    /// RttClient when the dispose operation performs.
    /// </summary>
    /// <seealso cref="Torderel.Framework.Diagnostics.RealTimeTracing.BackgroundTraceWriter" />
    internal sealed class BackgroundTraceCapturer : BackgroundTraceWriter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundTraceCapturer"/> class.
        /// </summary>
        public BackgroundTraceCapturer()
            : base(new BufferedTraceStream())
        {
        }

        /// <summary>
        /// Gets the trace reader.
        /// </summary>
        /// <returns>Reader for traces captured in background</returns>
        public FileTraceReader GetTraceReader()
        {
            // The cast holds because the constructor always passes a BufferedTraceStream; each
            // call hands over what was captured so far and starts a new buffer.
            return ((BufferedTraceStream)Stream).GetTraceReader();
        }

        /// <summary>
        /// Gets the size of the captured trace buffer.
        /// </summary>
        internal long StreamSize
        {
            get
            {
                // Counts both the buffer still being written and the one last handed to a reader.
                return ((BufferedTraceStream)Stream).Size;
            }
        }
    }
}
