namespace Torderel.Framework.SettingsModel
{
	using System;

	/// <summary>
	/// Event Arguments of the SettingsContextAdded event of the <see cref="ISettingsManager"/> interface.
	/// </summary>
	public sealed class SettingsContextAddedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SettingsContextAddedEventArgs"/> class.
		/// </summary>
		/// <param name="settingsContextKey">
		/// The key of the settings context added.
		/// </param>
		public SettingsContextAddedEventArgs(string settingsContextKey)
		{
			// The key is stored as given; no check is made, so handlers may receive null or an
			// empty key.
			SettingsContextKey = settingsContextKey;
		}

		/// <summary>
		/// Gets or sets the settings context key for the settings context added.
		/// </summary>
		/// <value>
		/// The settings context key of the settings context added.
		/// </value>
		public string SettingsContextKey { get; set; }
	}
}
