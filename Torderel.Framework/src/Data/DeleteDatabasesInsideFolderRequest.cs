using System.Runtime.Serialization;
using System.Globalization;

namespace Torderel.Framework.Data
{
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
    public class DeleteDatabasesInsideFolderRequest : BaseRequest
	{
		/// <summary>
		/// SemanticType Path
		/// </summary>
		[DataMember]
        public string FolderName
		{
			get;
			set;
		}
		/// <summary>
		/// Folder name in original case!
		/// </summary>
		[DataMember]
		public string OriginalFolderName
		{
			get;
			set;
		}

		[DataMember]
		public bool SearchSubfolder
		{
			get; 
			set;
		}

		/// <summary>
		/// for internal logging
		/// </summary>
		public override string ToString()
		{
            // OriginalFolderName is not printed here.
            return string.Format(CultureInfo.InvariantCulture, "[FolderName: {0}, SearchSubfolder: {1}]", string.IsNullOrEmpty(FolderName) ? string.Empty : FolderName, SearchSubfolder);		
		}
	}
}
