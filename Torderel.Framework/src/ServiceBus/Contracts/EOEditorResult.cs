namespace Torderel.Framework.ServiceBus.Contracts
{
	using System;
	using System.Runtime.Serialization;
	using Torderel.Framework.ServiceBus.Crosscut;

	/// <summary>
	/// Antwort mit Editor-Informationen.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class EOEditorResult : Result
	{
		private EOEditorInfo editorInfo;

		/// <summary>
		/// Initialisiert eine neue sowie fehlerfreie Instanz der Klasse
		/// <see cref="EOEditorResult"/>.
		/// </summary>
		/// <param name="info"></param>
		public EOEditorResult( EOEditorInfo info )
		{
			this.SetEditorInfo( info );
			this.ResultType = ResultType.Success;
			this.ResultMessage = this.ResultType.ToString();
		}

		/// <summary>
		/// Shared by the constructor and the setter so both reject null. Only the constructor
		/// resets the result to Success, so a deserialized result keeps its own type and message.
		/// </summary>
		private void SetEditorInfo( EOEditorInfo info )
		{
			if ( info == null )
			{
				throw new ArgumentNullException( "info" );
			}
			this.editorInfo = info;
		}

		/// <summary>
		/// <see cref="EOEditorInfo"/>
		/// </summary>
		[DataMember]
		public EOEditorInfo EditorInfo
		{
			get { return this.editorInfo; }
			set { this.SetEditorInfo( value ); }
		}
	}
}
