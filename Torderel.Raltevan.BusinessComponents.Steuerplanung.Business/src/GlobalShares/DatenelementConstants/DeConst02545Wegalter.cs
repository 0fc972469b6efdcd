namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02545Wegalter
	{
		public const int Id = 2545;
	
		/// <summary>
		/// Direkt-Pensionszusage
		/// </summary>
		public const string DirektPensionszusage = "PZUSAG";
	
		/// <summary>
		/// Pensionsfonds
		/// </summary>
		public const string Pensionsfonds = "PFONDS";
	
		/// <summary>
		/// Pensionskasse
		/// </summary>
		public const string Pensionskasse = "PKASSE";
	
		/// <summary>
		/// Unterstützungskasse
		/// </summary>
		public const string Unterstuetzungskasse = "UKASSE";
	
		/// <summary>
		/// Direktversicherung
		/// </summary>
		public const string Direktversicherung = "DVERS";
	}
}
