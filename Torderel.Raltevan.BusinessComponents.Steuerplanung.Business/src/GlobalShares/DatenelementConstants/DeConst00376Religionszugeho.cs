namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Religionszugehörigkeit (Mapping)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00376Religionszugeho
	{
		/// <summary>
		/// Id Religionszugehörigkeit (Mapping)
		/// </summary>
		public const int Id = 376;
		/// <summary>
		/// altkatholisch
		/// </summary>
		public const string Altkatholisch = "AK";
		/// <summary>
		/// evangelisch
		/// </summary>
		public const string Evangelisch = "EV";
		/// <summary>
		/// freie Religionsgemeinschaft Alzey
		/// </summary>
		public const string FreieReligionsgemeinschaftAlzey = "FA";
		/// <summary>
		/// freireligiöse Gemeinde Mainz
		/// </summary>
		public const string FreireligioeseGemeindeMainz = "FM";
		/// <summary>
		/// freireligiöse Gemeinde Offenbach am Main
		/// </summary>
		public const string FreireligioeseGemeindeOffenbachM = "FS";
		/// <summary>
		/// freireligiöse Landesgemeinde Baden
		/// </summary>
		public const string FreireligioeseLandesgemeindeBaden = "FB";
		/// <summary>
		/// freireligiöse Landesgemeinde Pfalz
		/// </summary>
		public const string FreireligioeseLandesgemeindePfalz = "FG";
		/// <summary>
		/// israelitische Bekenntnissteuer Bayern
		/// </summary>
		public const string IsraelitischeBekenntnissteuerBayern = "IK";
		/// <summary>
		/// israelitische Kultussteuer Hamburg
		/// </summary>
		public const string IsraelitischeKultussteuer = "IS";
		/// <summary>
		/// israelitische Kultussteuer der kultusberechtigten Gemeinden Hessen
		/// </summary>
		public const string IsraelitischeKultussteuerDerKultusberechtigtenGemeindenHessen = "IL";
		/// <summary>
		/// israelitische Kultussteuer Frankfurt
		/// </summary>
		public const string IsraelitischeKultussteuerFrankfurt = "IF";
		/// <summary>
		/// israelitische Religionsgemeinschaft Baden
		/// </summary>
		public const string IsraelitischeReligionsgemeinschaftBaden = "IB";
		/// <summary>
		/// israelitische Religionsgemeinschaft Württemberg
		/// </summary>
		public const string IsraelitischeReligionsgemeinschaftWuerttemberg = "IW";
		/// <summary>
		/// jüdische Kultusgemeinde Bad Kreuznach
		/// </summary>
		public const string JuedischeKultusgemeindeBadKreuznach = "JB";
		/// <summary>
		/// jüdische Kultusgemeinde Koblenz
		/// </summary>
		public const string JuedischeKultusgemeindeKoblenz = "JK";
		/// <summary>
		/// jüdische Kultussteuer Hamburg
		/// </summary>
		public const string JuedischeKultussteuerHamburg = "JH";
		/// <summary>
		/// jüdische Kultussteuer Nordrhein-Westfalen
		/// </summary>
		public const string JuedischeKultussteuerNordrheinWestfalen = "JD";
		/// <summary>
		/// jüdische Kultussteuer Rheinland-Pfalz
		/// </summary>
		public const string JuedischeKultussteuerRheinlandPfalz = "JU";
		/// <summary>
		/// jüdische Kultussteuer Schleswig-Holstein
		/// </summary>
		public const string JuedischeKultussteuerSchleswigHolstein = "IH";
		/// <summary>
		/// katholische Kirchensteuer Niedersachsen
		/// </summary>
		public const string KatholischeKirchensteuerNiedersachsen = "KK";
		/// <summary>
		/// römisch-katholisch
		/// </summary>
		public const string RoemischKatholisch = "RK";
		/// <summary>
		/// Synagogengemeinde Saar
		/// </summary>
		public const string SynagogengemeindeSaar = "SY";
		/// <summary>
		/// sonstige mit Kirchensteuerberechnung
		/// </summary>
		public const string SonstigeMitKirchensteuerberechnung = "SO";
		/// <summary>
		/// sonstige/ohne Kirchenst.-berechn. (*rk, *ot, *og-AL, *frdr)
		/// </summary>
		public const string SonstigeOhneKirchensteuerberechnung = "VD";
		/// <summary>
		/// Konfessionslos
		/// </summary>
		public const string Konfessionslos = "KL";
	}
}
