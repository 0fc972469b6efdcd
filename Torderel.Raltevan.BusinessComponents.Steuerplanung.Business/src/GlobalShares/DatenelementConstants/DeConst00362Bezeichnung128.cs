namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Bezeichnung (128)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00362Bezeichnung128
	{
		/// <summary>
		/// Id Bezeichnung (128)
		/// </summary>
		public const int Id = 362;
	}
}
