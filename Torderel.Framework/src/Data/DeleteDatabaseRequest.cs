using System.Runtime.Serialization;
using System.Globalization;

namespace Torderel.Framework.Data
{
	[DataContract(Namespace="http://xml.torderel.de/Framework/Data/Contracts/V01")]
	public class DeleteDatabaseRequest : BaseRequest
	{
		[DataMember]
		public string DatabasePathName
		{
			get;
			set;
		}

		/// <summary>
		/// The name suggests a flag that narrows the delete. This contract only carries it.
		/// </summary>
		[DataMember]
		public bool OnlyClearCache
		{
			get; 
			set;
		}

		/// <summary>
		/// for internal logging
		/// </summary>
		public override string ToString()
		{
            // Null or empty paths are printed as empty.
            return string.Format(CultureInfo.InvariantCulture, "[DatabasePathName: {0}, OnlyClearCache: {1}]", string.IsNullOrEmpty(DatabasePathName) ? string.Empty : DatabasePathName, OnlyClearCache);		
		}
	}
}
