namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Eindeutige Namen für Einstellungen
	/// </summary>
	public static class SettingKeys
	{
		/// <summary>
		/// Bezeichner für Default
		/// </summary>
		public const string Default = @"Torderel";
	}
}
