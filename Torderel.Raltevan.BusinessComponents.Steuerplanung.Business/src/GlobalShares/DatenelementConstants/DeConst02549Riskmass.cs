namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02549Riskmass
	{
		public const int Id = 2549;
	
		/// <summary>
		/// Entschädigen
		/// </summary>
		public const string Entschaedigen = "ENTSCHAD";
	
		/// <summary>
		/// Kündigen
		/// </summary>
		public const string Kuendigen = "KUENDIG";
	
		/// <summary>
		/// Zurückzahlen
		/// </summary>
		public const string Zurueckzahlen = "RUECKZAH";
	
		/// <summary>
		/// Verkaufen
		/// </summary>
		public const string Verkaufen = "VERKAUF";
	
		/// <summary>
		/// übertragen auf Dritte
		/// </summary>
		public const string UEbertragenAufDritte = "UEBTRAG";
	
		/// <summary>
		/// zuwenden an Dritte
		/// </summary>
		public const string ZuwendenAnDritte = "ZUWEND";
	
		/// <summary>
		/// Auszahlung vermindern
		/// </summary>
		public const string AuszahlungVermindern = "MINDAUS";
	
		/// <summary>
		/// Einzahlung vermindern
		/// </summary>
		public const string EinzahlungVermindern = "MINDEIN";
	
		/// <summary>
		/// Geldentnahme vermindern
		/// </summary>
		public const string GeldentnahmeVermindern = "MINDENTN";
	
		/// <summary>
		/// Versicherungsbeitrag vermindern
		/// </summary>
		public const string VersicherungsbeitragVermindern = "MINDBEIT";
	
		/// <summary>
		/// Auszahlung erhöhen
		/// </summary>
		public const string AuszahlungErhoehen = "HOEHAUS";
	
		/// <summary>
		/// Beschäftigung beibehalten
		/// </summary>
		public const string BeschaeftigungBeibehalten = "BEIBESCH";
	}
}
