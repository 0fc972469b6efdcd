namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Eindeutige Namen für SmartParts
	/// </summary>
	public static class SmartPartKeys
	{
		/// <summary>
		/// SmartPart für Anträge-Darstellung
		/// </summary>
		public const string AntragDarstellungAlle = "Torderel.Ixrenex.VVpro.SmartPartKeys.AntragDarstellung.Alle";

		/// <summary>
		/// SmartPart für Antragspaket-Darstellung
		/// </summary>
		public const string AntragspaketDarstellungAlle = "Torderel.Ixrenex.VVpro.SmartPartKeys.AntragspaketDarstellung.Alle";

		/// <summary>
		/// SmartPart für die Bankverbindungsauswahl
		/// </summary>
		public const string AuswahlBankverbindung = "Torderel.Ixrenex.VVpro.SmartPartKeys.AuswahlBankverbindung";

		/// <summary>
		/// SmartPart für Belege-Darstellung
		/// </summary>
		public const string BelegDarstellungAlle = "Torderel.Ixrenex.VVpro.SmartPartKeys.BelegDarstellung.Alle";

		/// <summary>
		/// SmartPart für Spielwiese
		/// </summary>
		public const string Spielwiese = "Torderel.Ixrenex.VVpro.SmartPartKeys.Spielwiese.Spielwiese";

		/// <summary>
		/// SmartPart für die Anzeige der SDD-Bankkonten
		/// </summary>
		public const string EinstellungenBankkontenSDD = "Torderel.Ixrenex.VVpro.SmartPartKeys.Einstellungen.BankkontenSDD";
	}
}
