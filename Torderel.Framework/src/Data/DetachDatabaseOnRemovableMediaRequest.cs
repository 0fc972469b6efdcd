using System.Runtime.Serialization;
using System.Globalization;

namespace Torderel.Framework.Data
{
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
    public class DetachDatabaseOnRemovableMediaRequest : BaseRequest
	{
		[DataMember]
		public string DatabasePathName
		{
			get;
			set;
		} 
 
		/// <summary>
		/// for internal logging
		/// </summary>
		public override string ToString()
		{
            // Only the path is logged, and null prints as empty.
            return string.Format(CultureInfo.InvariantCulture, "[DatabasePathName: {0}]", string.IsNullOrEmpty(DatabasePathName) ? string.Empty : DatabasePathName);		
		}
	}
}
