using System;

namespace Torderel.Framework.RegisterAppContext
{
	/// <summary>Interface used in PM-Shell to register application context logging objects</summary>
    // ReSharper disable once InconsistentNaming
	public interface IRegisterAppContext
	{
		/// <summary>
		/// Registers a new application context
		/// </summary>
		/// <param name="pakId">The identifier of the application instance.</param>
		/// <param name="version">The version of the application instance.</param>
		/// <returns>IDisposable object that removes the application context</returns>
		IDisposable Register(string pakId, string version);
 	}
}
