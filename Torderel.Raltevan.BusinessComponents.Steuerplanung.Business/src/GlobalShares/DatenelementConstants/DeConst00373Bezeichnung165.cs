namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Bezeichnung (165)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00373Bezeichnung165
	{
		/// <summary>
		/// Id Bezeichnung (165)
		/// </summary>
		public const int Id = 373;
	}
}
