namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Aufbewahrungsort eines Wirtschaftguts
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00100Aufbewahrungsor
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 100;
		///<summary>
		///Stahlwandschrank
		///</summary>
		public const string StahlWand = "Schrank";
	
		///<summary>
		///Bankschließfach
		///</summary>
		public const string BankschlieSSfach = "Schliess";
	
		///<summary>
		///Anderer verschlossener Behälter
		///</summary>
		public const string AndererVerschlossenerBehaelter = "Behaelt";
	
		///<summary>
		///Aufbewahrungsort ohne Sicherheitsmerkmale
		///</summary>
		public const string AufbewahrungsortOhneSicherheitsmerkmale = "OhneSich";
    }
}
