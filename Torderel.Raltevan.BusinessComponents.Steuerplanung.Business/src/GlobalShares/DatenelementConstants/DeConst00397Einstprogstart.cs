namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Sonstige - Programmstart
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00397Einstprogstart
	{
		/// <summary>
		/// Id Einstellungen - Sonstige - Programmstart
		/// </summary>
		public const int Id = 397;
		/// <summary>
		/// nur Programm starten
		/// </summary>
		public const short NurProgrammStarten = 2;
		/// <summary>
		/// zuletzt bearbeiteten Mandanten öffnen
		/// </summary>
		public const short ZuletztBearbeitetenMandantenOeffnen = 1;
	}
}
