namespace Torderel.Framework.RemoteServiceModel.Streaming
{
	using Torderel.Framework.Diagnostics;
	using System.IO;

	/// <summary>
	/// Adds non-throwing read and write attempts to Stream, plus a way to end the writing side.
	/// </summary>
	public abstract class PipeStream : Stream
	{
		/// <summary>
		/// Ends the writing side of the pipe.
		/// </summary>
		public abstract void CompleteWriting();

		public abstract bool TryRead(byte[] buffer, int offset, int count, out int bytesRead);

		public abstract bool TryWrite(byte[] buffer, int offset, int count, out int bytesWritten);

		protected PipeStream()
		: base()
		{
		}
	}
}
