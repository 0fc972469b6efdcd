using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Represents a request to the data server.
	/// </summary>
	/// <remarks>
	/// Use the <see cref="Torderel.Sdd.Data.ClientInterfaces.IRequestHelper"/> interface to create a request instance.
	/// </remarks>
	[System.Serializable]
	public abstract class Request
	{
		/// <summary>
		/// An object that uniquely identifies the request over all components.
		/// </summary>
		/// <remarks>
		/// A request is identified by an <see cref="System.Guid"/> and a <see cref="System.DateTime"/> value.
		/// </remarks>
		public abstract string Identifier
		{
			// Read-only for callers. IClientExceptionFactory.HandleDifferentIdentifiers receives
			// this value together with the response identifier. SerializableAttribute is not
			// inherited, so concrete requests need their own.
			get;
		}
		
		/// <summary>
		/// Gets or sets the contract that is going to be used.
		/// </summary>
		public abstract string ContractIdentifier
		{
			// IRequestHelper.CreateRequest() without arguments fills in defaults for this and for
			// DataEnvironmentIdentifier.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the data source name (DSN) used in a custom remoting scenario.
		/// </summary>
		public abstract string DataEnvironmentIdentifier
		{
			// Only meaningful in the custom remoting scenario, where it names the data source.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the name of the interface that is going to be used.
		/// </summary>
		/// <remarks>
		/// Use <see cref="Torderel.Sdd.ClientInterfaces.StandardInterfaces.DataReplication.InterfaceName"/> and 
		/// <see cref="Torderel.Sdd.ClientInterfaces.StandardInterfaces.DataReplication.Methods.Replicate"/> as value for 
		/// this property to execute a data replication task.
		/// </remarks>
		public abstract string InterfaceName
		{
			// Matched by name, so use the StandardInterfaces constants, e.g.
			// StandardInterfaces.ObjectAccess.InterfaceName together with Methods.Read.
			get;
			set;

		}
		
		/// <summary>
		/// Gets or sets the name of the method that is going to be called in the <see cref="InterfaceName"/>.
		/// </summary>
		/// <remarks>
		/// Use <see cref="Torderel.Sdd.ClientInterfaces.StandardInterfaces.DataReplication.InterfaceName"/> and 
		/// <see cref="Torderel.Sdd.ClientInterfaces.StandardInterfaces.DataReplication.Methods.Replicate"/> as value for 
		/// this property to execute a data replication task.
		/// </remarks>
		public abstract string Method
		{
			// Must name a method of the interface given in InterfaceName, e.g. "Replicate" for
			// DataReplication.
			get;
			set;
		}
		
		/// <summary>
		/// Gets or sets data xml that is going to be used by the method.
		/// </summary>
		public abstract string Data
		{
			// Set<T> serializes into this property, so a later Set call replaces any XML assigned
			// here. Named parameters travel separately, through SetParameter.
			get;
			set;
		}

		/// <summary>
		/// Serializes the given object with the given <see cref="System.Xml.Serialization.XmlSerializer"/> to the <see cref="Data"/> property.
		/// </summary>
		/// <typeparam name="T">type of the object to serialize.</typeparam>
		/// <param name="payload">object to serialize.</param>
		/// <param name="serializerToUse">serializer to use.</param>
		public abstract void Set<T>(T payload, XmlSerializer serializerToUse);

		/// <summary>
		/// Sets a parameter that can be passed as custom request parameter.
		/// </summary>
		/// <param name="parameterName">name of the parameter.</param>
		/// <param name="parameterValue">value of the parameter.</param>
		/// <remarks>
		/// Several parameter names are predefined, see <see cref="Torderel.Sdd.Data.ClientInterfaces.StandardParameterNames"/> class.
		/// </remarks>
		public abstract void SetParameter(string parameterName, string parameterValue);

		/// <summary>
		/// Returns all parameter names that have a value set.
		/// </summary>
		/// <returns>collection of parameter names.</returns>
		public abstract ReadOnlyCollection<string> GetParameterNames();
		
		/// <summary>
		/// Reads the value of a parameter.
		/// </summary>
		/// <param name="parameterName">name of the parameter to read.</param>
		/// <returns>value of the passed parameter.</returns>
		public abstract string GetParameter(string parameterName);
	}

}
