namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Wirtschaftssubjektbezeichnung (Name 1-3 spaltenweise angelegt)
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00138Wirtschaftssubj
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 138;
	}
}
