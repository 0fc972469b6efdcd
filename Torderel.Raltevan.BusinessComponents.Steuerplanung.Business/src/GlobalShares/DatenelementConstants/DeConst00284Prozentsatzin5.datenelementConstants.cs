#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 284 Prozentsatz (in%), 5.Dezimal
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00284Prozentsatzin5
	{
		public const int Id = 284;
	}
}
#pragma warning restore
