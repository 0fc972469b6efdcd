#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 282 Prozentsatz (in%), 4.Dezimal
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00282Prozentsatzin4
	{
		public const int Id = 282;
	}
}
#pragma warning restore
