namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Schriftgröße
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00383Einstschrift
	{
		/// <summary>
		/// Id Einstellungen - Schriftgröße
		/// </summary>
		public const int Id = 383;
		/// <summary>
		/// Groß (10 Punkt)
		/// </summary>
		public const short GroSS10Punkt = 1;
		/// <summary>
		/// Klein (8 Punkt)
		/// </summary>
		public const short Klein8Punkt = 2;
	}
}
