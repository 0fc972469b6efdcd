namespace Torderel.Framework.SettingsModel {
	/// <summary>
	/// Settings topics; subscribers match on the exact string.
	/// </summary>
	public static class EventTopics {
		public const string SettingsContextAdded = "topic://ISettingsManager/SettingsContextAdded";

		public const string SettingsContextFlushed = "topic://ISettingsManager/SettingsContextFlushed";

		public const string SettingsContextRemoved = "topic://ISettingsManager/SettingsContextRemoved";

		/// <summary>
		/// Changing can be followed by either Changed or ChangeCanceled.
		/// </summary>
		public const string ActiveSettingsContextChanging = "topic://ISettingsManager/ActiveSettingsContextChanging";

		public const string ActiveSettingsContextChanged = "topic://ISettingsManager/ActiveSettingsContextChanged";

		public const string ActiveSettingsContextChangeCanceled = "topic://ISettingsManager/ActiveSettingsContextChangeCanceled";

		public const string NewFallbackSettingsFound = "topic://ISettingsManager/NewFallbackSettingsFound";

		public const string AllSettingsRemovedInSettingsContext = "topic://ISettingsManager/AllSettingsRemovedInSettingsContext";
	}
}
