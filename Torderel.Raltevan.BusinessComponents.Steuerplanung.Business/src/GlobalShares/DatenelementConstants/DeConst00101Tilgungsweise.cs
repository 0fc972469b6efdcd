namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Tilgungsweise zur Finanzschuld
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00101Tilgungsweise
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 101;
		///<summary>
		///Konstante Tilgungsraten, Tilgungsdarlehen
		///</summary>
		public const string KonstanteTilgungsratenTilgungsdarlehen = "Konstant";
	
		///<summary>
		///Steigende Tilgungsraten, Annuitätendarlehen
		///</summary>
		public const string SteigendeTilgungsratenAnnuitaetendarlehen = "Steigend";
	
		///<summary>
		///Unregelmäßige Tilgungsraten
		///</summary>
		public const string UnregelmaeSSigeTilgungsraten = "unregel";
	
		///<summary>
		///Tilgungsaussetzung
		///</summary>
		public const string Tilgungsaussetzung = "Aussetz";
    }
}
