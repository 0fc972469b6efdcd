using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{	
	/// <summary>
	/// Has no members and does not derive from BaseResponse, unlike the other responses.
	/// </summary>
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
	public class DeleteBackupResponse
	{
	}
}
