namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Einheitenschlüssel
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00150Einheit
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 150;
		///<summary>
		///DM
		///</summary>
		public const string DM = "DM";
	
		///<summary>
		///PF
		///</summary>
		public const string PF = "Pf";
	
		///<summary>
		///G
		///</summary>
		public const string G = "g";
	
		///<summary>
		///Kg
		///</summary>
		public const string KG = "kg";
	
		///<summary>
		///T
		///</summary>
		public const string T = "t";
	
		///<summary>
		///cm
		///</summary>
		public const string CM = "cm";
	
		///<summary>
		///m
		///</summary>
		public const string M = "m";
	
		///<summary>
		///km
		///</summary>
		public const string KM = "km";
	
		///<summary>
		///ha
		///</summary>
		public const string HA = "ha";
	
		///<summary>
		///Sek
		///</summary>
		public const string Sek = "Sek";
	
		///<summary>
		///Min
		///</summary>
		public const string Min = "Min";
	
		///<summary>
		///Std
		///</summary>
		public const string Std = "Std";
	
		///<summary>
		///Me
		///</summary>
		public const string ME = "Me";
	
		///<summary>
		///%
		///</summary>
		public const string Proz = "%";
	
		///<summary>
		///Kop
		///</summary>
		public const string Kop = "Kop";
	
		///<summary>
		///Eur
		///</summary>
		public const string Eur = "Eur";
	
		///<summary>
		///Cen
		///</summary>
		public const string Cen = "Cen";
	
		///<summary>
		///Tag
		///</summary>
		public const string Tag = "Tag";
    }
}
