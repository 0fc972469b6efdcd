#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 298 Anzahl02_1_Positiv
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00298Anzahl021Posi
	{
		public const int Id = 298;
	}
}
#pragma warning restore
