namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Anschrift
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00364Anschrift
	{
		/// <summary>
		/// Id Anschrift
		/// </summary>
		public const int Id = 364;
	}
}
