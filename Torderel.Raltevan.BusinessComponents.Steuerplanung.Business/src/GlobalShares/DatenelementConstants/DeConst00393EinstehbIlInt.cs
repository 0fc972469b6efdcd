namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - EHB-Interface (Handelsrecht)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00393EinstehbIlInt
	{
		/// <summary>
		/// Id Einstellungen - EHB-Interface (Handelsrecht)
		/// </summary>
		public const int Id = 393;
		/// <summary>
		/// Abschlussbuchungen im Buchungsmonat ausweisen
		/// </summary>
		public const short AbschlussbuchungenImBuchungsmonatAusweisen = 1;
		/// <summary>
		/// Abschlussbuchungen in die Umbuchungsspalte stellen
		/// </summary>
		public const short AbschlussbuchungenInDieUmbuchungsspalteStellen = 2;
	}
}
