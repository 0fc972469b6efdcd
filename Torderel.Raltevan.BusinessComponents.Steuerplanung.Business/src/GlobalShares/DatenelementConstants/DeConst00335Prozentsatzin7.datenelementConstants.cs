#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 335 Prozentsatz (in%), 7.Dezimal
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00335Prozentsatzin7
	{
		public const int Id = 335;
	}
}
#pragma warning restore
