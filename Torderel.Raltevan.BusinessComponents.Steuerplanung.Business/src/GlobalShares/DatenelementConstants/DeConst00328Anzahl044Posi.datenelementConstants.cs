#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 328 Anzahl04,4_Positiv
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00328Anzahl044Posi
	{
		public const int Id = 328;
	}
}
#pragma warning restore
