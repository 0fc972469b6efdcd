namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Fallnummer
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00379Fallnummer
	{
		/// <summary>
		/// Id Fallnummer
		/// </summary>
		public const int Id = 379;
	}
}
