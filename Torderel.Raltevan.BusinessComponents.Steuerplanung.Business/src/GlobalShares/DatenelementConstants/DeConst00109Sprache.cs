namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Schlüssel für die Sprache
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00109Sprache
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 109;
		///<summary>
		///Deutsch
		///</summary>
		public const short Deutsch = 1;
	
		///<summary>
		///Englisch
		///</summary>
		public const short Englisch = 5;
	
		///<summary>
		///Französisch
		///</summary>
		public const short Franzoesisch = 4;
	
		///<summary>
		///Italienisch
		///</summary>
		public const short Italienisch = 19;
	
		///<summary>
		///Spanisch
		///</summary>
		public const short Spanisch = 10;
    }
}
