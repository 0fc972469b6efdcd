namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Referatsnummer
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00367Referatsnummer
	{
		/// <summary>
		/// Id Referatsnummer
		/// </summary>
		public const int Id = 367;
	}
}
