namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02020Wertkat
	{
		public const int Id = 2020;
	
		/// <summary>
		/// Verkehrswert
		/// </summary>
		public const string Verkehrswert = "VERK";
	
		/// <summary>
		/// Liquidationswert
		/// </summary>
		public const string Liquidationswert = "LIQUI";
	
		/// <summary>
		/// Wert (Bewertungsgesetz)
		/// </summary>
		public const string WertBewG = "BEWG";
	
		/// <summary>
		/// Anschaffungswert
		/// </summary>
		public const string Anschaffungswert = "ANSCH";
	}
}
