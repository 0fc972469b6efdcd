namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Rand unten (mm)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00388Einstrandunten
	{
		/// <summary>
		/// Id Einstellungen - Rand unten (mm)
		/// </summary>
		public const int Id = 388;
	}
}
