namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02491Bestanw
	{
		public const int Id = 2491;
	
		/// <summary>
		/// Vermögensanalyse
		/// </summary>
		public const string Vermoegensanalyse = "ANAL";
	
		/// <summary>
		/// Vermögensplanung
		/// </summary>
		public const string Vermoegensplanung = "PLAN";
	}
}
