namespace Torderel.Framework.Compression
{
	/// <summary>
	/// ErrorEventArgs as EventArg for Extract or Compress errors.
	/// </summary>
	public class ItemExceptionEventArgs : System.EventArgs
	{
		/// <summary>
		/// an extra extaction/compression erroroption to skip handling, retry or to append data.
		/// </summary>
		public ItemExceptionAction Action { get; set; }

		/// <summary>
		/// Gets or sets the current item.
		/// </summary>
		public IItem CurrentItem { get; set; }

		/// <summary>
		/// Gets or sets the current destination item.
		/// </summary>
		public IItem Destination { get; set; }

		/// <summary>
		/// Gets or sets the exception.
		/// </summary>
		public IArchiveException Exception { get; set; }

		/// <summary>
		/// Gets or sets the reason.
		/// </summary>
		public ExceptionReason Reason { get; set; }
	}
}
