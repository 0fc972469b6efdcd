namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Rand links (mm)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00389Einstrandlinks
	{
		/// <summary>
		/// Id Einstellungen - Rand links (mm)
		/// </summary>
		public const int Id = 389;
	}
}
