namespace Torderel.Framework.RemoteServiceModel {
	/// <summary>
	/// RdtInfo and ProxyInfo come from two separate calls, not from one snapshot.
	/// </summary>
	public interface IRdtInfo {
		RdtInfo CurrentRdtInfo();

		ProxyInfo CurrentProxyInfo();
	}
}
