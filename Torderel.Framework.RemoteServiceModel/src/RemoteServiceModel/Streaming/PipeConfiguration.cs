namespace Torderel.Framework.RemoteServiceModel.Streaming
{
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;

	/// <summary>
	/// Transfer direction for a pipe; a direction is active when its mode is not None.
	/// </summary>
	public class PipeConfiguration
	{
		public PipeConfiguration(StreamingTransferMode uploadMode, StreamingTransferMode downloadMode)
		{
			this.StreamingTransferModeUpload = uploadMode;
			this.StreamingTransferModeDownload = downloadMode;
		}

		/// <summary>
		/// True selects Balanced for that direction, false selects None.
		/// </summary>
		public PipeConfiguration(bool upload, bool download)
		{
			this.StreamingTransferModeUpload = upload ? StreamingTransferMode.Balanced : StreamingTransferMode.None;
			this.StreamingTransferModeDownload = download ? StreamingTransferMode.Balanced : StreamingTransferMode.None;
		}

		/// <summary>
		/// Shared instances; the setters are private, so they cannot be changed after creation.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public static readonly PipeConfiguration Upload = new PipeConfiguration(StreamingTransferMode.Balanced, StreamingTransferMode.None);
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public static readonly PipeConfiguration Download = new PipeConfiguration(StreamingTransferMode.None, StreamingTransferMode.Balanced);
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public static readonly PipeConfiguration Duplex = new PipeConfiguration(StreamingTransferMode.Balanced, StreamingTransferMode.Balanced);

		public StreamingTransferMode StreamingTransferModeUpload { get; private set; }
		public StreamingTransferMode StreamingTransferModeDownload { get; private set; }

		public bool TransferModeIsUpload
		{
			get { return (this.StreamingTransferModeUpload != StreamingTransferMode.None); }
		}

		public bool TransferModeIsDownload
		{
			get { return this.StreamingTransferModeDownload != StreamingTransferMode.None; }
		}

		public override string ToString()
		{
			// Lists download before upload, the reverse of the constructor's argument order.
			return string.Format(CultureInfo.InvariantCulture, "{0}[Down={1}, Up={2}]", base.ToString(), this.StreamingTransferModeDownload, this.StreamingTransferModeUpload);
		}
	}
}
