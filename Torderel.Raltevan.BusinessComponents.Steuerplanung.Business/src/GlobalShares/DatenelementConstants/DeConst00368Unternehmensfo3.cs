namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Unternehmensform (3-Zeilig)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00368Unternehmensfo3
	{
		/// <summary>
		/// Id Unternehmensform (3-Zeilig)
		/// </summary>
		public const int Id = 368;
	}
}
