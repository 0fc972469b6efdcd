namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Kommandoschlüssel und Pretercepid's der Anwendung
	/// </summary>
	public static class PresentationText
	{
		#region Antrag - AntragNeu Antragsteller Kanzlei
		/// <summary>
		/// Caption des ColapsiblePanel für die Antragsteller
		/// </summary>
		public const string AntragNeuAntragstellerColapsiblePanelCaption_Kanzlei = @"Angaben zum Antragsteller und Zustellvertreter";
		/// <summary>
		/// Caption des ColapsiblePanel für die Antragsteller
		/// </summary>
		public const string AntragNeuAntragstellerColapsiblePanelCaption_LfU = @"Angaben zum Antragsteller";
		#endregion

		#region Leistungsbeschreibung + Einstellungen
		/// <summary>
		/// Command fuer Leistungsbeschreibung entfernen
		/// </summary>
		public const string GridLeistungsbeschreibungDelete = @"Leistungsbeschreibung(en) entfernen";
		/// <summary>
		/// Value stellt die Liste in den Standard zurück
		/// </summary>
		public const string GridEinstellungen = @"Einstellungen Liste...";
		#endregion

		#region Beleg
		/// <summary>
		/// Name für den contextmenueintrag, um einen Beleg zu oeffnen
		/// </summary>
		public const string GridDigiBelegOpen = @"Digitalen Beleg öffnen...";
		/// <summary>
		/// Name für den contextmenueintrag, um einen Beleg zu loeschen
		/// </summary>
		public const string GridDigiBelegDelete = @"Digitalen Beleg löschen";
		#endregion
	}
}
