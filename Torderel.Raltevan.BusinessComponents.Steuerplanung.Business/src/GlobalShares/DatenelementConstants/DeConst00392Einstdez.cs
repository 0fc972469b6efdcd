namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - Dezimalstellen
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00392Einstdez
	{
		/// <summary>
		/// Id Einstellungen - Dezimalstellen
		/// </summary>
		public const int Id = 392;
		/// <summary>
		/// automatisch einfügen
		/// </summary>
		public const short AutomatischEinfuegen = 0;
		/// <summary>
		/// bei der Eingabe anzeigen
		/// </summary>
		public const short BeiDerEingabeAnzeigen = 1;
	}
}
