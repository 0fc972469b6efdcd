namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Rand oben (mm)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00387Einstrandoben
	{
		/// <summary>
		/// Id Einstellungen - Rand oben (mm)
		/// </summary>
		public const int Id = 387;
	}
}
