#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 307 Anzahl03_2_Positiv/Negativ
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00307Anzahl032Posi
	{
		public const int Id = 307;
	}
}
#pragma warning restore
