#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 320 Bemerkung_beschreibung4
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00320Bemerkungbesch4
	{
		public const int Id = 320;
	}
}
#pragma warning restore
