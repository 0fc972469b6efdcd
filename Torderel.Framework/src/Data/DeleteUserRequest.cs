using System.Runtime.Serialization;
using System.Globalization;

namespace Torderel.Framework.Data
{
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
    public class DeleteUserRequest : BaseRequest
	{
		[DataMember]
		public string DatabasePathName
		{
			get;
			set;
		}
		
		[DataMember]
		public string DatabaseUserName
		{
			get;
			set;
		}
				
		/// <summary>
		/// for internal logging
		/// </summary>
		public override string ToString()
		{
            // Null names print as empty, so a log line never shows "null".
            return string.Format(CultureInfo.InvariantCulture, "[DatabasePathName: {0}, DatabaseUserName: {1}]", string.IsNullOrEmpty(DatabasePathName) ? string.Empty : DatabasePathName, string.IsNullOrEmpty(DatabaseUserName) ? string.Empty : DatabaseUserName);		
		}
	}
}
