namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Kennung Anwendung (RALTEVAN)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00378KompIdRaltevan
	{
		/// <summary>
		/// Id Kennung Anwendung (RALTEVAN)
		/// </summary>
		public const int Id = 378;
		/// <summary>
		/// Abschlussüberwachung
		/// </summary>
		public const string Abschlussueberwachung = "W0000027";
		/// <summary>
		/// Analyse - Grundmodul
		/// </summary>
		public const string AnalyseBasis = "W0000014";
		/// <summary>
		/// Arbeitspapiere Kanzleiplanung
		/// </summary>
		public const string ArbeitspapiereKanzleiplanung = "W0000037";
		/// <summary>
		/// Arbeitspapiere Sanierung und Insolvenz
		/// </summary>
		public const string ArbeitspapiereSanierungInsolvenz = "W0000035";
		/// <summary>
		/// Arbeitspapierverwaltung
		/// </summary>
		public const string Arbeitspapierverwaltung = "W0000033";
		/// <summary>
		/// Betriebliche Altersversorgung - Wertkonten
		/// </summary>
		public const string BetrieblicheAltersversorgungWertkonten = "W0000081";
		/// <summary>
		/// Betriebliche Altersversorgung - Grundmodul
		/// </summary>
		public const string BetrieblicheAltersversorgungBasis = "W0000080";
		/// <summary>
		/// Betriebsprüfung-Auswertung
		/// </summary>
		public const string Betriebspruefung = "W0000013";
		/// <summary>
		/// Bilanzanalyse
		/// </summary>
		public const string Bilanzanalyse = "W0000025";
		/// <summary>
		/// Risikomanagement Tools
		/// </summary>
		public const string TorderelRisikomanagement = "W0001001";
		/// <summary>
		/// Risikomanagement Tools - Grundmodul
		/// </summary>
		public const string TorderelRisikomanagementBasis = "W0001000";
		/// <summary>
		/// Risikomanagement Tools - Kanzlei
		/// </summary>
		public const string TorderelRisikomanagementKanzlei = "W0001003";
		/// <summary>
		/// Risikomanagement Tools - Vorlagen
		/// </summary>
		public const string TorderelRisikomanagementVorlagen = "W0001002";
		/// <summary>
		/// ESt-Vorausberechnung
		/// </summary>
		public const string EStVorausberechnung = "W0000028";
		/// <summary>
		/// Existenzgründung
		/// </summary>
		public const string Existenzgruendung = "W0000034";
		/// <summary>
		/// FIBU-Überwachung
		/// </summary>
		public const string FibuuEberwachung = "W0000204";
		/// <summary>
		/// Finanzanalyse
		/// </summary>
		public const string Finanzanalyse = "W0000007";
		/// <summary>
		/// Frühwarnsystem
		/// </summary>
		public const string Fruehwarnsystem = "W0000039";
		/// <summary>
		/// Finanzanalyse - Grundmodul
		/// </summary>
		public const string GrundmodulFinanzanalyse = "W0000070";
		/// <summary>
		/// Lizensierung bzw. CheckOut
		/// </summary>
		public const string GrundmodulLizensierung = "W0000300";
		/// <summary>
		/// Wirtschaftsberatung - Grundmodul
		/// </summary>
		public const string GrundmodulWirtschaftsberatung = "W0000200";
		/// <summary>
		/// Immobilienanalyse
		/// </summary>
		public const string Immobilienanalyse = "W0000006";
		/// <summary>
		/// Investitionsplanung
		/// </summary>
		public const string Investitionsplanung = "W0000019";
		/// <summary>
		/// Jahresabschlusspräsentation, Rating- und Rankingreport
		/// </summary>
		public const string Jahresabschlusspraesentation = "W0000045";
		/// <summary>
		/// Kontenverwaltung
		/// </summary>
		public const string Kontenverwaltung = "W0000016";
		/// <summary>
		/// Liquiditätsplanung
		/// </summary>
		public const string Liquiditaetsplanung = "W0000003";
		/// <summary>
		/// Musterbestand Wirtschaftsberatung
		/// </summary>
		public const string MusterbestandWirtschaftsberatung = "W0000500";
		/// <summary>
		/// Offenlegung Bundesanzeiger
		/// </summary>
		public const string OffenlegungBundesanzeiger = "R0000301";
		/// <summary>
		/// Personalkostenplanung
		/// </summary>
		public const string Personalkostenplanung = "W0000008";
		/// <summary>
		/// Private  Finanz- und Vermögensplanung
		/// </summary>
		public const string PrivateFinanzUndVermoegensplanung = "W0000041";
		/// <summary>
		/// Private  Vermögensanalyse
		/// </summary>
		public const string PrivateVermoegensanalyse = "S0000865";
		/// <summary>
		/// Prüftools
		/// </summary>
		public const string Prueftools = "W0001008";
		/// <summary>
		/// Ratingreport / Banken
		/// </summary>
		public const string RatingreportBanken = "W0000030";
		/// <summary>
		/// Schnellberechnung Liquiditätsvorschau
		/// </summary>
		public const string SchnellberechnungLiquiditaetsvorschau = "W0000036";
		/// <summary>
		/// Schnittstellenmodul - Finanzanalyse
		/// </summary>
		public const string SchnittstellenmodulFinanzanalyse = "W0000072";
		/// <summary>
		/// Schnittstellenmodul - Steuergestaltung
		/// </summary>
		public const string SchnittstellenmodulSteuergestaltung = "W0001006";
		/// <summary>
		/// Stärken-Schwächen-Analyse
		/// </summary>
		public const string StaerkenSchwaechenAnalyse = "W0000210";
		/// <summary>
		/// Steuergestaltung - Betrieb
		/// </summary>
		public const string SteuergestaltungBetrieb = "W0000005";
		/// <summary>
		/// Steuergestaltung - Privat
		/// </summary>
		public const string SteuergestaltungPrivat = "W0000004";
		/// <summary>
		/// Steueroptimale Gehaltsgestaltung
		/// </summary>
		public const string SteueroptimaleGehaltsgestaltung = "W0000038";
		/// <summary>
		/// Unternehmensanalyse
		/// </summary>
		public const string Unternehmensanalyse = "W0000026";
		/// <summary>
		/// Unternehmensbewertung
		/// </summary>
		public const string Unternehmensbewertung = "W0000205";
		/// <summary>
		/// Unternehmensplanung
		/// </summary>
		public const string Unternehmensplanung = "W0000211";
		/// <summary>
		/// Unternehmensplanung - Grundmodul
		/// </summary>
		public const string UnternehmensplanungBasis = "W0000009";
		/// <summary>
		/// Prognoserechnung
		/// </summary>
		public const string Unternehmensprognose = "W0000017";
		/// <summary>
		/// Wirtschaftsberatung - Grundmodul
		/// </summary>
		public const string WirtschaftsberatungBasis = "W0000002";
		/// <summary>
		/// Zuordnungstabellenverwaltung
		/// </summary>
		public const string Zuordnungstabellenverwaltung = "W0000021";
	}
}
