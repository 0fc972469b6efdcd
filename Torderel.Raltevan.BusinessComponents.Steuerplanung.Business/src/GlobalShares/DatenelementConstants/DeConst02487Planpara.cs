namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02487Planpara
	{
		public const int Id = 2487;
	
		/// <summary>
		/// Inflationsrate
		/// </summary>
		public const string Inflationsrate = "INFLATION";
	
		/// <summary>
		/// Sollzinssatz fiktives Liquiditätskonto
		/// </summary>
		public const string SollzinssatzFiktivesLiquiditaetskonto = "SOLLZINS";
	
		/// <summary>
		/// Habenzinssatz fiktives Liquiditätskonto
		/// </summary>
		public const string HabenzinssatzFiktivesLiquiditaetskonto = "HABENZINS";
	}
}
