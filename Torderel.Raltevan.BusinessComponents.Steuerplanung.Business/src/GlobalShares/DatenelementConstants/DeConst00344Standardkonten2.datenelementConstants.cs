#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 344 Standardkonten2
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00344Standardkonten2
	{
		public const int Id = 344;
		/// <summary>
		/// Codes are two-character strings with leading zeros, for example "01" and "07".
		/// Converting them to integers would lose the leading zero and the match with stored
		/// values.
		/// </summary>
		public const string Datevskr01Bis2011 = "01";
		public const string Datevskr02Bis2005 = "02";
		public const string Datevskr03Prozessgliederung = "03";
		public const string Datevskr04Abschlussgliederung = "04";
		public const string Datevskr07 = "07";
		public const string HandwerkskontenrahmenBis2002 = "20";
		public const string EinzelhandelskontenrahmenBis2007 = "30";
		public const string SozialeEinrichtungenNachPbv = "45";
		public const string IndustriekontenrahmenBis1999 = "50";
		public const string GeneralMotors = "53";
		public const string Bmw = "54";
		public const string Fiat = "55";
		public const string Peugeot = "57";
		public const string RenaultBis2006 = "58";
		public const string BoschBis1989 = "59";
		public const string DaimlerBenzBis1989 = "60";
		public const string Vag = "61";
		public const string VolkswagenKonzernBis2005 = "62";
		public const string BaugewerbeBis1989 = "65";
		public const string HotelGaststaetten = "70";
		public const string Zahnaerzte = "80";
		public const string Arztpraxen = "81";
		public const string GartenbauBis1989 = "90";
		public const string SkrNurMitSammelfunktionenSKR99 = "99";
		/// <summary>
		/// "00" is declared last but sorts first as a string. Sort on the value, not on declaration
		/// order, wherever that matters.
		/// </summary>
		public const string SKR01OhneKontenbeschriftungSKR00 = "00";
	}
}
#pragma warning restore
