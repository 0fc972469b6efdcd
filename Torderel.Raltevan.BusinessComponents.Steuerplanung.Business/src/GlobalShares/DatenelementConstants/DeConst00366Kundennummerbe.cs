namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Kundennummer/berat. Zusatzinfo
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00366Kundennummerbe
	{
		/// <summary>
		/// Id Kundennummer/berat. Zusatzinfo
		/// </summary>
		public const int Id = 366;
	}
}
