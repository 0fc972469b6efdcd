using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{	
	/// <summary>
	/// DatabaseCount is a plain count. NotDeleted lists the paths that remained, and may be null.
	/// </summary>
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
    public class DeleteDatabasesInsideFolderResponse : BaseResponse
	{
		[DataMember]
		public int DatabaseCount
		{
			get;
			set;
		}

		[DataMember]
		public IList<string> NotDeleted
		{
			get;
			set;
		}
	}
}
