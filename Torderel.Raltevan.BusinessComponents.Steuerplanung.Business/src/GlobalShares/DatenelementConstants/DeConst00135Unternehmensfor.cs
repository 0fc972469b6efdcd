namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Unternehmensformschlüssel
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00135Unternehmensfor
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 135;
		///<summary>
		///Einzelunternehmen
		///</summary>
		public const short Einzelunternehmen = 1;
	
		///<summary>
		///Freiberufler
		///</summary>
		public const short Freiberufler = 2;
	
		///<summary>
		///Landwirtschaftlicher Betrieb
		///</summary>
		public const short LandwirtschaftlicherBetrieb = 3;
	
		///<summary>
		///Gewerbetreibender (43-Rechner)
		///</summary>
		public const short Gewerbetreibender43Rechner = 17;
	
		///<summary>
		///GmbH
		///</summary>
		public const short GmbH = 9;
	
		///<summary>
		///OHG
		///</summary>
		public const short Ohg = 4;
	
		///<summary>
		///GbR
		///</summary>
		public const short GbR = 6;
	
		///<summary>
		///sonstige Personengesellschaft
		///</summary>
		public const short SonstPersonengesellschaft = 8;
	
		///<summary>
		///AG
		///</summary>
		public const short AG = 10;
	
		///<summary>
		///AG &amp; Co. KG
		///</summary>
		public const short AgundCoKG = 19;
	
		///<summary>
		///Bergrechtliche Gewerkschaft
		///</summary>
		public const short BergrechtlicheGewerkschaft = 13;
	
		///<summary>
		///Europäische Aktiengesellschaft (SE)
		///</summary>
		public const short EuropaeischeAktiengesellschaft = 21;
	
		///<summary>
		///Genossenschaft
		///</summary>
		public const short Genossenschaft = 12;
	
		///<summary>
		///GmbH &amp; Co. KG
		///</summary>
		public const short GmbHundCoKG = 7;
	
		///<summary>
		///KG
		///</summary>
		public const short KG = 5;
	
		///<summary>
		///KGaA
		///</summary>
		public const short Kgaa = 11;
	
		///<summary>
		///Komplementär-GmbH
		///</summary>
		public const short KomplementaerGmbH = 20;
	
		///<summary>
		///Körperschaft des öffentlichen Rechts
		///</summary>
		public const short KoerperschaftDesOeffentlichenRechts = 22;
	
		///<summary>
		///Partnerschaftsgesellschaft
		///</summary>
		public const short Partnerschaftsgesellschaft = 18;
	
		///<summary>
		///Sonstige
		///</summary>
		public const short Sonstige = 14;
	
		///<summary>
		///sonstige juristische Person des privaten Rechts
		///</summary>
		public const short SonstigeJuristischePersonDesPrivatenRechts = 23;
	
		///<summary>
		///Stiftung
		///</summary>
		public const short Stiftung = 16;
	
		///<summary>
		///Unternehmergesellschaft (haftungsbeschränkt)
		///</summary>
		public const short UnternehmergesellschaftHaftungsbeschraenkt = 46;
	
		///<summary>
		///Verein
		///</summary>
		public const short Verein = 15;
	
		///<summary>
		///Limited
		///</summary>
		public const short Limited = 24;
    }
}
