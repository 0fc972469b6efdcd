namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02490Topdown3
	{
		public const int Id = 2490;
	
		/// <summary>
		/// selbstgenutzte Immobilien
		/// </summary>
		public const string SelbstgenutzteImmobilien = "IMMOSELBS";
	
		/// <summary>
		/// selbstgenutzte/vermietete Immobilien
		/// </summary>
		public const string SelbstgenutzteVermieteteImmobilien = "IMMOMISCH";
	
		/// <summary>
		/// vermietete Immobilien
		/// </summary>
		public const string VermieteteImmobilien = "IMMOMIET";
	
		/// <summary>
		/// unternehmerische Beteiligungen
		/// </summary>
		public const string UnternehmerischeBeteiligungen = "BETAKTIV";
	
		/// <summary>
		/// passive Beteiligungen
		/// </summary>
		public const string PassiveBeteiligungen = "BETPASSIV";
	
		/// <summary>
		/// Renten-/Pensionsansprüche
		/// </summary>
		public const string RentenPensionsansprueche = "RENTEN";
	
		/// <summary>
		/// Lebensversicherungen
		/// </summary>
		public const string Lebensversicherungen = "KAPVERS";
	
		/// <summary>
		/// Kapitalforderungen
		/// </summary>
		public const string Kapitalforderungen = "FORDERUNG";
	
		/// <summary>
		/// wiederkehrende Ansprüche
		/// </summary>
		public const string WiederkehrendeAnsprueche = "WIEDANSPR";
	
		/// <summary>
		/// sonstiges Sachvermögen
		/// </summary>
		public const string SonstigesSachvermoegen = "SOSACHVER";
	
		/// <summary>
		/// Schutzrechte
		/// </summary>
		public const string Schutzrechte = "SCHUTZR";
	
		/// <summary>
		/// ESt/SolZ/KiSt-Erstattung/-Nachzahlung/-Vorauszahlung Lt. Bescheid (ID)
		/// </summary>
		public const string EStSolZKiStErstattungNachzahlungVorauszahlungLtBescheId = "EKISTSOLZ";
	
		/// <summary>
		/// Guthaben
		/// </summary>
		public const string Guthaben = "GUTHABEN";
	
		/// <summary>
		/// festverzinsliche Wertpapiere
		/// </summary>
		public const string FestverzinslicheWertpapiere = "FESTWERTP";
	
		/// <summary>
		/// Investmentanteile
		/// </summary>
		public const string Investmentanteile = "INVESTANT";
	
		/// <summary>
		/// weitere Wertpapiere/Geld
		/// </summary>
		public const string WeitereWertpapiereGeld = "WEITWERTP";
	
		/// <summary>
		/// übrige Verbindlichkeiten
		/// </summary>
		public const string UEbrigeVerbindlichkeiten = "UEBVERB";
	
		/// <summary>
		/// Einkommensersatzleistungen
		/// </summary>
		public const string Einkommensersatzleistungen = "EINERSATZ";
	
		/// <summary>
		/// Risikoversicherungsleistungen/-beiträge
		/// </summary>
		public const string RisikoversicherungsleistungenBeitraege = "VERSLEIS";
	
		/// <summary>
		/// übrige Ein-/Auszahlungen
		/// </summary>
		public const string UEbrigeEinAuszahlungen = "SOEINAUS";
	
		/// <summary>
		/// Lebenshaltung
		/// </summary>
		public const string Lebenshaltung = "LEBENFUER";
	}
}
