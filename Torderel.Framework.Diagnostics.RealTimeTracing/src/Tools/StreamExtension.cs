namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;
    using System.IO;
    using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

    public static class StreamExtension
    {
        /// <summary>
        /// Returns a read-only in-memory copy of the bytes from the current position to the end.
        /// The caller's stream keeps its position unless setPosition is true, in which case
        /// disposing the copy moves it.
        /// </summary>
        public static Stream LocalCopy(this Stream self, bool setPosition = false)
        {
            return new ReadonlyStream(self, setPosition);
        }

        private sealed class ReadonlyStream : Stream
        {
            private Stream original;
            private MemoryStream inner;
            private readonly bool reset;
            private readonly long start;
            private bool disposed;

            public ReadonlyStream(Stream input, bool setPosition)
            {
                // Both checks are needed because the position is read, and later restored, on the
                // caller's stream.
                if (!input.CanRead)
                {
                    throw new ArgumentException(Resources.InputStreamNotReadable);
                }

                if (!input.CanSeek)
                {
                    throw new ArgumentException(Resources.InputStreamNotSeekable);
                }

                this.original = input;
                long position = this.original.Position;
                this.inner = new MemoryStream();
                this.original.CopyTo(this.inner);
                this.inner.Position = 0;
                this.start = position;
                // CopyTo leaves the caller's stream at its end, so its starting position is put
                // back here.
                this.original.Position = position;
                this.reset = setPosition;
            }

            protected override void Dispose(bool disposing)
            {
                base.Dispose(true);
                // The disposed flag makes a second Dispose a no-op.
                if (this.disposed)
                {
                    return;
                }

                // On the finalizer path other managed objects may already be finalized, so they
                // are left alone.
                if (!disposing)
                {
                    return;
                }

                try
                {
                    // With setPosition, the caller's stream is moved to wherever reading stopped
                    // in the copy.
                    if (this.reset)
                    {
                        this.original.Position = this.start + this.inner.Position;
                    }
                }
                catch (ObjectDisposedException)
                {
                    // no need to set a restore position -> just ignore it!
                }
                finally
                {
                    using (this.inner)
                    {
                    } // destroy our copy implicitly - no need to have both streams open

                    // Only the copy is disposed above; the caller's stream stays open and remains
                    // the caller's to close.
                    this.inner = null;
                    this.original = null;
                }

                this.disposed = true;
            }

            public override void Flush()
            {
                // The copy is read-only, so any write-side member throws.
                throw new NotSupportedException();
            }

            public override long Seek(long offset, SeekOrigin origin)
            {
                return this.inner.Seek(offset, origin);
            }

            public override void SetLength(long value)
            {
                throw new NotSupportedException();
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                return this.inner.Read(buffer, offset, count);
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                throw new NotSupportedException();
            }

            public override bool CanRead
            {
                // CanRead and CanSeek turn false once disposed; CanWrite is always false.
                get { return !this.disposed; }
            }

            public override bool CanSeek
            {
                get { return !this.disposed; }
            }

            public override bool CanWrite
            {
                get { return false; }
            }

            public override long Length
            {
                get { return this.inner.Length; }
            }

            public override long Position
            {
                get
                {
                    return this.inner.Position;
                }

                set
                {
                    this.inner.Position = value;
                }
            }
        }
    }
}
