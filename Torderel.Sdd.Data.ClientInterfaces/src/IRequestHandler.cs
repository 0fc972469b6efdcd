namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Sends XML requests to the data server and returns the result.
	/// </summary>
	/// <remarks>
	/// This interface is designed to represent a remote object (e.g. over remoting). You should use <see cref="Torderel.Sdd.Data.ClientInterfaces.IRequestHelper"/> to create requests.
	/// </remarks>
	public interface IRequestHandler
	{
		/// <summary>
		/// Sends an XML request to the data server.
		/// </summary>
		/// <param name="requestXml">Request in XML format.</param>
		/// <returns>Response in XML format.</returns>
		/// <exception cref="System.Xml.XmlException">Throws if the requestXml or the Response are not well formed XML.</exception>
		/// <exception cref="System.Xml.Schema.XmlSchemaValidationException">Throws if either requestXml or the Response do not conform to the TORDEREL Request Schema.</exception>
		[System.Obsolete("Use the IRequestHandler.Execute methods that take a Request object as parameter.")]
		string Execute(string requestXml);

		/// <summary>
		/// Sends an request to the data server.
		/// </summary>
		/// <param name="request">Request.</param>
		/// <returns>Response.</returns>
		/// <exception cref="System.Xml.XmlException">Throws if the request or the Response are not well formed XML.</exception>
		/// <exception cref="System.Xml.Schema.XmlSchemaValidationException">Throws if either request XML or the Response do not conform to the TORDEREL Request Schema.</exception>
		Response Execute(Request request);

		/// <summary>
		/// Sends an request to the data server.
		/// </summary>
		/// <param name="request">Request.</param>
		/// <param name="throwOnServerError">If set to false, no exception is thrown if the response contains an error.
		/// This can be helpful, if you call the data server by the interface which gets also SAN_TRANS errors as replication progress information.
		/// You can fetch the errors by the response thereafter.</param>
		/// <returns>Response.</returns>
		/// <exception cref="System.Xml.XmlException">Throws if the request or the Response are not well formed XML.</exception>
		/// <exception cref="System.Xml.Schema.XmlSchemaValidationException">Throws if either request XML or the Response do not conform to the TORDEREL Request Schema.</exception>
		Response Execute(Request request, bool throwOnServerError);
	}
}
