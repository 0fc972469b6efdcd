#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 318 Bemerkung_beschreibung3
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00318Bemerkungbesch3
	{
		public const int Id = 318;
	}
}
#pragma warning restore
