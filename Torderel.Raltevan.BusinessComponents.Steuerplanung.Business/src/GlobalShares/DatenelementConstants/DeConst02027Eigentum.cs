namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02027Eigentum
	{
		public const int Id = 2027;
	
		/// <summary>
		/// Eigenes Gebäude auf eigenem Grund und Boden
		/// </summary>
		public const string EigenesGebaeudeAufEigenemGrund = "EIGENBEI";
	
		/// <summary>
		/// Eigenes Gebäude auf fremdem Grund und Boden
		/// </summary>
		public const string EigenesGebaeudeAufFremdemGrund = "EIGENGEB";
	
		/// <summary>
		/// Eigener Grund, fremdes Gebäude
		/// </summary>
		public const string EigenerGrundMitFremdemGebaeude = "EIGENGRU";
	}
}
