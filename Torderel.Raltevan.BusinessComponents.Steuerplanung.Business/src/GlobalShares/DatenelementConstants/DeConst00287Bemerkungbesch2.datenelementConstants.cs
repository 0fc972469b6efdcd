#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 287 Bemerkung_beschreibung2
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00287Bemerkungbesch2
	{
		public const int Id = 287;
	}
}
#pragma warning restore
