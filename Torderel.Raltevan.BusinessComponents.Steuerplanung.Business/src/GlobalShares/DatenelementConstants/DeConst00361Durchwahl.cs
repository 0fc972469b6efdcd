namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Durchwahl
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00361Durchwahl
	{
		/// <summary>
		/// Id Durchwahl
		/// </summary>
		public const int Id = 361;
	}
}
