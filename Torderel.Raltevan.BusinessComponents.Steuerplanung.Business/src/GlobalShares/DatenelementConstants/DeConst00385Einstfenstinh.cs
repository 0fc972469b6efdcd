namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Fenster-Inhalte
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00385Einstfenstinh
	{
		/// <summary>
		/// Id Einstellungen - Fenster-Inhalte
		/// </summary>
		public const int Id = 385;
		/// <summary>
		/// drucken am PC
		/// </summary>
		public const short DruckenAmPC = 1;
		/// <summary>
		/// nachbearbeiten in Word
		/// </summary>
		public const short NachbearbeitenInWord = 2;
	}
}
