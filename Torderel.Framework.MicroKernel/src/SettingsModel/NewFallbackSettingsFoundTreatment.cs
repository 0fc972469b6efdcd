namespace Torderel.Framework.SettingsModel
{
	/// <summary>
	/// What the settings manager does when it finds newer fallback settings than the ones it read
	/// (chosen by the handlers of <see cref="ISettingsManager"/>'s NewFallbackSettingsFound event;
	/// without a handler the first member applies).
	/// </summary>
	public enum NewFallbackSettingsFoundTreatment
	{
		/// <summary>
		/// Use the new fallback settings.
		/// </summary>
		UseNewFallbackSettings,

		/// <summary>
		/// Use the settings the handler put on the event arguments.
		/// </summary>
		UseModifiedSettings,

		/// <summary>
		/// Keep the settings read from the context.
		/// </summary>
		KeepCurrentSettings
	}
}
