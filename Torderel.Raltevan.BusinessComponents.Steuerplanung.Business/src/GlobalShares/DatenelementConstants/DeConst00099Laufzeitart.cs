namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Art der Laufzeit eines Wirtschaftsgutes
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00099Laufzeitart
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 99;
		///<summary>
		///Bestimmte Zeit
		///</summary>
		public const string BestimmteZeit = "BESTIMMT";
	
		///<summary>
		///Lebenszeit
		///</summary>
		public const string Lebenszeit = "LEBEN";
	
		///<summary>
		///Höchstdauer einer bestimmten Zeit
		///</summary>
		public const string Hoechstlaufzeit = "HOECHST";
	
		///<summary>
		///Mindestdauer einer bestimmten Zeit
		///</summary>
		public const string Mindestlaufzeit = "MINDEST";
	
		///<summary>
		///Unbestimmte Zeit
		///</summary>
		public const string UnbestimmteDauer = "UNBEST";
	
		///<summary>
		///Immer währende Wertigkeit
		///</summary>
		public const string ImmerWaehrendeDauer = "IMMER";
    }
}
