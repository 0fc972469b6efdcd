namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Gibt die fachliche Form des Datenelements an
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00094Fachlichesform
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 94;
		///<summary>
		///Das Datenelement ist nur in seiner lexikalischen Form alphabetisch
		///</summary>
		public const string Alphabetisch = "A";
	
		///<summary>
		///Das Datenelement ist nur in seiner lexikalischen Form alphanumerisch
		///</summary>
		public const string Alphanumerisch = "AN";
	
		///<summary>
		///Das Datenelement ist logisch numerisch, aber bei lexikalischer Speicherung muss für das 1. Zeichen das Minus-Zeichen zulässig sein und für das bei Ganzzahlen letzte Zeichen das Plus-Zeichen
		///</summary>
		public const string Character = "CHAR";
	
		///<summary>
		///Das Datenelement ist sowohl logisch als auch lexikalisch numerisch
		///</summary>
		public const string Numerisch = "NUM";
    }
}
