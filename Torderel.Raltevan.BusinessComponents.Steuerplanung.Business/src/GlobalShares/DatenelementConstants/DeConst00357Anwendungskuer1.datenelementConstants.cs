#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 357 Anwendungskuerzel1
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00357Anwendungskuer1
	{
		public const int Id = 357;
		/// <summary>
		/// Two-letter uppercase application codes, compared as exact strings. No two members share
		/// a value.
		/// </summary>
		public const string Anlagenbuchfuehrung = "AN";
		public const string AdressenUndStatistiken = "BS";
		public const string Bilanzbericht = "BI";
		public const string BetriebswirtFuehrungsUndInfoSystem = "BB";
		public const string Finanzbuchhaltung = "FB";
		public const string Jahresabschluss = "JA";
		public const string KostenUndErgebnisrechnung = "KO";
		public const string RechnungswesenFuerLandUForstwirts = "LW";
		public const string LeistungsanalyseAuftragsbHonorarber = "LH";
		public const string LohnUndGehaltsabrechnung = "LO";
		public const string Mandantenadressdaten = "AW";
		public const string OffenePostenBuchfuehrung = "OP";
		public const string PcreweGrunddatenhaltung = "PR";
		public const string SystemZBestandsfuehrungInventurkontr = "SB";
		public const string Betriebsvergleich = "VG";
		public const string Einkommensteuer = "EL";
		public const string Gewerbesteuererklaerung = "GW";
		/// <summary>
		/// "KS" and "KN" are two separate codes. Treat both as corporate tax wherever the
		/// distinction does not matter.
		/// </summary>
		public const string KoerperschaftsteuerAlt = "KS";
		public const string KoerperschaftsteuerNeu = "KN";
		public const string Umsatzsteuererklaerung = "US";
		public const string Vermoegensteuererklaerung = "VM";
		public const string KommunaleAbgaben = "AK";
	}
}
#pragma warning restore
