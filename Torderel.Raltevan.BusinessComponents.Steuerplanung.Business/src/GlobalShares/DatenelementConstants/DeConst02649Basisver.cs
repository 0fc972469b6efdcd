namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02649Basisver
	{
		public const int Id = 2649;
	
		/// <summary>
		/// berufsständische Versorgungseinrichtung
		/// </summary>
		public const string BerufsstaendischeVersorgungseinrichtung = "BERUFSVE";
	
		/// <summary>
		/// eigene kapitalgedeckte Altersversorgung
		/// </summary>
		public const string EigeneKapitalgedeckteAltersversorgung = "EIGENAV";
	
		/// <summary>
		/// gesetzliche Rentenversicherung
		/// </summary>
		public const string GesetzlicheRentenversicherung = "GESETZRV";
	
		/// <summary>
		/// landwirtschaftliche Alterskasse
		/// </summary>
		public const string LandwirtschaftlicheAlterskasse = "LANDWAK";
	}
}
