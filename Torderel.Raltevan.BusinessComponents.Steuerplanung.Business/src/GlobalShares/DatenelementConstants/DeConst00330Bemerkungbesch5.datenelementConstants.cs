#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 330 Bemerkung_beschreibung5
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00330Bemerkungbesch5
	{
		public const int Id = 330;
	}
}
#pragma warning restore
