#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 280 Kennwortvorlaufzeit
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00280Kennwortvorlau
	{
		public const int Id = 280;
	}
}
#pragma warning restore
