#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 289 Wirtschaftsgut-nummer
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00289Wirtschaftsgutn
	{
		public const int Id = 289;
	}
}
#pragma warning restore
