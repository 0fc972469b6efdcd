namespace Torderel.Framework.SettingsModel {
	/// <summary>
	/// IsDirty marks unsaved changes; PrepareSaving is called before the settings are written.
	/// </summary>
	public interface ISettings {
		bool IsDirty { get; set; }

		void PrepareSaving();
	}
}
