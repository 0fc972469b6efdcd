namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Implements access to a data element.
	/// </summary>
	public interface IDataObjectAccess
	{
		/// <summary>
		/// Reads the data element and returns its content.
		/// </summary>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="contractIdentifier">Contract identifier.</param>
		/// <param name="dataEnvironmentIdentifier">Data environment identifier</param>
		/// <param name="filterExpression">An expression that is used to filter the returned content.</param>
		/// <returns>The content of the element (which is typically XML).</returns>
		[System.Obsolete("Use the IRequestHandler interface instead")]
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		string Read(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string filterExpression);

		/// <summary>
		/// Writes content to a data element.
		/// </summary>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="contractIdentifier">Contract identifier.</param>
		/// <param name="dataEnvironmentIdentifier">Data environment identifier</param>
		/// <param name="data">The content that is send to the data element (typically XML).</param>
		[System.Obsolete("Use the IRequestHandler interface instead")]
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		void Write(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string data);

		/// <summary>
		/// Writes content to a data element.
		/// </summary>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="contractIdentifier">Contract identifier.</param>
		/// <param name="dataEnvironmentIdentifier">Data environment identifier</param>
		/// <param name="data">The content that is send to the data element (typically XML).</param>
		/// <param name="customData">Additional information.</param>
		[System.Obsolete("Use the IRequestHandler interface instead")]
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		void Write(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string data, System.Collections.Generic.IDictionary<string, string> customData);
	}
}
