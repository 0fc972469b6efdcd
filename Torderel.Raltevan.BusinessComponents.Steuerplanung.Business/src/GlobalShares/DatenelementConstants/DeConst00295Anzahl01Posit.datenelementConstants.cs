#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 295 Anzahl01_Positiv/Negativ
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00295Anzahl01Posit
	{
		public const int Id = 295;
	}
}
#pragma warning restore
