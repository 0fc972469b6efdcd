#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 309 Jahr und Tag (JJJJ | TTT)
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00309Jahrundtagjj
	{
		public const int Id = 309;
	}
}
#pragma warning restore
