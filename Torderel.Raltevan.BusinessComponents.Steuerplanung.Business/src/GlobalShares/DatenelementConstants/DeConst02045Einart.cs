namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02045Einart
	{
		public const int Id = 2045;
	
		/// <summary>
		/// Lohn, Gehalt
		/// </summary>
		public const string LohnGehalt = "ARBLOHN";
	
		/// <summary>
		/// Arbeitslosen, Übergangsgeld
		/// </summary>
		public const string ArbeitslosenUEbergangsgeld = "ARBGELD";
	
		/// <summary>
		/// Andere Einkommensersatzleistung
		/// </summary>
		public const string AndereEinkommensersatzleistung = "ERSATZ";
	
		/// <summary>
		/// Geldzufluss durch Vermögensverkäufe
		/// </summary>
		public const string GeldzuflussDurchVermoegensverkaeufe = "VERKAUF";
	
		/// <summary>
		/// Sonstige Einzahlung
		/// </summary>
		public const string SonstigeEinzahlung = "SONSTE";
	
		/// <summary>
		/// Korrektur wirtschaftsgutbezogener Auszahlungen
		/// </summary>
		public const string KorrekturWirtschaftsgutbezogenerAuszahlungen = "KORRAUS";
	}
}
