namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Rand rechts (mm)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00390Einstrandrechts
	{
		/// <summary>
		/// Id Einstellungen - Rand rechts (mm)
		/// </summary>
		public const int Id = 390;
	}
}
