namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Verzinsung zur Finanzschuld
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00102Verzinsung
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 102;
		///<summary>
		///festgeschriebener Zinssatz
		///</summary>
		public const string FestgeschriebenerZinssatz = "Fest";
	
		///<summary>
		///variabler Zinssatz
		///</summary>
		public const string VariablerZinssatz = "Vari";
	
		///<summary>
		///keine Verzinsung
		///</summary>
		public const string KeineVerzinsung = "Kein";
    }
}
