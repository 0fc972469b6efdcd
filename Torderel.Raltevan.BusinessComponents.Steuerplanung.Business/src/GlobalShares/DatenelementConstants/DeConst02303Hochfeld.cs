namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02303Hochfeld
	{
		public const int Id = 2303;
	
		/// <summary>
		/// Verkehrswert
		/// </summary>
		public const string Verkehrswert = "VERK";
	
		/// <summary>
		/// Liquidationswert
		/// </summary>
		public const string Liquidationswert = "LIQU";
	
		/// <summary>
		/// Wert (Bewertungsgesetz)
		/// </summary>
		public const string WertBewG = "BEWG";
	
		/// <summary>
		/// Eigenkapital/Sammlerwert (Leistung im Austritts-/Todesfall)
		/// </summary>
		public const string EigenkapitalSammlerwertLeistungImAustrittsTodesfall = "BUCH";
	
		/// <summary>
		/// Anwartschaft/Altersrente
		/// </summary>
		public const string AnwartschaftAltersrente = "RENT";
	
		/// <summary>
		/// Steuerpflichtige Einkünfte
		/// </summary>
		public const string SteuerpflichtigeEinkuenfte = "EIST";
	
		/// <summary>
		/// Steuerlich abziehbare Sonderausgabe
		/// </summary>
		public const string SteuerlichAbziehbareSonder = "AUST";
	
		/// <summary>
		/// Steuerpflichtige Einkünfte aus Vermietung
		/// </summary>
		public const string SteuerpflichtigeEinkuenfteVermietung = "STPV";
	
		/// <summary>
		/// Steuerpflichtige Einnahmen aus Kapitalvermögen
		/// </summary>
		public const string SteuerpflichtigeEinnahmenKapitalvermoegen = "STPK";
	
		/// <summary>
		/// Gewerbesteuermeßbetrag (EStG) / Jahreswert (BewG)
		/// </summary>
		public const string GewerbesteuermessbetragEStGJahreswertBewG = "MESS";
	
		/// <summary>
		/// Steuerfreie Auslandseinkünfte (Progressionsvorbehalt)
		/// </summary>
		public const string SteuerfreieAuslandseinkuenfteProgressionsvorbehalt = "PROG";
	
		/// <summary>
		/// Anzurechnende Kapitalertragsteuer
		/// </summary>
		public const string AnzurechnendeKapitalertragsteuer = "EST";
	
		/// <summary>
		/// Anzurechnender Solidaritätszuschlag
		/// </summary>
		public const string AnzurechnenderSolidaritaetszuschlag = "SOLZ";
	
		/// <summary>
		/// Anzurechnende Kirchensteuer
		/// </summary>
		public const string AnzurechnendeKirchensteuer = "KIST";
	
		/// <summary>
		/// Anzurechnende Auslandsteuer
		/// </summary>
		public const string AnzurechnendeAuslandsteuer = "QUST";
	
		/// <summary>
		/// Zahlungswert / Unterobjekt
		/// </summary>
		public const string ZahlungswertUnterobjekt = "UOBJ";
	}
}
