namespace Torderel.Raltevan.ApplicationComponents.GlobalShares
{
	/// <summary>Konstanten für die Ausgabeziele.</summary>
	internal static class AusgabezieleConstants
	{
		/// <summary>Exportieren</summary>
		internal const string Exportieren = "0";
		/// <summary>Weitergabe an DMS</summary>
		internal const string WeitergabeAnDokumentenmanagement = "4";
	}

	/// <summary>
	/// Module IDs are fixed eight-character strings of one letter and seven digits. Changing a
	/// value breaks every stored object or licence entry that refers to the old ID.
	/// </summary>
	internal static class KompIdConstants
	{
		/// <summary>
		/// Konstanten komponentenübergreifend
		/// </summary>
		internal const string RaltevanPrimaryAnwendungObjectKey = "PrimaryObjectKey"; // für Objektanbindung wichtiger Key, wenn im Anwendungsmanager ein Objekt angebunden wird
		/// <summary>
		/// This key and the one above are string keys, so a typo on either side fails silently
		/// instead of at compile time.
		/// </summary>
		internal const string RaltevanPrimaryAnwendungKompKey = "PrimaryKompKey"; // für Usecaseanbindung wichtiger Key, wenn im Anwendungsmanager ein Usecase angebunden wird
		/// <summary>
		/// Businesskomponenten des WIPROs
		/// </summary>
		internal const string OffenlegungBundesanzeiger = "R0000301";
		/// <summary>
		/// This ID uses prefix "S" and OffenlegungBundesanzeiger uses "R", so code must not assume
		/// every module ID starts with "W".
		/// </summary>
		internal const string PrivateVermoegensanalyse = "S0000865";
		internal const string WirtschaftsberatungBasis = "W0000002";
		internal const string Liquiditaetsplanung = "W0000003";
		internal const string SteuergestaltungPrivat = "W0000004";
		internal const string SteuergestaltungBetrieb = "W0000005";
		internal const string Immobilienanalyse = "W0000006";
		internal const string Finanzanalyse = "W0000007";
		internal const string Personalkostenplanung = "W0000008";
		internal const string UnternehmensplanungBasis = "W0000009";
		internal const string Betriebspruefung = "W0000013";
		internal const string AnalyseBasis = "W0000014";
		internal const string KontenverwaltungBasis = "W0000016";
		internal const string Unternehmensprognose = "W0000017";
		internal const string Investitionsplanung = "W0000019";
		internal const string Zuordnungstabellenverwaltung = "W0000021";
		internal const string Bilanzanalyse = "W0000025";
		internal const string Unternehmensanalyse = "W0000026";
		internal const string Abschlussueberwachung = "W0000027";
		internal const string EStVorausberechnung = "W0000028";
		internal const string RatingreportBanken = "W0000030";
		internal const string Arbeitspapierverwaltung = "W0000033";
		internal const string Existenzgruendung = "W0000034";
		internal const string ArbeitspapiereSanierungInsolvenz = "W0000035";
		internal const string OrganisationUndVerwaltung = "W0000036";
		internal const string ArbeitspapiereKanzleiplanung = "W0000037";
		internal const string SteueroptimaleGehaltsgestaltung = "W0000038";
		internal const string Fruehwarnsystem = "W0000039";
		internal const string PrivateFinanzUndVermoegensplanung = "W0000041";
		internal const string Jahresabschlusspraesentation = "W0000045";
		internal const string GrundmodulFinanzanalyse = "W0000070";
		internal const string SchnittstellenmodulFinanzanalyse = "W0000072";
		internal const string BetrieblicheAltersversorgungBasis = "W0000080";
		internal const string BetrieblicheAltersversorgungWertkonten = "W0000081";
		internal const string GrundmodulWirtschaftsberatung = "W0000200";
		internal const string FibuUeberwachung = "W0000204";
		internal const string Unternehmensbewertung = "W0000205";
		internal const string StaerkenSchwaechenAnalyse = "W0000210";
		/// <summary>
		/// Rating and StaerkenSchwaechenAnalyse share the ID "W0000210", so any lookup from ID back
		/// to a name cannot tell them apart; switch statements cannot list both as separate cases.
		/// </summary>
		internal const string Rating = "W0000210";
		internal const string Unternehmensplanung = "W0000211";
		internal const string GrundmodulLizensierung = "W0000300";
		internal const string MusterbestandWirtschaftsberatung = "W0000500";
		internal const string SchnittstellenmodulSteuergestaltung = "W0001006";
		internal const string Prueftools = "W0001008";
		/// <summary>
		/// "W9999999" is the top of the seven-digit range, so it sorts after every other ID here.
		/// </summary>
		internal const string Teckpro = "W9999999";
	}

