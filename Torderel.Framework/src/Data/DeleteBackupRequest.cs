using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
	/// <summary>
	/// Renaming the namespace or members changes the wire contract for existing clients.
	/// </summary>
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
	public class DeleteBackupRequest : BaseRequest
	{
		[DataMember]
		public string BackupPathName
		{
			get;
			set;
		}
	}
}
