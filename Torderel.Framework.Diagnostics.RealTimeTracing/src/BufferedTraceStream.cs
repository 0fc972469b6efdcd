using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    using System;
    using System.IO;

    /// <summary>
    /// Represents a write-only stream where capturing and reading from this stream can be performed synchronously,
    /// i.e. the traces are captured into this stream while reading from this.
    /// What "capturing" means is that, if the client calls exports the trace data to a file, the trace data will be written
    /// to a new instance of MemoryStream, then the client can read that data from old instance of MemoryStream (modified
    /// in your mind) and exports it to a file.
    /// If the client calls the Dispose method, the underlying buffer will be discarded.
    /// </summary>
    /// <seealso cref="System.IO.Stream" />
    internal sealed class BufferedTraceStream : Stream
    {
        private const string TYPE_NAME = "BufferedTraceStream";
        private const string NOT_SUPPORTED = "Reading from the stream or setting Length or Position is not allowed. It's a forward write only stream";
        private MemoryStream capture;
        private MemoryStream expose;
        private bool disposed;
        private readonly object self = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="BufferedTraceStream"/> class.
        /// </summary>
        public BufferedTraceStream()
        {
            // expose stays null until the first GetTraceReader call; Size and Dispose both allow
            // that.
            expose = null;
            capture = new MemoryStream();
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports reading.
        /// </summary>
        /// <value>
        /// <c>true</c> if [can read]; otherwise, <c>false</c>.
        /// </value>
        public override bool CanRead
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports seeking.
        /// </summary>
        /// <value>
        /// <c>true</c> if [can seek]; otherwise, <c>false</c>.
        /// </value>
        public override bool CanSeek
        {
            get
            {
                // Reports seekable although Seek and the Position setter always throw; only the
                // Position getter works.
                return true;
            }
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports writing.
        /// </summary>
        /// <value>
        /// <c>true</c> if [can write]; otherwise, <c>false</c>.
        /// </value>
        public override bool CanWrite
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// When overridden in a derived class, gets the length in bytes of the stream.
        /// </summary>
        /// <value>The length.</value>
        /// <exception cref="System.ObjectDisposedException">
        /// The stream is disposed.
        /// </exception>
        public override long Length
        {
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(TYPE_NAME);
                }

                lock (self)
                {
                    // Length counts only the buffer now being written; Size also counts the one
                    // handed out.
                    return capture.Length;
                }
            }
        }

        /// <summary>
        /// Gets the actual size of the captured tracings.
        /// </summary>
        public long Size
        {
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(TYPE_NAME);
                }

                lock (self)
                {
                    return capture.Length + (expose != null ? expose.Length : 0);
                }
            }
        }

        /// <summary>
        /// When overridden in a derived class, gets or sets the position within the current stream.
        /// </summary>
        /// <value>The position.</value>
        /// <exception cref="System.ObjectDisposedException">
        /// The stream is disposed.
        /// </exception>
        /// <exception cref="System.NotSupportedException">
        /// Setting the position is not allowed.
        /// </exception>
        public override long Position
        {
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(TYPE_NAME);
                }

                lock (self)
                {
                    return capture.Position;
                }
            }

            set
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(TYPE_NAME);
                }

                throw new NotSupportedException(NOT_SUPPORTED);
            }
        }

        /// <summary>
        /// When overridden in a derived class, clears all buffers for this stream and causes any buffered data to be written to the underlying device.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">
        /// The stream is disposed.
        /// </exception>
        public override void Flush()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(TYPE_NAME);
            }
        }

        /// <summary>
        /// When overridden in a derived class, reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between <paramref name="offset">offset</paramref> and <paramref name="offset" /> + <paramref name="count">count</paramref> - 1 replaced by the bytes read from the current source.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        /// <returns>The total number of bytes read into the buffer. This can be less than the number of bytes requested if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.</returns>
        /// <exception cref="System.ObjectDisposedException">
        /// The stream is disposed.
        /// </exception>
        /// <exception cref="System.NotSupportedException">
        /// Reading is not allowed.
        /// </exception>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(TYPE_NAME);
            }

            throw new NotSupportedException(NOT_SUPPORTED);
        }

        /// <summary>
        /// When overridden in a derived class, sets the position within the current stream.
        /// </summary>
        /// <param name="offset">A byte offset relative to the <paramref name="origin" /> parameter.</param>
        /// <param name="origin">A value of type <see cref="T:System.IO.SeekOrigin" /> indicating the reference point used to obtain the new position.</param>
        /// <returns>
        /// The new position within the current stream.
        /// </returns>
        /// <exception cref="System.ObjectDisposedException">
        /// The stream is disposed.
        /// </exception>
        /// <exception cref="System.NotSupportedException">
        /// Seeking is not allowed.
        /// </exception>
        public override long Seek(long offset, SeekOrigin origin)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(TYPE_NAME);
            }

            throw new NotSupportedException(NOT_SUPPORTED);
        }

        /// <summary>
        /// When overridden in a derived class, sets the length of the current stream.
        /// </summary>
        /// <param name="value">The desired length of the current stream in bytes.</param>
        /// <exception cref="System.ObjectDisposedException">
        /// The stream is disposed.
        /// </exception>
        /// <exception cref="System.NotSupportedException">
        /// Setting the length is not allowed.
        /// </exception>
        public override void SetLength(long value)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(TYPE_NAME);
            }

            throw new NotSupportedException(NOT_SUPPORTED);
        }

        /// <summary>
        /// When overridden in a derived class, writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
        /// </summary>
        /// <param name="buffer">An array of bytes. This method copies <paramref name="count">count</paramref> bytes from buffer to the current stream.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin copying bytes to the current stream.</param>
        /// <param name="count">The number of bytes to be written to the current stream.</param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            // Writes after disposal are dropped silently instead of throwing, so a writer still
            // finishing up in the background does not fail.
            lock (self)
            {
                if (disposed)
                {
                    return;
                }

                capture.Write(buffer, offset, count);
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing">Indicates if resources must be release. If false doesn't release any resource.</param>
        /// <exception cref="System.IO.IOException">.NET Framework and version 1.0 of the .NET Compact Framework only: An I/O error has occurred.</exception>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // The disposed check at the top is outside the lock, so two concurrent calls can both
            // get past it; the lock only serialises the body.
            try
            {
                lock (self)
                {
                    if (disposing)
                    {
                        // Disposing expose also closes the stream a reader handed out earlier may
                        // still be reading.
                        using (capture)
                        using (expose)
                        {
                        }
                    }

                    disposed = true;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Gets the trace reader.
        /// </summary>
        /// <returns>Reader for the returned buffer</returns>
        /// <exception cref="System.ObjectDisposedException">BufferedTraceStream</exception>
        public FileTraceReader GetTraceReader()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(TYPE_NAME);
            }

            // Each call disposes the previous exposed buffer, so only the most recent reader's
            // data stays readable. The swap happens under the write lock, so no event is split
            // between two buffers.
            lock (self)
            {
                using (expose)
                {
                }

                expose = capture;
                // Rewound so the reader starts at the first byte captured since the last call.
                expose.Position = 0;
                capture = new MemoryStream();
            }

            return new FileTraceReader(expose);
        }
    }
}
