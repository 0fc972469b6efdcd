namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Umfang der berücksichtigten Buchungen
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00121Umfangderbere
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 121;
		///<summary>
		///Alle Buchungen
		///</summary>
		public const short AlleBuchungen = 1;
	
		///<summary>
		///Nur Debitorenbuchungen
		///</summary>
		public const short NurDebitorenbuchungen = 2;
	
		///<summary>
		///Nur Erlösbuchungen
		///</summary>
		public const short NurErloesbuchungen = 3;
	
		///<summary>
		///Nur IV-Buchungen
		///</summary>
		public const short NurIVBuchungen = 4;
	
		///<summary>
		///Passive Rechnungsabgrenzung
		///</summary>
		public const short PassiveRechnungsabgrenzung = 5;
	
		///<summary>
		///Zeitliche Abgrenzung, Sonstige Forderungen, Sonstige Verbindlichkeiten
		///</summary>
		public const short ZeitlicheAbgrenzungSonstigeForderungenSonstigeVerbindlichkeiten = 6;
    }
}
