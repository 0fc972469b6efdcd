#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 331 Bemerkung_beschreibung6
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00331Bemerkungbesch6
	{
		public const int Id = 331;
	}
}
#pragma warning restore
