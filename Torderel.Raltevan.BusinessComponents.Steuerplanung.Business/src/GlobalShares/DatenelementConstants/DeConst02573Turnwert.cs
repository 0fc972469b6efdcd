namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02573Turnwert
	{
		public const int Id = 2573;
	
		/// <summary>
		/// Jährlich
		/// </summary>
		public const string Jaehrlich = "JAHR";
	
		/// <summary>
		/// Monatlich
		/// </summary>
		public const string Monatlich = "MONAT";
	
		/// <summary>
		/// Kombiniert
		/// </summary>
		public const string Kombiniert = "KOMBI";
	}
}
