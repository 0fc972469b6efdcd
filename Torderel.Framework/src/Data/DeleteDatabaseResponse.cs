using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{	
	/// <summary>
	/// Inherits only the BaseResponse members.
	/// </summary>
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
	public class DeleteDatabaseResponse : BaseResponse
	{
	}
}
