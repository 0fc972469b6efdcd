namespace Torderel.Framework.ServiceBus.Contracts
{
	using System;
	using System.Runtime.Serialization;
	using Torderel.Framework.ServiceBus.Crosscut;

	/// <summary>
	/// Antwort auf einen Schreibvorgang.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class EOWriteDataResult : Result
	{
		/// <summary>
		/// The info is stored but not exposed as a data member, so it is not part of the serialized
		/// result.
		/// </summary>
		private readonly EOWriteDataInfo dataInfo;
		private EODataResponseMessageCollection responseMessages = new EODataResponseMessageCollection();

		/// <summary>
		/// Initialisiert eine neue sowie fehlerfreie Instanz der Klasse
		/// <see cref="EOWriteDataResult"/>.
		/// </summary>
		/// <param name="info"></param>
		public EOWriteDataResult( EOWriteDataInfo info )
		{
			if ( info == null )
			{
				throw new ArgumentNullException( "info" );
			}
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
			// The setter is private, so callers can only fill the collection, never replace it; it
			// starts out empty.
			get { return this.responseMessages; }
			private set { this.responseMessages = value; }
		}
	}
}
