namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Tilgungszahlungsweise zur beweglichen Finanzschuld
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00098Tilgungszahlung
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 98;
		///<summary>
		///Monatliche Tilgungszahlung
		///</summary>
		public const string MonatlicheTilgungszahlung = "Monat";
	
		///<summary>
		///Vierteljährliche Tilgungszahlung
		///</summary>
		public const string VierteljaehrlicheTilgungszahlung = "VJahr";
	
		///<summary>
		///Halbjährliche Tilgungszahlung
		///</summary>
		public const string HalbjaehrlicheTilgungszahlung = "HJahr";
	
		///<summary>
		///Jährliche Tilgungszahlung
		///</summary>
		public const string JaehrlicheTilgungszahlung = "Jahr";
	
		///<summary>
		///Tilgung in einem Betrag
		///</summary>
		public const string TilgungInEinemBetrag = "Einm";
    }
}
