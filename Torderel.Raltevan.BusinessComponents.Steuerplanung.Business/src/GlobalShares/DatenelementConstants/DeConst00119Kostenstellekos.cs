namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Kostenstellenkostenart (OPOS-Werte) Gibt an, bei welchen Konstengruppen (Kost1, Kost2) die Buchung berücksichtigt werden soll.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00119Kostenstellekos
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 119;
		///<summary>
		///Kost1
		///</summary>
		public const short Kost1 = 1;
	
		///<summary>
		///Kost2
		///</summary>
		public const short Kost2 = 2;
	
		///<summary>
		///Kost1 und Kost2
		///</summary>
		public const short Kost1UndKost2 = 3;
    }
}
