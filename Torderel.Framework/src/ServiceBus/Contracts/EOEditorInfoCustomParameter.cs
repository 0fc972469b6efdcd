namespace Torderel.Framework.ServiceBus.Contracts
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Ein CustomParameter ist ein Schlssel-Wert-Paar.
	/// </summary>
	[System.Serializable]
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	public class EOEditorInfoCustomParameter
	{
		/// <summary>
		/// Schlssel des Parameters.
		/// </summary>
		[DataMember]
		public string Key { get; set; }

		/// <summary>
		/// Wert des Parameters.
		/// </summary>
		[DataMember]
		public string Value { get; set; }
	}
}
