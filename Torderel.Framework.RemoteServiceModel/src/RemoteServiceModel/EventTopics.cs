namespace Torderel.Framework.RemoteServiceModel {
	public static class EventTopics {
		/// <summary>
		/// As a public const, a changed value reaches callers only after they recompile.
		/// </summary>
		public const string HostApplicationClosing = "topic://IHostApplication/HostApplicationClosing";
	}
}
