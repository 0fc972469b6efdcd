using System.Collections.Generic;

namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Handles translation of initial exceptions to one unique service exception.
	/// </summary>
	public interface IExceptionTranslator
	{
		/// <summary>
		/// Translates given exceptions to a service exception.
		/// </summary>
		/// <param name="initialExceptions">Exceptions that need to be translated to a service exception.</param>
		/// <returns>The concluding service exception from the transmitted exceptions.</returns>
		ServiceException Translate(IEnumerable<ServiceException> initialExceptions);
	}
}
