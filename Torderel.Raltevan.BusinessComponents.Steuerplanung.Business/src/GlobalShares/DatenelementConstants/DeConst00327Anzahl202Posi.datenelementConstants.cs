#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 327 Anzahl20,2_Positiv/Negativ
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00327Anzahl202Posi
	{
		public const int Id = 327;
	}
}
#pragma warning restore
