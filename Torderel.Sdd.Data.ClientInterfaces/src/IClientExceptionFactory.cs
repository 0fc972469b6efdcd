using System;
namespace Torderel.Sdd.Data.ClientInterfaces
{
	///<summary>
	/// Implements construction of client exceptions based on a data server response.
	///</summary>
	public interface IClientExceptionFactory
	{
		///<summary>
		/// Returns <c>true</c>, if Response contains exceptions.
		///</summary>
		///<param name="response">Response from the data server.</param>
		///<returns>
		/// <c>true</c> since response contains exceptions.
		/// <c>false</c> since no exceptions are given.
		///</returns>
		bool ResponseHasError(Response response);

		///<summary>
		/// Build's an ServerException based on a Response from the data server.
		///</summary>
		///<param name="response">Response from the data server containing exceptions.</param>
		///<param name="request">Request, which leads to the exception.</param>
		///<returns>Server exception.</returns>
		Exception BuildServerException(Response response, Request request);

		/// <summary>
		/// Handles an occurred remoting timeout.
		/// </summary>
		/// <param name="timeOut">used timeOut.</param>
		/// <param name="elapsedTime">elapsed time for the client request.</param>
		/// <param name="exception">caught exception.</param>
		void HandleRemotingTimeout(TimeSpan timeOut, TimeSpan elapsedTime, Exception exception);

		/// <summary>
		/// Throws an exception based on a remoting exception.
		/// </summary>
		/// <param name="e">caught exception.</param>
		/// <param name="preferThrow">flag, if client handles exception since dataserver won't get modified.</param>
		void HandleRemotingException(Exception e, bool preferThrow);

		/// <summary>
		/// Throws service exception since identifiers are different.
		/// </summary>
		void HandleDifferentIdentifiers(string responseIdentifier, string requestIdentifier);
		
		///<summary>
		/// Gets or sets the object responsible for translation of server exceptions. 
		///</summary>
		object ExceptionTranslator { get; set; }
	}
}
