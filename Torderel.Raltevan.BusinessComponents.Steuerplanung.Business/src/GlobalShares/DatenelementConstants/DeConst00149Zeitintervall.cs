namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Intervall für Vorauszahlungen
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00149Zeitintervall
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 149;
		///<summary>
		///nicht relevant
		///</summary>
		public const string NichtRelevant = "NCH";
	
		///<summary>
		///stündlich
		///</summary>
		public const string Stuendlich = "STD";
	
		///<summary>
		///täglich
		///</summary>
		public const string Taeglich = "TAG";
	
		///<summary>
		///wöchentlich
		///</summary>
		public const string Woechentlich = "WO";
	
		///<summary>
		///monatlich
		///</summary>
		public const string Monatlich = "MON";
	
		///<summary>
		///monatlich versetzte Abrechnung
		///</summary>
		public const string MonatlichVersetzteAbrechnung = "MOV";
	
		///<summary>
		///vierteljährlich
		///</summary>
		public const string Vierteljaehrlich = "VRT";
	
		///<summary>
		///halbjährlich
		///</summary>
		public const string Halbjaehrlich = "HAL";
	
		///<summary>
		///jährlich
		///</summary>
		public const string Jaehrlich = "JAH";
	
		///<summary>
		///pro Ereignis
		///</summary>
		public const string ProEreignis = "ERG";
	
		///<summary>
		///pro Verarbeitung
		///</summary>
		public const string ProVerarbeitung = "VER";
	
		///<summary>
		///auf Abruf
		///</summary>
		public const string AufAbruf = "AAB";
    }
}
