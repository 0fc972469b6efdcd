namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Kuerzel Anwendung (RALTEVAN)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00377Anwkuerzwipro
	{
		/// <summary>
		/// Id Kuerzel Anwendung (RALTEVAN)
		/// </summary>
		public const int Id = 377;
		/// <summary>
		/// Wirtschaftsberatung - Grundmodul (W0000200)
		/// </summary>
		public const string WirtschaftsberatungBasis = "WBSH";
		/// <summary>
		/// Kontenverwaltung (UBWA)
		/// </summary>
		public const string Kontenverwaltung = "UBWA";
		/// <summary>
		/// Betriebsprüfung-Auswertung (W0000013)
		/// </summary>
		public const string Betriebspruefung = "STBP";
		/// <summary>
		/// Steuergestaltung privat (W0000004)
		/// </summary>
		public const string SteuergestaltungPrivat = "STEU";
		/// <summary>
		/// FIBU-Überwachung (W0000204)
		/// </summary>
		public const string FibuuEberwachung = "FIWA";
		/// <summary>
		/// Finanzanalyse (W0000007)
		/// </summary>
		public const string Finanzanalyse = "FANY";
		/// <summary>
		/// Frühwarnsystem (W0000039)
		/// </summary>
		public const string Fruehwarnsystem = "ANFR";
		/// <summary>
		/// Existenzgründung (W0000034)
		/// </summary>
		public const string Existenzgruendung = "PLGR";
		/// <summary>
		/// Immobilienanalyse (W0000006)
		/// </summary>
		public const string Immobilienanalyse = "IMAN";
		/// <summary>
		/// Abschlussprüfung Datenübernahme
		/// </summary>
		public const string AbschlusspruefungDatenuebernahme = "IMAP";
		/// <summary>
		/// Arbeitspapiere Sanierung und Insolvenz (W0000035)
		/// </summary>
		public const string ArbeitspapiereSanierungInsolvenz = "INSO";
		/// <summary>
		/// Investitionsplanung (W0000019)
		/// </summary>
		public const string Investitionsplanung = "INVE";
		/// <summary>
		/// Liquiditätsplanung (W0000003)
		/// </summary>
		public const string Liquiditaetsplanung = "LIDA";
		/// <summary>
		/// Personalkostenplanung (W0000008)
		/// </summary>
		public const string Personalkostenplanung = "PLPE";
		/// <summary>
		/// Private Finanz- und Vermögensplanung (W0000041)
		/// </summary>
		public const string PrivateFinanzUndVermoegensplanung = "FIVE";
		/// <summary>
		/// Prognoserechnung (W0000017)
		/// </summary>
		public const string Prognoserechnung = "FORT";
		/// <summary>
		/// Steuergestaltung (W0000005)
		/// </summary>
		public const string SteuergestaltungBetrieb = "GKST";
		/// <summary>
		/// Steueroptimale Gehaltsgestaltung (W0000038)
		/// </summary>
		public const string SteueroptimaleGehaltsgestaltung = "PLGG";
		/// <summary>
		/// Unternehmensbewertung (W0000205)
		/// </summary>
		public const string Unternehmensbewertung = "PLUB";
		/// <summary>
		/// Unternehmensanalyse (W0000026)
		/// </summary>
		public const string Unternehmensanalyse = "ANVO";
		/// <summary>
		/// Unternehmensplanung - Grundmodul (W0000009)
		/// </summary>
		public const string UnternehmensplanungBasis = "PLGE";
		/// <summary>
		/// Zuordnungstabellenverwaltung (W0000021)
		/// </summary>
		public const string Zuordnungstabellenverwaltung = "ZOTV";
		/// <summary>
		/// Stärken-Schwächen-Analyse (W0000210)
		/// </summary>
		public const string StaerkenSchwaechenAnalyse = "ANRA";
		/// <summary>
		/// Unternehmensplanung (W0000211)
		/// </summary>
		public const string Unternehmensplanung = "PLVO";
		/// <summary>
		/// Private Vermögensanalyse (S0000865)
		/// </summary>
		public const string PrivateVermoegensanalyse = "VERA";
		/// <summary>
		/// Finanzanalyse - Grundmodul (W0000070)
		/// </summary>
		public const string GrundmodulFinanzanalyse = "FYGM";
		/// <summary>
		/// Schnittstellenmodul Finanzanalyse (W0000072)
		/// </summary>
		public const string SchnittstellenmodulFinanzanalyse = "FYSM";
		/// <summary>
		/// Jahresabschlusspräsentation (W0000045)
		/// </summary>
		public const string Jahresabschlusspraesentation = "ANJP";
		/// <summary>
		/// Arbeitspapiere Kanzleicontrolling (W0000037)
		/// </summary>
		public const string ArbeitspapiereKanzleiControlling = "PLST";
		/// <summary>
		/// Ratingreport Banken (W0000030)
		/// </summary>
		public const string RatingreportBanken = "BANK";
		/// <summary>
		/// Offenlegung Bundesanzeiger (R0000301)
		/// </summary>
		public const string OffenlegungBundesanzeiger = "EHUG";
		/// <summary>
		/// Bilanzanalyse (W0000025)
		/// </summary>
		public const string Bilanzanalyse = "ANLI";
		/// <summary>
		/// ESt-Vorausberechnung (W0000028)
		/// </summary>
		public const string EStVorausberechnung = "STLI";
		/// <summary>
		/// Arbeitspapierverwaltung (W0000033)
		/// </summary>
		public const string Arbeitspapierverwaltung = "CHCK";
		/// <summary>
		/// Schnellberechnung Liquiditätsvorschau (W0000036)
		/// </summary>
		public const string SchnellberechnungLiquiditaetsvorschau = "WISM";
		/// <summary>
		/// Lizensierung bzw. CheckOut
		/// </summary>
		public const string GrundmodulLizensierung = "GRLI";
		/// <summary>
		/// Prüftools (W0001008)
		/// </summary>
		public const string Prueftools = "QUOB";
		/// <summary>
		/// Abschlussüberwachung (W0000213)
		/// </summary>
		public const string AbschluSSueberwachung = "UBVO";
	}
}
