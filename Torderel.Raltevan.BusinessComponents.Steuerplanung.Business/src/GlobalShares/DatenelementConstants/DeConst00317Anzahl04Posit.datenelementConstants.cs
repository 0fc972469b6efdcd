#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 317 Anzahl04_Positiv/Negativ
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00317Anzahl04Posit
	{
		public const int Id = 317;
	}
}
#pragma warning restore
