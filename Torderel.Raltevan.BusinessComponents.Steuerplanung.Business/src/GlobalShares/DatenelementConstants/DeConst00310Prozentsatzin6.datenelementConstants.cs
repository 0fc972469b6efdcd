#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 310 Prozentsatz (in%), 6.Dezimal
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00310Prozentsatzin6
	{
		public const int Id = 310;
	}
}
#pragma warning restore
