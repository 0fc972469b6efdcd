namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Monat innerhalb Abrechnungsperioden
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00374Monatinnerhal1
	{
		/// <summary>
		/// Id Monat innerhalb Abrechnungsperioden
		/// </summary>
		public const int Id = 374;
	}
}
