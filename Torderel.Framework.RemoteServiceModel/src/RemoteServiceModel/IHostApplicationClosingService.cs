namespace Torderel.Framework.RemoteServiceModel {
	/// <summary>
	/// Callers can ask IsClosingAllowed first; this contract itself does not enforce that order.
	/// </summary>
	public interface IHostApplicationClosingService {
		bool IsClosingAllowed();
		void CloseHostingProcess();
	}
}
