namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Rechnungslegung
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00375Rechnungslegung
	{
		/// <summary>
		/// Id Rechnungslegung
		/// </summary>
		public const int Id = 375;
		/// <summary>
		/// HGB
		/// </summary>
		public const short Handelsrecht = 50;
		/// <summary>
		/// Steuerrecht
		/// </summary>
		public const short Steuerrecht = 30;
		/// <summary>
		/// IFRS
		/// </summary>
		public const short Ifrs = 64;
		/// <summary>
		/// Kalkulatorik
		/// </summary>
		public const short Kalkulatorik = 40;
		/// <summary>
		/// Frei 1
		/// </summary>
		public const short Frei1 = 11;
		/// <summary>
		/// Frei 2
		/// </summary>
		public const short Frei2 = 12;
	}
}
