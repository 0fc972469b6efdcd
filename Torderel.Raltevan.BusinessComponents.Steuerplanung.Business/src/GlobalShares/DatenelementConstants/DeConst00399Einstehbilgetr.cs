namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - EHB-Interface (Gem. Beschreibung)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00399Einstehbilgetr
	{
		/// <summary>
		/// Id Einstellungen - EHB-Interface (Gem. Beschreibung)
		/// </summary>
		public const int Id = 399;
		/// <summary>
		/// Buchungen des lfd. Geschäftsbetriebes und Abschlussbuchungen des Jahresabschlusses in die Umbuchungsspalte stellen
		/// </summary>
		public const short BuchungenDesLfdGeschaeftsbetriebesUndAbschlussbuchungenDesJahresabschlussesInDieUmbuchungsspalteStellen = 1;
		/// <summary>
		/// Buchungen des lfd. Geschäftsbetriebes und Abschlussbuchungen des Jahresabschlusses im Buchungsmonat ausweisen
		/// </summary>
		public const short BuchungenDesLfdGeschaeftsbetriebesUndAbschlussbuchungenDesJahresabschlussesImBuchungsmonatAusweisen = 2;
	}
}
