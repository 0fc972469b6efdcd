namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Ausrichtung
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00382Einstausricht
	{
		/// <summary>
		/// Id Einstellungen - Ausrichtung
		/// </summary>
		public const int Id = 382;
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
