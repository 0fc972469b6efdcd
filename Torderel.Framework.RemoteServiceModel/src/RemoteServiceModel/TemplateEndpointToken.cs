namespace Torderel.Framework.RemoteServiceModel {
	public static class TemplateEndpointToken {
		public const string HostIdToken = "remoteService.endpoint.hostId";
		public const string HostNameToken = "remoteService.endpoint.hostName";
		public const string InLanOrDatacenter = "remoteService.endpoint.sts.InLanOrDataCenter";
		public const string InLan = "InLan";
		/// <summary>
		/// The field is named Datacenter, but its value is "DataCenter" with a capital C; compare
		/// values, not field names.
		/// </summary>
		public const string Datacenter = "DataCenter";
		public const string HostEnvironmentToken = "HostEnvironmentToken";
		public const string ModeToken = "ModeToken";
		public const string AuthenticationTypeToken = "AuthenticationTypeToken";
	}
}
