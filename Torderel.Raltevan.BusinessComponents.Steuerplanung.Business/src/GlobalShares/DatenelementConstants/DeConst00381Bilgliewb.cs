namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Bilanzgliederung WB
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00381Bilgliewb
	{
		/// <summary>
		/// Id Bilanzgliederung WB
		/// </summary>
		public const int Id = 381;
		/// <summary>
		/// Gliederung mit Konzern GKV
		/// </summary>
		public const short GliederungMitKonzernGkV = 3;
		/// <summary>
		/// Gliederung mit Konzern UKV
		/// </summary>
		public const short GliederungMitKonzernUkV = 4;
		/// <summary>
		/// Gliederung nach DMBilG (GKV)
		/// </summary>
		public const short GliederungNachDMBilGGkV = 1;
		/// <summary>
		/// Gliederung nach DMBilG (UKV)
		/// </summary>
		public const short GliederungNachDMBilGUkV = 2;
		/// <summary>
		/// Gliederung nach HGB (UKV)
		/// </summary>
		public const short GliederungNachHgbUkV = 5;
		/// <summary>
		/// keine Angabe und Sonderform
		/// </summary>
		public const short KeineAngabeAndSonderform = 0;
		/// <summary>
		/// normale Gliederung HGB
		/// </summary>
		public const short NormaleGliederungHgb = 8;
		/// <summary>
		/// Personengesellschaft (§ 5 Abs. 2-5 MTErgIV)
		/// </summary>
		public const short PersonengesellschS52S05 = 9;
		/// <summary>
		/// Personengesellschaft (Kap §264ajkaCoRiLiG & letzt. GVG 11.10.2012)
		/// </summary>
		public const short PersonengesellschKapCoRiLiG = 7;
		/// <summary>
		/// sonstige Besonderheiten
		/// </summary>
		public const short SonstigeBesonderheiten = 6;
	}
}
