namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Bundesland der Kirche
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00146Bundeslandkirch
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 146;
		///<summary>
		///Baden-Württemberg (ohne Nordbaden)
		///</summary>
		public const short BadenWuerttembergOhneNordbaden = 1;
	
		///<summary>
		///Bayern
		///</summary>
		public const short Bayern = 2;
	
		///<summary>
		///Berlin (ehem. Ost)
		///</summary>
		public const short BerlinEhemOst = 41;
	
		///<summary>
		///Berlin (ehem. West)
		///</summary>
		public const short BerlinEhemWest = 3;
	
		///<summary>
		///Brandenburg
		///</summary>
		public const short Brandenburg = 42;
	
		///<summary>
		///Bremen (ohne Bremerhaven)
		///</summary>
		public const short BremenOhneBremerhaven = 4;
	
		///<summary>
		///Bremerhaven
		///</summary>
		public const short Bremerhaven = 31;
	
		///<summary>
		///Hamburg
		///</summary>
		public const short Hamburg = 5;
	
		///<summary>
		///Hessen
		///</summary>
		public const short Hessen = 6;
	
		///<summary>
		///Mecklenburg-Vorpommern
		///</summary>
		public const short MecklenburgVorpommern = 43;
	
		///<summary>
		///Niedersachsen
		///</summary>
		public const short Niedersachsen = 7;
	
		///<summary>
		///Nordbaden
		///</summary>
		public const short Nordbaden = 30;
	
		///<summary>
		///Nordrhein-Westfalen
		///</summary>
		public const short NordrheinWestfalen = 8;
	
		///<summary>
		///Rheinland-Pfalz
		///</summary>
		public const short RheinlandPfalz = 9;
	
		///<summary>
		///Saarland
		///</summary>
		public const short Saarland = 10;
	
		///<summary>
		///Sachsen
		///</summary>
		public const short Sachsen = 44;
	
		///<summary>
		///Sachsen-Anhalt
		///</summary>
		public const short SachsenAnhalt = 45;
	
		///<summary>
		///Schleswig-Holstein
		///</summary>
		public const short SchleswigHolstein = 11;
	
		///<summary>
		///Thüringen
		///</summary>
		public const short Thueringen = 46;
    }
}
