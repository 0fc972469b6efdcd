#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 302 Anzahl05,2_Positiv
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00302Anzahl052Posi
	{
		public const int Id = 302;
	}
}
#pragma warning restore
