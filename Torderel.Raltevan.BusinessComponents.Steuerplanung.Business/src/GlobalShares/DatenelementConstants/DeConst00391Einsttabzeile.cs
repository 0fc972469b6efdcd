namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Tabellen drucken
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00391Einsttabzeile
	{
		/// <summary>
		/// Id Einstellungen - Tabellen drucken
		/// </summary>
		public const int Id = 391;
		/// <summary>
		/// zeilenweise
		/// </summary>
		public const short Zeilenweise = 3;
		/// <summary>
		/// spaltenweise
		/// </summary>
		public const short Spaltenweise = 4;
	}
}
