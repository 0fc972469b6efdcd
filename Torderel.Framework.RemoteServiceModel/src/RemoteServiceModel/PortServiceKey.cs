namespace Torderel.Framework.RemoteServiceModel {
	/// <summary>
	/// Key strings for IPortService.GetPort; as consts, changed values reach only recompiled
	/// callers.
	/// </summary>
	public static class PortServiceKey {
		public const string HttpsPortKey = "https";
		public const string HttpPortKey = "http";
		public const string HttpsClientCertPortKey = "httpsClientCert";
		public const string LocalHttpPortKey = "localhttp";
		public const string LocalHttpPortKeyNoPortSharing = "localhttpNoPortsharing";
		public const string HttpsLocalhostPortKey = "httpslocalhost";
	}
}
