#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 355 Unternehmens-form1
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00355Unternehmensfo1
	{
		public const int Id = 355;
		/// <summary>
		/// Codes cover 1 to 32 with each value used exactly once. Members are not declared in
		/// numeric order, so look for a free number above 32 when adding one.
		/// </summary>
		public const short Einzelunternehmen = 1;
		public const short Freiberufler = 2;
		public const short LandwirtschaftlicherBetrieb = 3;
		public const short Gewerbetreibender43Rechner = 4;
		public const short GmbH = 5;
		public const short Ohg = 6;
		public const short GnbR = 7;
		public const short SonstPersonengesellschaft = 8;
		public const short Arbeitsgemeinschaft = 9;
		public const short AG = 10;
		/// <summary>
		/// Value 11, KG, is declared further down the list. This member jumps from 10 to 12.
		/// </summary>
		public const short AgundCoKG = 12;
		public const short AtypischeStilleGesellschaft = 22;
		public const short EingetrageneErwerbsgesellschaft = 27;
		public const short EuropaeischeAktiengesellschaft = 31;
		public const short Ewiv = 25;
		public const short GenossenschaftBeschraenkteHaftung = 13;
		public const short GenossenschaftUnbeschraenkteHaftung = 14;
		public const short GmbHundCoKG = 15;
		public const short GmbHundStill = 29;
		public const short Grundstuecksgemeinschaft = 21;
		public const short Keg = 19;
		public const short KG = 11;
		public const short AgundStill = 30;
		public const short Koer = 26;
		public const short Miteigentuemerschaft = 23;
		public const short Oeg = 20;
		public const short Privatstiftung = 18;
		public const short Sparkasse = 24;
		public const short StiftungAltesRecht = 17;
		public const short StilleGesellschaft = 28;
		public const short Verein = 16;
		public const short Limited = 32;
	}
}
#pragma warning restore