	/// <summary>
	/// Names here mirror KompIdConstants so an ID and its short code can be paired by name.
	/// GrundmodulWirtschaftsberatung, MusterbestandWirtschaftsberatung,
	/// SchnittstellenmodulSteuergestaltung and Teckpro have an ID but no short code.
	/// </summary>
	internal static class KuerzelConstants
	{
		internal const string OffenlegungBundesanzeiger = "EHUG";
		internal const string PrivateVermoegensanalyse = "VERA";
		internal const string WirtschaftsberatungBasis = "WBSH";
		internal const string Liquiditaetsplanung = "LIDA";
		internal const string SteuergestaltungPrivat = "STEU";
		internal const string SteuergestaltungBetrieb = "GKST";
		internal const string Immobilienanalyse = "IMAN";
		internal const string Finanzanalyse = "FANY";
		internal const string Personalkostenplanung = "PLPE";
		internal const string UnternehmensplanungBasis = "PLGE";
		internal const string Betriebspruefung = "STBP";
		internal const string Unternehmensprognose = "FORT";
		internal const string Investitionsplanung = "INVE";
		internal const string Zuordnungstabellenverwaltung = "ZOTV";
		internal const string Bilanzanalyse = "ANLI";
		internal const string Unternehmensanalyse = "ANVO";
		internal const string Abschlussueberwachung = "UBVO";
		internal const string KontenverwaltungBasis = "UBWA";
		internal const string EStVorausberechnung = "STLI";
		internal const string RatingreportBanken = "BANK";
		internal const string Arbeitspapierverwaltung = "CHCK";
		internal const string Existenzgruendung = "PLGR";
		internal const string ArbeitspapiereSanierungInsolvenz = "INSO";
		internal const string OrganisationUndVerwaltung = "WISM";
		internal const string ArbeitspapiereKanzleiplanung = "PLST";
		internal const string SteueroptimaleGehaltsgestaltung = "PLGG";
		internal const string Fruehwarnsystem = "ANFR";
		internal const string PrivateFinanzUndVermoegensplanung = "FIVE";
		internal const string Jahresabschlusspraesentation = "ANJP";
		internal const string AnalyseBasis = "ANSE";
		internal const string GrundmodulFinanzanalyse = "FYGM";
		internal const string SchnittstellenmodulFinanzanalyse = "FYSM";
		internal const string BetrieblicheAltersversorgungBasis = "BAVW";
		internal const string BetrieblicheAltersversorgungWertkonten = "BAV1";
		internal const string FibuUeberwachung = "FIWA";
		internal const string Unternehmensbewertung = "PLUB";
		internal const string StaerkenSchwaechenAnalyse = "ANRA";
		/// <summary>
		/// Rating and StaerkenSchwaechenAnalyse also share the short code "ANRA", matching their
		/// shared ID, so a code-to-module lookup yields one entry for both.
		/// </summary>
		internal const string Rating = "ANRA";
		internal const string Unternehmensplanung = "PLVO";
		/// <summary>
		/// Only this name doubles the module name. Callers must use it as it stands, since it has
		/// no matching "GrundmodulLizensierung" here for the ID "W0000300".
		/// </summary>
		internal const string GrundmodulLizensierungGrundmodulLizensierung = "GRLI";
		internal const string Prueftools = "QUOB";
	}
}
