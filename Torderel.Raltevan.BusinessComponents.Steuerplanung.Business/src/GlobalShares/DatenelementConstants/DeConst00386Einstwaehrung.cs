namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Währung
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00386Einstwaehrung
	{
		/// <summary>
		/// Id Einstellungen - Währung
		/// </summary>
		public const int Id = 386;
		/// <summary>
		/// vor einem Betrag
		/// </summary>
		public const short VorEinemBetrag = 1;
		/// <summary>
		/// nach einem Betrag
		/// </summary>
		public const short NachEinemBetrag = 2;
	}
}
