namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Zeitpunkt der Verrechnung von Zinsen mit der MX/Finanzschuld
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00104Zinsverrechnung
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 104;
		///<summary>
		///Ende eines Kalenderjahrs
		///</summary>
		public const string EndeEinesKalenderjahrs = "EKJ";
	
		///<summary>
		///Ende eines Vertragsjahrs
		///</summary>
		public const string EndeEinesVertragsjahrs = "EVJ";
	
		///<summary>
		///Ende der Laufzeit
		///</summary>
		public const string EndeDerLaufzeit = "ELZ";
    }
}
