namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02646Esttarif
	{
		public const int Id = 2646;
	
		/// <summary>
		/// linear-progressiv in 2 Stufen
		/// </summary>
		public const string LinearProgressivIn2Stufen = "LINPROG2";
	
		/// <summary>
		/// linear-progressiv in 3 Stufen
		/// </summary>
		public const string LinearProgressivIn3Stufen = "LINPROG3";
	
		/// <summary>
		/// linear-progressiv in 4 Stufen
		/// </summary>
		public const string LinearProgressivIn4Stufen = "LINPROG4";
	
		/// <summary>
		/// konstant in 2-4 Stufen
		/// </summary>
		public const string KonstantIn24Stufen = "KONSTANT";
	}
}
