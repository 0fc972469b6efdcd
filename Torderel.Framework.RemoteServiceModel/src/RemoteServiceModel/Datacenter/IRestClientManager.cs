namespace Torderel.Framework.RemoteServiceModel.Datacenter {
	public interface IRestClientManager {
		/// <summary>
		/// Returns void, so there is no success flag to check after selecting a client.
		/// </summary>
		void SetClient(string clientId);
	}
}
