namespace Torderel.Framework.ServiceBus.Contracts
{
	using System;
	using System.Runtime.Serialization;
	using Torderel.Framework.ServiceBus.Crosscut;

	/// <summary>
	/// Antwort auf einen Lesevorgang. Enthlt die gelesenen Daten.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class EOReadDataResult : Result
	{
		private EODataInfo dataInfo;
		private EODataResponseMessageCollection responseMessages = new EODataResponseMessageCollection();

		/// <summary>
		/// Initialisiert eine neue sowie fehlerfreie Instanz der Klasse
		/// <see cref="EOReadDataResult"/>.
		/// </summary>
		/// <param name="info"></param>
		public EOReadDataResult( EODataInfo info )
		{
			if ( info == null )
			{
				throw new ArgumentNullException( "info" );
			}
			// ResultType is always Success here; callers must change it themselves to report a
			// failure.
			this.dataInfo = info;
			this.ResultType = ResultType.Success;
			this.ResultMessage = this.ResultType.ToString();
		}

		/// <summary>
		/// Optionale ResponseMessages der Echtdatenbibliothek bei einem typischen Aufruf.
		/// </summary>
		[DataMember]
		public EODataResponseMessageCollection ResponseMessages
		{
			get { return this.responseMessages; }
			set { this.responseMessages = value; }
		}

		/// <summary>
		/// Explizite EO-XML-Daten.
		/// Kann alternativ auch in DataInfo angelegt werden.
		/// </summary>
		[DataMember]
		public string ResultData
		{
			// This getter throws if dataInfo is null; the constructor rejects null, so this can
			// only happen when deserialization skips the constructor and ResultData is never set.
			get { return this.dataInfo.Result; }
			set
			{
				// Covers deserialization, where the constructor does not run and dataInfo starts
				// out null.
				if ( this.dataInfo == null )
				{
					this.dataInfo = new EODataInfo();
				}
				this.dataInfo.Result = value;
			}
		}
	}
}
