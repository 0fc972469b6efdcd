#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 326 Anzahl20,4_Positiv/Negativ
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00326Anzahl204Posi
	{
		public const int Id = 326;
	}
}
#pragma warning restore
