namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Zahlungsweise für Zinsen
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00103Zinszahlungswei
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 103;
		///<summary>
		///monatliche Zinszahlung
		///</summary>
		public const string MonatlicheZinszahlung = "Monat";
	
		///<summary>
		///vierteljährliche Zinszahlung
		///</summary>
		public const string VierteljaehrlicheZinszahlung = "VJahr";
	
		///<summary>
		///jährliche Zinszahlung
		///</summary>
		public const string JaehrlicheZinszahlung = "Jahr";
	
		///<summary>
		///Zinsansammlung
		///</summary>
		public const string Zinsansammlung = "Ansam";
	
		///<summary>
		///Abzinsung des Nennwerts
		///</summary>
		public const string AbzinsungDesNennwerts = "Abzin";
	
		///<summary>
		///halbjährliche Zinszahlung
		///</summary>
		public const string HalbjaehrlicheZinszahlung = "HJahr";
    }
}
