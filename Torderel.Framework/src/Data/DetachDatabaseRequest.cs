using System.Runtime.Serialization;
using System.Globalization;

namespace Torderel.Framework.Data
{
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
    public class DetachDatabaseRequest : BaseRequest
	{
		[DataMember]
		public string DatabasePathName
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
		public string FileServerName
		{
			get; 
			set;
		}

		/// <summary>
		/// for internal logging
		/// </summary>
		public override string ToString()
		{

            // Unlike the path, FileServerName is not normalised. string.Format already renders a
            // null as empty.
            return string.Format(CultureInfo.InvariantCulture, "[DatabasePathName: {0}, ForceDetach: {1}, FileServerName: {2}]", string.IsNullOrEmpty(DatabasePathName) ? string.Empty : DatabasePathName, ForceDetach, FileServerName);		
		}
	}
}
