using System;

namespace Torderel.Framework.Compression
{
	/// <summary>
	/// an extra EventArgs class for ProgressFileBytes Events
	/// </summary>
	public class ByteProgressionEventArgs : EventArgs
	{
		/// <summary>
		/// Gets or sets the number of Bytes done to copy the current File
		/// </summary>
		public long CurrentFileBytesDone { get; set; }

		/// <summary>
		/// Gets or sets the number of Bytes all together
		/// </summary>
		public long CurrentFileBytesTotal { get; set; }

		/// <summary>
		/// Gets or sets the percentage done to copy the current File
		/// </summary>
		public byte CurrentFilePercentDone { get; set; }

		/// <summary>
		/// Gets or sets the number of Bytes done to copy the current File
		/// </summary>
		public long AllFilesBytesDone { get; set; }

		/// <summary>
		/// Gets or sets the number of Bytes all together
		/// </summary>
		public long AllFilesBytesTotal { get; set; }

		/// <summary>
		/// Gets or sets the percentage done to copy the current File
		/// </summary>
		public byte AllFilesPercentDone { get; set; }
	}
}
