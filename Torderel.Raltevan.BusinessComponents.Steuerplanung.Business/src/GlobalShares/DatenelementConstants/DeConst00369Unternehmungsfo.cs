namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Unternehmungsform (2- Zeilig)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00369Unternehmungsfo
	{
		/// <summary>
		/// Id Unternehmungsform (2- Zeilig)
		/// </summary>
		public const int Id = 369;
	}
}
