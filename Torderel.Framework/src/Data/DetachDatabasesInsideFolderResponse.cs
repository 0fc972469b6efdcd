using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{	
	/// <summary>
	/// NotDetached may be null, so check it before you enumerate it.
	/// </summary>
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
    public class DetachDatabasesInsideFolderResponse : BaseResponse
	{
		[DataMember]
		public int DatabaseCount
		{
			get;
			set;
		}

		[DataMember]
		public IList<string> NotDetached
		{
			get;
			set;
		}
	}
}
