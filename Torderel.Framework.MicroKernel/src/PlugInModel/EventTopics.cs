namespace Torderel.Framework.PlugInModel {
	public static class EventTopics {
		/// <summary>
		/// The topic string must match the publisher's and subscribers' topic string exactly.
		/// </summary>
		public const string PlugInsActivated = "topic://IPlugInManager/PlugInsActivated";
	}
}
