using System;
namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Provides access to collections of data elements.
	/// </summary>
	public interface IDataObjectCollectionAccess
	{
		/// <summary>
		/// Reads the data element and returns its content.
		/// </summary>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="contractIdentifier">Contract identifier.</param>
		/// <param name="dataEnvironmentIdentifier">Data environment identifier.</param>
		/// <param name="filterExpression">An expression that is used to filter the returned content.</param>
		/// <returns>The content of the element (which is typically XML).</returns>
		[System.Obsolete("Use the IRequestHandler interface instead")]
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		string Read(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string filterExpression);
	}
}
