namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Unternehmensform (WBROZ)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00380Untforwbdeut
	{
		/// <summary>
		/// Id Unternehmensform (WBROZ)
		/// </summary>
		public const int Id = 380;
		/// <summary>
		/// Einzelkaufmann
		/// </summary>
		public const string Einzelkaufmann = "S00001";
		/// <summary>
		/// Freier Beruf
		/// </summary>
		public const string FreierBeruf = "S00002";
		/// <summary>
		/// Land- und forstwirtschaftliches Einzelunternehmen
		/// </summary>
		public const string LandUndForstwirtschaftlichesEinzelunternehmen = "S00003";
		/// <summary>
		/// Offene Handelsgesellschaft
		/// </summary>
		public const string OffeneHandelsgesellschaft = "S00004";
		/// <summary>
		/// Kommanditgesellschaft
		/// </summary>
		public const string Kommanditgesellschaft = "S00005";
		/// <summary>
		/// Gesellschaft des bürgerlichen Rechts
		/// </summary>
		public const string GesellschaftDesBuergerlichenRechts = "S00006";
		/// <summary>
		/// GmbH und Co. KG
		/// </summary>
		public const string GmbHundCoKG = "S00007";
		/// <summary>
		/// Sonstige Personengesellschaft
		/// </summary>
		public const string SonstigePersonengesellschaft = "S00008";
		/// <summary>
		/// Gesellschaft mit beschränkter Haftung
		/// </summary>
		public const string GesellschaftMitBeschraenkterHaftung = "S00009";
		/// <summary>
		/// Aktiengesellschaft
		/// </summary>
		public const string Aktiengesellschaft = "S00010";
		/// <summary>
		/// Kommanditgesellschaft auf Aktien
		/// </summary>
		public const string KommanditgesellschaftAufAktien = "S00011";
		/// <summary>
		/// Eingetragene Genossenschaft
		/// </summary>
		public const string EingetrageneGenossenschaft = "S00012";
		/// <summary>
		/// Bergrechtliche Gewerkschaft
		/// </summary>
		public const string BergrechtlicheGewerkschaft = "S00013";
		/// <summary>
		/// Sonstige Unternehmensform
		/// </summary>
		public const string Sonstige = "S00014";
		/// <summary>
		/// Eingetragener Verein
		/// </summary>
		public const string EingetragenerVerein = "S00015";
		/// <summary>
		/// Stiftung privaten Rechts
		/// </summary>
		public const string StiftungDesPrivatrechts = "S00016";
		/// <summary>
		/// Kleingewerbe
		/// </summary>
		public const string Kleingewerbe = "S00017";
		/// <summary>
		/// Partnerschaftsgesellschaft
		/// </summary>
		public const string Partnerschaftsgesellschaft = "S00018";
		/// <summary>
		/// Aktiengesellschaft und Co. KG
		/// </summary>
		public const string AktiengesellschaftUndCoKG = "S00019";
		/// <summary>
		/// Komplementär-GmbH
		/// </summary>
		public const string KomplementaerGmbH = "S00020";
		/// <summary>
		/// Europäische Aktiengesellschaft mit Vorstand/Aufsichtsrat
		/// </summary>
		public const string EuropaeischeAktiengesellschaftMitVorstandAufsichtsrat = "S00021";
		/// <summary>
		/// Körperschaft öffentlichen Rechts
		/// </summary>
		public const string KoerperschaftDesOeffentlichenRechts = "S00022";
		/// <summary>
		/// Sonstige juristische Person privaten Rechts
		/// </summary>
		public const string SonstigeJuristischePersonDesPrivatenRechts = "S00023";
		/// <summary>
		/// Limited
		/// </summary>
		public const string Limited = "S00024";
		/// <summary>
		/// Gemeinschaft
		/// </summary>
		public const string Gemeinschaft = "S00025";
		/// <summary>
		/// Erbengemeinschaft
		/// </summary>
		public const string Erbengemeinschaft = "S00026";
		/// <summary>
		/// Sonstige (und Co. KG)
		/// </summary>
		public const string SonstigeUndCoKG = "S00027";
		/// <summary>
		/// Sonstige (und Co. oHG)
		/// </summary>
		public const string SonstigeUndCoOhg = "S00028";
		/// <summary>
		/// nicht eingetragenen Verein
		/// </summary>
		public const string NichtEingetragenerVerein = "S00029";
		/// <summary>
		/// sonstige Kapitalgesellschaft
		/// </summary>
		public const string SonstigeKapitalgesellschaft = "S00030";
		/// <summary>
		/// Anstalt des öffenttlichen Rechts
		/// </summary>
		public const string AnstaltDesOeffentlichenRechts = "S00031";
		/// <summary>
		/// europäische Aktiengesellschaft mit Verwaltungsrat
		/// </summary>
		public const string EuropaeischeAktiengesellschaftMitVerwaltungsrat = "S00032";
		/// <summary>
		/// europäische Genossenschaft mit Verwaltungsrat
		/// </summary>
		public const string EuropaeischeGenossenschaftMitVerwaltungsrat = "S00033";
		/// <summary>
		/// europäische Genossenschaft mit Vorstand/Aufsichtsrat
		/// </summary>
		public const string EuropaeischeGenossenschaftMitVorstandAufsichtsrat = "S00034";
		/// <summary>
		/// europäische wirtschaftliche Interessenvereinigung
		/// </summary>
		public const string EuropaeischeWirtschaftlicheInteressenvereinigung = "S00035";
		/// <summary>
		/// Gewerkschaft
		/// </summary>
		public const string Gewerkschaft = "S00036";
		/// <summary>
		/// Limited und Co. KG
		/// </summary>
		public const string LimitedUndCoKG = "S00037";
		/// <summary>
		/// oHG und Co. KG
		/// </summary>
		public const string OhgundCoKG = "S00038";
		/// <summary>
		/// politische Partei
		/// </summary>
		public const string PolitischePartei = "S00039";
		/// <summary>
		/// Reederei
		/// </summary>
		public const string Reederei = "S00040";
		/// <summary>
		/// seerechtliche Gesellschaft
		/// </summary>
		public const string SeerechtlicheGesellschaft = "S00041";
		/// <summary>
		/// Stiftung des öffentlichen Rechts
		/// </summary>
		public const string StiftungDesOeffentlichenRechts = "S00042";
		/// <summary>
		/// Verband
		/// </summary>
		public const string Verband = "S00043";
		/// <summary>
		/// Versicherungsverein auf Gegenseitigkeit
		/// </summary>
		public const string VersicherungsvereinAufGegenseitigkeit = "S00044";
		/// <summary>
		/// Wohnungseigentümergemeinschaft
		/// </summary>
		public const string Wohnungseigentuemergemeinschaft = "S00045";
		/// <summary>
		/// Unternehmergesellschaft (Haftungsbeschränkt)
		/// </summary>
		public const string UnternehmergesellschaftHaftungsbeschraenkt = "S00046";
		/// <summary>
		/// Limited Partnership
		/// </summary>
		public const string LimitedPartnership = "S00802";
		/// <summary>
		/// Public Company Limited by Shares
		/// </summary>
		public const string PublicCompanyLimitedByShares = "S00803";
		/// <summary>
		/// Private Company Limited by Shares
		/// </summary>
		public const string PrivateCompanyLimitedByShares = "S00804";
		/// <summary>
		/// Sonstiges Einzelunternehmen
		/// </summary>
		public const string SonstigesEinzelunternehmen = "S00047";
		/// <summary>
		/// GmbH und Co. oHG
		/// </summary>
		public const string GmbHundCoOhg = "S00048";
		/// <summary>
		/// Aktiengesellschaft und Co. oHG
		/// </summary>
		public const string AktiengesellschaftUndCoOhg = "S00049";
		/// <summary>
		/// Grundstücksgemeinschaft (Bauherrengemeinschaft)
		/// </summary>
		public const string Grundstuecksgemeinschaft = "S00050";
		/// <summary>
		/// Bruchteilsgemeinschaft
		/// </summary>
		public const string Bruchteilsgemeinschaft = "S00051";
		/// <summary>
		/// GmbH und Co. KGaa
		/// </summary>
		public const string GmbHundCoKGaA = "S00052";
		/// <summary>
		/// GmbH im Insolvenzverfahren
		/// </summary>
		public const string GmbHig = "S00053";
		/// <summary>
		/// gemeinnützige GmbH
		/// </summary>
		public const string GemeinnuetzigeGmbH = "S00054";
		/// <summary>
		/// GmbH in Liquidation
		/// </summary>
		public const string GmbHil = "S00057";
		/// <summary>
		/// UG (Haftungsbeschränkt) und Co. KG
		/// </summary>
		public const string UnternehmergesHaftungsbeschr = "S00055";
		/// <summary>
		/// sonstige Juristische Person des kirchlichen Rechts
		/// </summary>
		public const string JurPersonKirchlRechts = "S00056";
		/// <summary>
		/// Versicherungsverein auf Aktien
		/// </summary>
		public const string VersicherungsvereinAufAktien = "S00058";
		/// <summary>
		/// Behörde/Amt
		/// </summary>
		public const string BehoerdeAmt = "S00059";
		/// <summary>
		/// Partnerschaftsgesellschaft mit beschränkter Berufshaftung
		/// </summary>
		public const string PartnerschaftsgesellschaftMbB = "S00060";
	}
}
