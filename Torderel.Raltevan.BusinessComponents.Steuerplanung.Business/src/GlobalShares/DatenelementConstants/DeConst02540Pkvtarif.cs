namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02540Pkvtarif
	{
		public const int Id = 2540;
	
		/// <summary>
		/// Voller Schutz
		/// </summary>
		public const string VollerSchutz = "VOLLSCHUTZ";
	
		/// <summary>
		/// Beihilfe
		/// </summary>
		public const string Beihilfe = "BEIHILFE";
	
		/// <summary>
		/// GKV-Ergänzung
		/// </summary>
		public const string GkvErgaenzung = "GKVERGAENZ";
	}
}
