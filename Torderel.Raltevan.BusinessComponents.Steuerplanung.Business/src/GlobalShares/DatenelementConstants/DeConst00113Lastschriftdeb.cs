namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Lastschrift / Debitoren-Kennzeichen (ab 1.1.1992)
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00113Lastschriftdeb
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 113;
		///<summary>
		///MPD-Schlüsselung gilt
		///</summary>
		public const short MpdSchluesselungGilt = 0;
	
		///<summary>
		///Einzellastschrift mit einer Rechnung
		///</summary>
		public const short EinzellastschriftMitEinerRechnung = 1;
	
		///<summary>
		///Einzellastschrift mit mehreren Rechnungen
		///</summary>
		public const short EinzellastschriftMitMehrerenRechnungen = 2;
	
		///<summary>
		///Sammellastschrift mit einer Rechnung
		///</summary>
		public const short SammellastschriftMitEinerRechnung = 3;
	
		///<summary>
		///Sammellastschrift mit mehreren Rechnungen
		///</summary>
		public const short SammellastschriftMitMehrerenRechnungen = 4;
	
		///<summary>
		///Datenträgeraustausch mit einer Rechnung
		///</summary>
		public const short DatentraegeraustauschMitEinerRechnung = 5;
	
		///<summary>
		///Datenträgeraustausch mit mehreren Rechnungen
		///</summary>
		public const short DatentraegeraustauschMitMehrerenRechnungen = 6;
	
		///<summary>
		///keine Lastschrift für diesen Debitor
		///</summary>
		public const short KeineLastschriftFuerDiesenDebitor = 9;
    }
}
