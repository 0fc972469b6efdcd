namespace Torderel.Framework.RemoteServiceModel
{
	public static class RemoteServiceEventTopics
	{
		/// <summary>
		/// Topic string that the publisher and subscribers must match exactly.
		/// </summary>
		public const string HostApplicationClosing = "topic://IHostApplication/HostApplicationClosing";
	}
}
