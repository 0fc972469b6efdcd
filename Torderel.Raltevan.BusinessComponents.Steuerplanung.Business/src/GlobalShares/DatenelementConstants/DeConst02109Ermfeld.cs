namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02109Ermfeld
	{
		public const int Id = 2109;
	
		/// <summary>
		/// Berechnung
		/// </summary>
		public const string Berechnung = "BERE";
	
		/// <summary>
		/// Dokument
		/// </summary>
		public const string Dokument = "DOKU";
	
		/// <summary>
		/// Schätzung
		/// </summary>
		public const string Schaetzung = "SCHA";
	
		/// <summary>
		/// Vorläufig
		/// </summary>
		public const string Vorlaeufig = "VORL";
	
		/// <summary>
		/// Wirtschaftsberatung
		/// </summary>
		public const string Wirtschaftsberatung = "BESP";
	}
}
