namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Abweichende Kopfinformation
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00371Abweichenderko
	{
		/// <summary>
		/// Id Abweichende Kopfinformation
		/// </summary>
		public const int Id = 371;
	}
}
