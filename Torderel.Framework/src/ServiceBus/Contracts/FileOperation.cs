namespace Torderel.Framework.ServiceBus.Contracts
{
	using System.Runtime.Serialization;
	using System.IO;
	using System.Collections.Generic;

	/// <summary>
	/// Representation of a file operation.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class FileOperation : BusinessObject
	{
		/// <summary>
		/// Gets or sets the caption of the dialog.
		/// </summary>
		[DataMember]
		public string Caption { get; set; }

		/// <summary>
		/// Gets or sets a default name of the selected element.
		/// </summary>
		[DataMember]
		public string DefaultName { get; set; }

		/// <summary>
		/// Gets or sets the filetype filter.
		/// </summary>
		[DataMember]
		public string[] FileTypeFilters { get; set; }

		/// <summary>
		/// Gets or sets the full quallified file name or names.
		/// </summary>
		[DataMember]
		public string[] FileFullName { get; set; }

		/// <summary>
		/// Gets or sets a flag to show the load dialog instead of the save dialog.
		/// </summary>
		[DataMember]
		public bool LoadAction { get; set; }

		/// <summary>
		/// Gets or sets a flag to set selecting more than one file possible or not.
		/// </summary>
		[DataMember]
		public bool IsMultiselect { get; set; }

		/// <summary>
		/// Gets or sets a preeselected folder.
		/// </summary>
		[DataMember]
		public string PreselectedFolder { get; set; }

		/// <summary>
		/// Gets or sets a flag to set, whether the user is allowed to select folders or not.
		/// </summary>
		[DataMember]
		public bool SelectFolder { get; set; }

		/// <summary>
		/// Gets or sets the file stream or streams to load or save to.
		/// </summary>
		public IList<FileStream> TargetFileStream { get; set; }
	}
}
