using System.Runtime.Serialization;
using System.Globalization;

namespace Torderel.Framework.Data
{
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
    public class DetachDatabasesInsideFolderRequest : BaseRequest
	{
		/// <summary>
		/// Transfortype folder name in lower case!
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
		public bool ForceDetach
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
            // Both folder names print as empty when null. Note the missing colon after
            // OriginalFolderName in the output.
            return string.Format(CultureInfo.InvariantCulture, "[FolderName: {0}, OriginalFolderName {1}, ForceDetach: {2}, SearchSubfolder: {3}]", string.IsNullOrEmpty(FolderName) ? string.Empty : FolderName, string.IsNullOrEmpty(OriginalFolderName) ? string.Empty : OriginalFolderName, ForceDetach, SearchSubfolder);		
		}
	}
}
