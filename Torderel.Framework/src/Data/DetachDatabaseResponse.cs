using System.Runtime.Serialization;
using System.Globalization;

namespace Torderel.Framework.Data
{	
	/// <summary>
	/// InstanceName and DatabaseName may be empty, and ToString prints them as empty.
	/// </summary>
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
	public class DetachDatabaseResponse : BaseResponse
	{
		[DataMember]
		public bool Detached
		{
			get;
			set;
		}

		[DataMember]
	    public string InstanceName
		{
			get;
			set;
	    }
		[DataMember]
	    public string DatabaseName
		{
			get;
			set;
	    }
		/// <summary>
		/// for internal logging
		/// </summary>
		public override string ToString()
		{
            return string.Format(CultureInfo.InvariantCulture, "[Detached: {0}, InstanceName: {1}, DatabaseName: {2}]", this.Detached, string.IsNullOrEmpty(InstanceName) ? string.Empty : InstanceName, string.IsNullOrEmpty(DatabaseName) ? string.Empty : DatabaseName);
		}
    }
}
