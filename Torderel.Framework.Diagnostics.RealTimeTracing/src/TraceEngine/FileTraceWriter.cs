using System;
using System.Globalization;
using System.IO;
using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
	/// <summary>
	/// Writes captured trace data to a writable, seekable stream. Close ends writing; Dispose
	/// closes first if still open and releases an owned stream.
	/// </summary>
	public sealed class FileTraceWriter : IDisposable
	{
		readonly Stream file;

		readonly bool closeFile;
		bool disposed;
		bool open;

		public int WriteToEnd()
		{
			return this.WriteToEnd(null);
		}

		public int WriteToEnd(Predicate @continue, int millisecondsToSleep = 100)
		{
			return this.WriteToEnd(null, @continue, millisecondsToSleep);
		}

		/// <summary>
		/// Throws once disposed or closed.
		/// </summary>
		public int WriteToEnd(Predicate<ITraceElement> filter, Predicate @continue, int millisecondsToSleep)
		{
			if(disposed) {
				throw new ObjectDisposedException(nameof(FileTraceWriter));
			}
			
			if(!open) {
				throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, Resources.InvalidOperationClosedObject, "WriteToEnd"));
			}

			return MmrbTrace.DumpToStream(file, filter, @continue, millisecondsToSleep, true);
		}

		public FileTraceWriter(string fileName) : this(new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
		{
		}

		public FileTraceWriter(string fileName, FileShare shareMode) : this(new FileStream(fileName, FileMode.Create, FileAccess.Write, shareMode))
		{
		}

		/// <summary>
		/// The public stream constructor always takes ownership, so Dispose closes output.
		/// </summary>
		public FileTraceWriter(Stream output) : this(output, true)
		{
		}

		internal FileTraceWriter(Stream output, bool closeOutputOnDispose)
		{
			if(!output.CanWrite) {
				throw new ArgumentException(Resources.OutputStreamNotWritable);
			}

			// The constructor requires a seekable stream.
			if(!output.CanSeek) {
				throw new ArgumentException(Resources.OutputStreamNotSeekable);
			}

			file = output;
			open = true;
			closeFile = closeOutputOnDispose;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		void Dispose(bool disposing)
		{
			if(disposed) {
				return;
			}

			if(!disposing) {
				return;
			}

			if(open) {
				this.Close();
			}
			if(closeFile) {
				file.Dispose();
			}

			disposed = true;
		}

		/// <summary>
		/// Each access creates a new writer over Stream.Null.
		/// </summary>
		public static FileTraceWriter Null => new FileTraceWriter(Stream.Null);

		public void Flush()
		{
			if(disposed) {
				throw new ObjectDisposedException(nameof(FileTraceWriter));
			}

			if(!open) {
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.InvalidOperationClosedObject, "Flush"));
			}
			file.Flush();
		}

		public void Close()
		{
			if(disposed) {
				throw new ObjectDisposedException(nameof(FileTraceWriter));
			}

			if(!open) {
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.InvalidOperationClosedObject, "Close"));
			}

			// Only one Close is allowed; a second one throws InvalidOperationException.
			open = false;
			if(closeFile) {
				file.Close();
			}
		}

		public long Length => file.Length;
		public long Position => file.Position;
	}
}
