namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02488Topdown1
	{
		public const int Id = 2488;
	
		/// <summary>
		/// Bruttovermögen
		/// </summary>
		public const string Bruttovermoegen = "BRUTTO";
	
		/// <summary>
		/// Verbindlichkeiten
		/// </summary>
		public const string Verbindlichkeiten = "SCHULD";
	
		/// <summary>
		/// Einzahlungen
		/// </summary>
		public const string Einzahlungen = "EINZAL";
	
		/// <summary>
		/// Auszahlungen
		/// </summary>
		public const string Auszahlungen = "AUSZAL";
	
		/// <summary>
		/// vorläufige Steuerbemessungsgrundlagenkorrektur
		/// </summary>
		public const string VorlaeufigeSteuerbemessungsgrundlageKorrektur = "SBGEIN";
	
		/// <summary>
		/// Formel
		/// </summary>
		public const string Formel = "FORMEL";
	}
}
