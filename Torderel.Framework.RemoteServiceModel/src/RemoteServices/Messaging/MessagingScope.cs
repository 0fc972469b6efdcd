namespace Torderel.Framework.RemoteServices.Messaging {
	public static class MessagingScope {
		/// <summary>
		/// Each value ends in a colon; for example, Lan + "x" gives "LAN:x".
		/// </summary>
		public const string Lan = "LAN:";
		public const string Workstation = "WST:";
		public const string UserSession = "USE:";
	}
}
