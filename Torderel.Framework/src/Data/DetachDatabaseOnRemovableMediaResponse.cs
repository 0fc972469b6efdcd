using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{	
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
    public class DetachDatabaseOnRemovableMediaResponse : BaseResponse
	{
		/// <summary>
		/// Defaults to false when the member is missing.
		/// </summary>
		[DataMember]
		public bool Detached
		{
			get;
			set;
		}
    }
}
