#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 301 Anzahl02,2_Positiv
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00301Anzahl022Posi
	{
		public const int Id = 301;
	}
}
#pragma warning restore
