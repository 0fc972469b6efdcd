namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02547Auszahl
	{
		public const int Id = 2547;
	
		/// <summary>
		/// Gesundheit und Körperpflege
		/// </summary>
		public const string GesundheitUndKoerperpflege = "GESUND";
	
		/// <summary>
		/// Nahrungsmittel und Kleidung
		/// </summary>
		public const string NahrungsmittelUndKleidung = "NAHRUNG";
	
		/// <summary>
		/// öffentliche Verkehrsmittel
		/// </summary>
		public const string OEffentlicheVerkehrsmittel = "VERKEHR";
	
		/// <summary>
		/// Reisen und Freizeit
		/// </summary>
		public const string ReisenUndFreizeit = "REISEN";
	
		/// <summary>
		/// Wohnen
		/// </summary>
		public const string Wohnen = "WOHNEN";
	
		/// <summary>
		/// Aus- und Weiterbildung
		/// </summary>
		public const string AusUndWeiterbildung = "BILDUNG";
	
		/// <summary>
		/// ESt/SolZ/KiSt-Vorauszahlung
		/// </summary>
		public const string EStSolZKiStVorauszahlung = "STEUERN";
	
		/// <summary>
		/// andere Steuerzahlung
		/// </summary>
		public const string AndereSteuerzahlung = "ANDST";
	
		/// <summary>
		/// Geldabfluss für Vermögenskäufe
		/// </summary>
		public const string GeldabflussFuerVermoegenskaeufe = "KAUF";
	
		/// <summary>
		/// Sonstige Auszahlung
		/// </summary>
		public const string SonstigeAuszahlung = "SONSTA";
	
		/// <summary>
		/// Korrektur wirtschaftsgutbezogener Einzahlungen
		/// </summary>
		public const string KorrekturWirtschaftsgutbezogenerEinzahlungen = "KORREIN";
	}
}
