namespace Torderel.Framework.Compression
{
	/// <summary>
	/// ArchivProgressEventArgs for Extract- or Compress-Events.
	/// </summary>
	public class ItemProgressionEventArgs : System.EventArgs
	{
		/// <summary>
		/// These are the actual Item (e. g. File, ...) in Cycle.
		/// </summary>
		public IItem CurrentItem { get; set; }

		/// <summary>
		/// These is the Destination of Extraction or ZipTarget
		/// </summary>
		public IItem Destination { get; set; }

		/// <summary>
		/// How many Items are already done (e. g. extracted)?
		/// </summary>
		public long Processed { get; set; }

		/// <summary>
		/// How many all Items have to do (e. g. extracted, copied, moved, deleted)
		/// </summary>
		public long Total { get; set; }

		/// <summary>
		/// What percent are done?
		/// </summary>
		public byte Percent { get; set; }
	}
}
