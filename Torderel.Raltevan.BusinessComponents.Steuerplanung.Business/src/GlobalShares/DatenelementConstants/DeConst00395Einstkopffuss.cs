namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Kopfzeile/Fußzeile
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00395Einstkopffuss
	{
		/// <summary>
		/// Id Einstellungen - Kopfzeile/Fußzeile
		/// </summary>
		public const int Id = 395;
		/// <summary>
		/// keine
		/// </summary>
		public const short Keine = 1;
		/// <summary>
		/// Standard
		/// </summary>
		public const short Standard = 2;
		/// <summary>
		/// anwendungsspezifisch
		/// </summary>
		public const short Anwendungsspezifisch = 3;
		/// <summary>
		/// kanzleispezifisch
		/// </summary>
		public const short Kanzleispezifisch = 4;
	}
}
