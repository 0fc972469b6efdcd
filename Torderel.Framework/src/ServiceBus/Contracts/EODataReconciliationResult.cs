namespace Torderel.Framework.ServiceBus.Contracts
{
	using System;
	using System.Runtime.Serialization;
	using Torderel.Framework.ServiceBus.Crosscut;

	/// <summary>
	/// Antwort auf einen Datenabgleich.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class EODataReconciliationResult : Result
	{
		private EODataReconciliationResponse dataReconciliationResponse;
		/// <summary>
		/// Initialisiert eine neue Instanz der Klasse
		/// <see cref="EODataReconciliationResult"/>.
		/// </summary>
		/// <param name="response"></param>
		public EODataReconciliationResult( EODataReconciliationResponse response )
		{
			this.SetResponse( response );
		}

		/// <summary>
		/// Gelesene <see cref="EODataReconciliationResponse"/>.
		/// </summary>
		[DataMember]
		public EODataReconciliationResponse Response
		{
			get { return this.dataReconciliationResponse; }
			set { this.SetResponse( value ); }
		}

		private void SetResponse( EODataReconciliationResponse response )
		{
			// Null is rejected in both the constructor and the setter, so Response is never null
			// after construction.
			if ( response == null )
			{
				throw new ArgumentNullException( "response" );
			}
			this.dataReconciliationResponse = response;

			// ResultType and ResultMessage are recomputed on every assignment, so replacing the
			// response also replaces the outcome.
			if ( response.DialogResultOK )
			{
				this.ResultType = ResultType.Success;
			}
			else
			{
				this.ResultType = ResultType.Failed;
			}

			this.ResultMessage = this.ResultType.ToString();
		}
	}
}
