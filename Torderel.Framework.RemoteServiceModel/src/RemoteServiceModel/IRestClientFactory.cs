using System.Net.Http;

namespace Torderel.Framework.RemoteServiceModel {
	public interface IRestClientFactory {
		/// <summary>
		/// HttpClient is meant to be reused across requests, not created and disposed per call.
		/// </summary>
		HttpClient GetClient(string key);
	}
}
