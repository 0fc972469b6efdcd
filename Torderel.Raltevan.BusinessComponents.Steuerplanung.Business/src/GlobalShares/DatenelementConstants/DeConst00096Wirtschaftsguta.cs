namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Unterteilung der Kombination Wirtschaftsgüter Vv in sich der fachlichen Bedeutung nach unterscheiden
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00096Wirtschaftsguta
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 96;
		///<summary>
		///Sachvermögen
		///</summary>
		public const string Sachvermoegen = "SACHV";
	
		///<summary>
		///Kapitalvermögen
		///</summary>
		public const string Kapitalvermoegen = "KAPV";
	
		///<summary>
		///Sonstiges Vermögen
		///</summary>
		public const string SonstigesVermoegen = "SONSV";
	
		///<summary>
		///Verbindlichkeiten
		///</summary>
		public const string Verbindlichkeiten = "SCHLD";
	
		///<summary>
		///Kreditsicherheiten
		///</summary>
		public const string Kreditsicherheiten = "KREDS";
	
		///<summary>
		///Fiktives Liquiditätskonto
		///</summary>
		public const string FiktivesLiquiditaetskonto = "LIQUK";
	
		///<summary>
		///Personenbezogene Zahlungen
		///</summary>
		public const string PersonenbezogeneZahlungen = "PZAHL";
	
		///<summary>
		///Risikoversicherungen
		///</summary>
		public const string Risikoversicherungen = "RISKV";
	
		///<summary>
		///Zahlungswert Unterobjekt
		///</summary>
		public const string ZahlungswertUnterobjekt = "UOBJ";
	
		///<summary>
		///Summen fiktives Liquiditätskonto
		///</summary>
		public const string SummenFiktivesLiquiditaetskonto = "SLIQK";
	
		///<summary>
		///Verrechnung Ehegatten Liquiditätskonto
		///</summary>
		public const string VerrechnungEhegattenLiquiditaetskonto = "ALIQK";
    }
}
