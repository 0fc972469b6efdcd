namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Event-Schlüssel für die Startschnittstelle.
	/// </summary>
	public static class LueEvents
	{
		#region Erzeuge Starteventparameter
		/// <summary>
		/// Event what happens by Neuanlage.
		/// </summary>
		public const long Neuanlage = 101;
		/// <summary>
		/// Event what happens by Statusänderung.
		/// </summary>
		public const long Statusaenderung = 150;
		/// <summary>
		/// Event what happens by Statusänderung ohne Neuanlage.
		/// </summary>
		public const long StatusaenderungOhneNeuanlage = 151;
		/// <summary>
		/// Event what happens by Trafo <=> Alt <=> Neuanwendung.
		/// </summary>
		public const long TrafoAltAufNeuanwendung = 160;
		#endregion
		#region Lösche Starteventparameter
		/// <summary>
		/// Event what happens by Löschen einer Leistung.
		/// </summary>
		public const long LoeschenEinerLeistung = 110;
		/// <summary>
		/// Event what happens by Löschen aller Leistungen zu einem Mandanten.
		/// </summary>
		public const long LoeschenAllerLeistungenZuEinemMandanten = 111;
		/// <summary>
		/// Event what happens by Löschen eines Datenpfades.
		/// </summary>
		public const long LoeschenEinesDatenpfades = 112;
		#endregion
	}
}
