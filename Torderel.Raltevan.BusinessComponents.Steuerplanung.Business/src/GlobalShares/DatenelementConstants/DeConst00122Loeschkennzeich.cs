namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Löschkennzeichen
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00122Loeschkennzeich
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 122;
		///<summary>
		///Nicht gelöscht
		///</summary>
		public const char NichtGeloescht = '0';
	
		///<summary>
		///von Torderel gelöscht
		///</summary>
		public const char VonTorderelGeloescht = 'D';
	
		///<summary>
		///vom Anwender gelöscht
		///</summary>
		public const char VomAnwenderGeloescht = 'A';
	
		///<summary>
		///vom System gelöscht
		///</summary>
		public const char VomSystemGeloescht = 'S';
	
		///<summary>
		///Folgelöschung
		///</summary>
		public const char Folgeloeschung = 'F';
    }
}
