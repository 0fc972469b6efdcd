namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Auswahl Ausgabeziele
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00384Einstausgziele
	{
		/// <summary>
		/// Id Einstellungen - Auswahl Ausgabeziele
		/// </summary>
		public const int Id = 384;
		/// <summary>
		/// drucken am PC
		/// </summary>
		public const short DruckenAmPC = 1;
		/// <summary>
		/// exportieren
		/// </summary>
		public const short Exportieren = 0;
		/// <summary>
		/// nachbearbeiten in Word
		/// </summary>
		public const short NachbearbeitenInWord = 2;
		/// <summary>
		/// weitergeben an Dokumentenmanagement
		/// </summary>
		public const short WeitergebenAnDokumentenmanagement = 4;
	}
}
