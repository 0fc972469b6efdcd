namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Wert für Schlüssel der Verwertbarkeit
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00097Verwertbarkeit
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 97;
		///<summary>
		///hohe Verwertbarkeit
		///</summary>
		public const string Hoch = "hoch";
	
		///<summary>
		///mittlere Verwertbarkeit
		///</summary>
		public const string Mittel = "mittel";
	
		///<summary>
		///geringe Verwertbarkeit
		///</summary>
		public const string Gering = "gering";
	
		///<summary>
		///ohne Verwertbarkeit
		///</summary>
		public const string OhneKeine = "null";
    }
}
