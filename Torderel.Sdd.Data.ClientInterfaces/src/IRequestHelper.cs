using System.Collections.Generic;

namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Instatiates objects that represent data server requests. 
	/// </summary>
	/// <remarks>
	/// Please note that the user has to be logged in when the helper object is created. The
	/// helper places the user credentials to each request so that requests are authenticated
	/// uniformly by the server.
	/// </remarks>
	public interface IRequestHelper
	{
		/// <summary>
		/// Creates a request with default <see cref="Request.ContractIdentifier"/> and <see cref="Request.DataEnvironmentIdentifier"/>.
		/// </summary>
		/// <returns>The request.</returns>
		Request CreateRequest();

		/// <summary>
		/// Creates a request.
		/// </summary>
		/// <param name="contractIdentifier">Contract identifier of the request.</param>
		/// <param name="dataEnvironmentIdentifier">Data environment id of the request.</param>
		/// <returns>The request.</returns>
		Request CreateRequest(string contractIdentifier, string dataEnvironmentIdentifier);

		/// <summary>
		/// Creates a request.
		/// </summary>
		/// <param name="contractIdentifier">Contract identifier of the request.</param>
		/// <param name="dataEnvironmentIdentifier">Data environment id of the request.</param>
		/// <param name="interfaceName">Name of the interface that is going to be used.</param>
		/// <param name="method">Name of the method that is going to be called in the interface.</param>
		Request CreateRequest(string contractIdentifier, string dataEnvironmentIdentifier, string interfaceName, string method);

		/// <summary>
		/// Create a request for the <see cref="Torderel.Sdd.ClientInterfaces.IDataObjectCollectionAccess.Read"/> method of the 
		/// <see cref="Torderel.Sdd.ClientInterfaces.StandardInterfaces.ObjectCollectionAccess.InterfaceName"/> interface.
		/// </summary>
		/// <param name="elementName">Name of the sdd element.</param>
		/// <param name="contractIdentifier">Contract identifier,</param>
		/// <param name="dataEnvironmentIdentifier">Data environment id.</param>
		/// <param name="filterExpression">Custom filter. Can be <code>null</code> if you don't need to filter.</param>
		/// <returns>The request.</returns>
		Request CreateDataObjectCollectionAccessReadRequest(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string filterExpression);

		/// <summary>
		/// Create a request for the <see cref="Torderel.Sdd.ClientInterfaces.IDataObjectAccess.Read"/> method of the 
		/// <see cref="Torderel.Sdd.ClientInterfaces.StandardInterfaces.ObjectAccess.InterfaceName"/> interface.
		/// </summary>
		/// <param name="elementName">Name of the sdd element.</param>
		/// <param name="contractIdentifier">Contract identifier,</param>
		/// <param name="dataEnvironmentIdentifier">Data environment id.</param>
		/// <param name="filterExpression">Custom filter. Can be <code>null</code> if you don't need to filter.</param>
		/// <returns>The request.</returns>
		Request CreateDataObjectAccessReadRequest(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string filterExpression);

		/// <summary>
		/// Create a request for the <see cref="Torderel.Sdd.ClientInterfaces.IDataObjectAccess.Write"/> method of the 
		/// <see cref="Torderel.Sdd.ClientInterfaces.StandardInterfaces.ObjectAccess.InterfaceName"/> interface.
		/// </summary>
		/// <param name="elementName">Name of the sdd element.</param>
		/// <param name="contractIdentifier">Contract identifier,</param>
		/// <param name="dataEnvironmentIdentifier">Data environment id.</param>
		/// <param name="data">The content</param>
		/// <returns>The request.</returns>
		Request CreateDataObjectAccessWriteRequest(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string data);

		/// <summary>
		/// Create a request for the <see cref="Torderel.Sdd.ClientInterfaces.IDataObjectAccess.Write"/> method of the 
		/// <see cref="Torderel.Sdd.ClientInterfaces.StandardInterfaces.ObjectAccess.InterfaceName"/> interface.
		/// </summary>
		/// <param name="elementName">Name of the sdd element.</param>
		/// <param name="contractIdentifier">Contract identifier,</param>
		/// <param name="dataEnvironmentIdentifier">Data environment id.</param>
		/// <param name="data">The content.</param>
		/// <param name="customData">Additional information.</param>
		/// <returns>The request.</returns>
		Request CreateDataObjectAccessWriteRequest(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string data, IDictionary<string, string> customData);
	}
}
