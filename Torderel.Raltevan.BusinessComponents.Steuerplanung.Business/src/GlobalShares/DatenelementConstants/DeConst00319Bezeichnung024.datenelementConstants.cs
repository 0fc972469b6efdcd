#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 319 Bezeichnung 02,4
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00319Bezeichnung024
	{
		public const int Id = 319;
	}
}
#pragma warning restore
