namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Name Betrieb 3-Zeilig
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00370Namebetrieb3Z
	{
		/// <summary>
		/// Id Name Betrieb 3-Zeilig
		/// </summary>
		public const int Id = 370;
	}
}
