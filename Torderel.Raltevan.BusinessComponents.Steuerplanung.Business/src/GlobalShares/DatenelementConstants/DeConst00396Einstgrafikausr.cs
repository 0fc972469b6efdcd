namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Sonstige - Grafik Ausrichtung
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00396Einstgrafikausr
	{
		/// <summary>
		/// Id Einstellungen - Sonstige - Grafik Ausrichtung
		/// </summary>
		public const int Id = 396;
		/// <summary>
		/// Hochformat
		/// </summary>
		public const short Hochformat = 1;
		/// <summary>
		/// Querformat
		/// </summary>
		public const short Querformat = 2;
	}
}
