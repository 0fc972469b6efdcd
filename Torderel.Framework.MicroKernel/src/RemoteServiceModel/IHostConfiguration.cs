using System;
using System.Collections.Generic;

namespace Torderel.Framework.RemoteServiceModel
{
	/// <summary>
	/// Supplies the formatter change, the services to register and the message handlers used when
	/// hosting.
	/// </summary>
	public interface IHostConfiguration
	{
		void ChangeFormatterConfiguration(object mediaTypeFormatterCollection);

		/// <summary>
		/// Maps each service type to a single instance; the multiple-instance form maps a type to
		/// an array of instances.
		/// </summary>
		IDictionary<Type, object> SingleInstanceServices();

		IDictionary<Type, object[]> MultipleInstanceServices();

		IList<object> MessageHandlers();
	}
}
