namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02489Topdown2
	{
		public const int Id = 2489;
	
		/// <summary>
		/// Immobilien
		/// </summary>
		public const string Immobilien = "IMMOBI";
	
		/// <summary>
		/// Unternehmen und Beteiligungen
		/// </summary>
		public const string UnternehmenUndBeteiligungen = "BETEIL";
	
		/// <summary>
		/// weiteres längerfristiges Vermögen
		/// </summary>
		public const string WeiteresLaengerfristigesVermoegen = "SOVERM";
	
		/// <summary>
		/// liquides Vermögen
		/// </summary>
		public const string LiquidesVermoegen = "LIVERM";
	
		/// <summary>
		/// sonstige Verbindlichkeiten
		/// </summary>
		public const string SonstigeVerbindlichkeiten = "SOVERB";
	
		/// <summary>
		/// nichtselbständige Arbeit
		/// </summary>
		public const string NichtselbstaendigeArbeit = "NISARB";
	
		/// <summary>
		/// sonstige Quellen/Zwecke
		/// </summary>
		public const string SonstigeQuellenZwecke = "SOQUZW";
	
		/// <summary>
		/// steuerlich nicht wirksame Einzahlungen (Korrektur)
		/// </summary>
		public const string SteuerlichNichtWirksameEinzahlungenKorrektur = "EINKOR";
	
		/// <summary>
		/// steuerlich nicht wirksame Auszahlungen (Korrektur)
		/// </summary>
		public const string SteuerlichNichtWirksameAuszahlungenKorrektur = "AUSKOR";
	
		/// <summary>
		/// Posten ohne Bezug
		/// </summary>
		public const string PostenOhneBezug = "NICHTZ";
	}
}
