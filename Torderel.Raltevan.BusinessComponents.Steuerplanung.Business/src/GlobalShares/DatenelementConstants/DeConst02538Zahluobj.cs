namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02538Zahluobj
	{
		public const int Id = 2538;
	
		/// <summary>
		/// Abfindung
		/// </summary>
		public const string Abfindung = "ABFIND";
	
		/// <summary>
		/// andere Zulage
		/// </summary>
		public const string AndereZulage = "ANDZULAG";
	
		/// <summary>
		/// Betriebskosten
		/// </summary>
		public const string Betriebskosten = "BETRKOST";
	
		/// <summary>
		/// Depot/Einlage
		/// </summary>
		public const string Depoteinlage = "DEPOTEIN";
	
		/// <summary>
		/// Eigenheimzulage
		/// </summary>
		public const string Eigenheimzulage = "EIGZULAG";
	
		/// <summary>
		/// Erhaltungsaufwand
		/// </summary>
		public const string Erhaltungsaufwand = "ERHAUFW";
	
		/// <summary>
		/// erstattete Umsatzsteuer
		/// </summary>
		public const string ErstatteteUmsatzsteuer = "ERSTUST";
	
		/// <summary>
		/// Gebäude
		/// </summary>
		public const string Gebaeude = "GEBAEUDE";
	
		/// <summary>
		/// Geldeinlage
		/// </summary>
		public const string Geldeinlage = "GELDEINL";
	
		/// <summary>
		/// gezahlte Umsatzsteuer
		/// </summary>
		public const string GezahlteUmsatzsteuer = "GEZUST";
	
		/// <summary>
		/// Grund und Boden
		/// </summary>
		public const string GrundUndBoden = "BODEN";
	
		/// <summary>
		/// Kalt
		/// </summary>
		public const string Kalt = "MIETE";
	
		/// <summary>
		/// Krankengeld
		/// </summary>
		public const string Krankengeld = "KRANKGEL";
	
		/// <summary>
		/// Krankenhaustagegeld
		/// </summary>
		public const string Krankenhaustagegeld = "KRANHAUS";
	
		/// <summary>
		/// Krankentagegeld
		/// </summary>
		public const string Krankentagegeld = "KRANKTAG";
	
		/// <summary>
		/// laufender Lohn
		/// </summary>
		public const string LaufenderLohn = "LAUFLOHN";
	
		/// <summary>
		/// Pacht
		/// </summary>
		public const string Pacht = "PACHT";
	
		/// <summary>
		/// periodische Tilgung
		/// </summary>
		public const string PeriodischeTilgung = "PERTILG";
	
		/// <summary>
		/// periodischer Sparbetrag
		/// </summary>
		public const string PeriodischerSparbetrag = "PERSPAR";
	
		/// <summary>
		/// Pflegegeld
		/// </summary>
		public const string Pflegegeld = "PFLEGGEL";
	
		/// <summary>
		/// Sacheinlage
		/// </summary>
		public const string Sacheinlage = "SACHEINL";
	
		/// <summary>
		/// selbständiges Wirtschaftsgut
		/// </summary>
		public const string SelbstaendigesWirtschaftsgut = "SELBSTWG";
	
		/// <summary>
		/// Sondertilgung
		/// </summary>
		public const string Sondertilgung = "SONDTILG";
	
		/// <summary>
		/// Sonderzahlung
		/// </summary>
		public const string Sonderzahlung = "SONDSPAR";
	
		/// <summary>
		/// sonstige Kosten
		/// </summary>
		public const string SonstigeKosten = "SOKOST";
	
		/// <summary>
		/// Umlagen
		/// </summary>
		public const string Umlagen = "UMLAGEN";
	
		/// <summary>
		/// Versicherungsbeitrag
		/// </summary>
		public const string Versicherungsbeitrag = "VERSBEIT";
	
		/// <summary>
		/// Zuführung Instandhaltungsrücklage
		/// </summary>
		public const string ZufuehrungInstandhaltungsruecklage = "ZURUECKL";
	
		/// <summary>
		/// Zuschuss
		/// </summary>
		public const string Zuschuss = "ZUSCHUSS";
	
		/// <summary>
		/// Eigenbeitrag
		/// </summary>
		public const string Eigenbeitrag = "EIGBEIT";
	
		/// <summary>
		/// erhaltene Zulage
		/// </summary>
		public const string ErhalteneZulage = "ERHZULAG";
	
		/// <summary>
		/// zurückgezahlte Zulage
		/// </summary>
		public const string ZurueckgezahlteZulage = "GEZZULAG";
	}
}
