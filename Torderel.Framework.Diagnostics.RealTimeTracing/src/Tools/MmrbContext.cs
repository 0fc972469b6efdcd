namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Read / Write access to a mmrb file.
    /// </summary>
    public sealed class MmrbContext : StreamContext, ICaptureContext
    {
        private BackgroundTraceCapturer capturer;
        private bool disposed;

        public MmrbContext()
            : this(ScanEngine.BuiltIn)
        {
        }

        public MmrbContext(OPCodeNameCollection opCodeFile)
            : this(TraceFilter.CurrentProcess, opCodeFile)
        {
        }

        public MmrbContext(TraceFilter filter, OPCodeNameCollection opCodeFile)
            : this(filter, opCodeFile, true, 0)
        {
        }

        /// <param name="suppressCapture">Suppress initial refresh?</param>
        /// <param name="minTracePosition">>0 initial count of trace trace elements. Used by Refresh to read next items.</param>
        public MmrbContext(TraceFilter filter, OPCodeNameCollection opCodeFile, bool suppressCapture, int minTracePosition, bool showHidden = false)
            : base(showHidden)
        {
            // The filter is applied to a new capturer, which the context owns and disposes.
            this.capturer = new BackgroundTraceCapturer { Filter = filter };
            this.OPCodes = opCodeFile;
            // The starting position is stored so the first Refresh reads only entries after
            // minTracePosition.
            MaxTracePosition = minTracePosition;
            // With suppressCapture set to true, which the shorter constructors pass, nothing is
            // read until Refresh is called explicitly.
            if (!suppressCapture)
                Refresh();
        }

        /// <summary>
        /// Actual options to be used to capture.
        /// </summary>
        public TraceFilter Filter
        {
            get
            {
                return (capturer.Filter);
            }
            set
            {
                capturer.Filter = value;
            }
        }

        /// <summary>
        /// Get/Set to change capture desire.
        /// </summary>
        public bool Capturing
        {
            get
            {
                return (capturer.Capturing);
            }
            set
            {
                capturer.Capturing = value;
            }
        }

        /// <summary>
        /// (Re)loads trace update. If items are not new, they are ignored by trace information table.
        /// </summary>
        public void Refresh()
        {
            // The read starts at the last position reached, so each Refresh picks up only newer
            // entries instead of rereading the whole trace.
            capturer.Filter.MinTracePosition = MaxTracePosition;

            using (FileTraceReader reader = capturer.GetTraceReader())
            {
                // ReadTrace returns the new highest position, which becomes the starting point for
                // the next Refresh.
                MaxTracePosition = ReadTrace(reader);
                // The size is read while the reader is still open, so it reflects the stream that
                // was just read.
                Size = capturer.StreamSize;
            }
        }

        /// <summary>
        /// Size of captured file in bytes.
        /// </summary>
        public long Size
        {
            get;
            private set;
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here without touching the capturer, which has already
            // been nulled.
            if (disposed)
                return;
            if (disposing)
            {

                // Capturing is stopped before the capturer is disposed, so no capture is active
                // while it is being torn down.
                Capturing = false;
                // The using block disposes the capturer and also tolerates a null capturer.
                using (capturer)
                {
                }
                capturer = null;
            }

            disposed = true;
        }
    }
}
