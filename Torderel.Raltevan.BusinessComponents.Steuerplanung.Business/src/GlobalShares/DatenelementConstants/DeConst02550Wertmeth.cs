namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02550Wertmeth
	{
		public const int Id = 2550;
	
		/// <summary>
		/// Discounted-Cash-Flow-Verfahren
		/// </summary>
		public const string DiscountedCashFlowVerfahren = "CASHFLOW";
	
		/// <summary>
		/// Ertragswertverfahren
		/// </summary>
		public const string Ertragswertverfahren = "ERTRAG";
	
		/// <summary>
		/// vereinfachtes Ertragswertverfahren
		/// </summary>
		public const string VereinfachtesErtragswertverfahren = "ERTREINF";
	
		/// <summary>
		/// Multiplikatorverfahren
		/// </summary>
		public const string Multiplikatorverfahren = "MULTIPLI";
	
		/// <summary>
		/// Substanzwertverfahren
		/// </summary>
		public const string Substanzwertverfahren = "SUBSTANZ";
	}
}
