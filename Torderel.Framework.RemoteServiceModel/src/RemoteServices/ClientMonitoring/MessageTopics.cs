namespace Torderel.Framework.RemoteServices.ClientMonitoring {
	public static class MessageTopics {
		/// <summary>
		/// Use string.Format; for example, args "x" and "y" give
		/// "x/Torderel/Framework/ClientMonitoring/ClientMonitor/BrokenClient/y".
		/// </summary>
		public const string ConnectionBrokenPattern = "{0}/Torderel/Framework/ClientMonitoring/ClientMonitor/BrokenClient/{1}";
		public const string ConnectionClosedPattern = "{0}/Torderel/Framework/ClientMonitoring/ClientMonitor/ClosedClient/{1}";
	}
}
