namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Kontonummer Sachkonto
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00372Kontonummersac
	{
		/// <summary>
		/// Id Kontonummer Sachkonto
		/// </summary>
		public const int Id = 372;
	}
}
