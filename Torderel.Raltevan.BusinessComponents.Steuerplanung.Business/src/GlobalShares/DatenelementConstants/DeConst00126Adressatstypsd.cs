namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Kennung Typ des Adressaten auf dem Schlüssel für den Sachbearbeiter basiert
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00126Adressatstypsd
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 126;
		///<summary>
		///Natürliche Person
		///</summary>
		public const short NatuerlichePerson = 1;
	
		///<summary>
		///Unternehmen, Vereinigung
		///</summary>
		public const short UnternehmenVereinigung = 2;
	
		///<summary>
		///Kontakt
		///</summary>
		public const short Kontakt = 0;
    }
}
