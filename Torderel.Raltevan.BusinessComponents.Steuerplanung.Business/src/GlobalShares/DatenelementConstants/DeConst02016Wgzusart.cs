namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02016Wgzusart
	{
		public const int Id = 2016;
	
		/// <summary>
		/// Vermögensbelastung
		/// </summary>
		public const string Vermoegensbelastung = "LAST";
	
		/// <summary>
		/// Kreditsicherung
		/// </summary>
		public const string Kreditsicherung = "SICH";
	
		/// <summary>
		/// Sparleistung
		/// </summary>
		public const string Sparleistung = "SPAR";
	
		/// <summary>
		/// Vermögensfremdfinanzierung
		/// </summary>
		public const string Vermoegensfremdfinanzierung = "FINA";
	
		/// <summary>
		/// Kredittilgung mit Kapitalvermögen
		/// </summary>
		public const string KredittilgungMitKapitalvermoegen = "TILG";
	
		/// <summary>
		/// Risikoabsicherung
		/// </summary>
		public const string Risikoabsicherung = "RISA";
	
		/// <summary>
		/// Zusatzversicherung
		/// </summary>
		public const string Zusatzversicherung = "ZUSA";
	
		/// <summary>
		/// Unterordnung Hauptobjekt
		/// </summary>
		public const string UnterordnungHauptobjekt = "UNTO";
	}
}
