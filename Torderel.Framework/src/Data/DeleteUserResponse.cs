using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{	
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
	public class DeleteUserResponse : BaseResponse
	{
		/// <summary>
		/// False is also the default when the member is missing from the message.
		/// </summary>
		[DataMember]
		public bool Deleted
		{
			get;
			set;
		}
    }
}
