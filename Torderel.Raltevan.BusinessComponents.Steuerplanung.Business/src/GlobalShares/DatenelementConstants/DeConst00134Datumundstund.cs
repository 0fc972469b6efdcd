namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datum und Stunde (Tag, Monat und Jahr: TTMMJJ/Stunde:SS)
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00134Datumundstund
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 134;
	}
}
