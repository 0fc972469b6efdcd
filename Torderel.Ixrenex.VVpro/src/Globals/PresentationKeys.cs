using Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Kommandoschlüssel und Pretercepid's der Anwendung
	/// </summary>
	public static class PresentationKeys
	{
		#region Common
		/// <summary>
		/// Kopiere Inhalt von z.B. einer Gridzeile
		/// </summary>
		public const string CopyPopupMenu = @"VVpro.CopyPopupMenu";
		/// <summary>
		/// Kopiere eine Zeile in einem Grid
		/// </summary>
		public const string CopySelection = @"VVpro.CopySelection";
		/// <summary>
		/// Kopiere alle Zeilen einem in einem Grid
		/// </summary>
		public const string CopyAll = @"Torderel.Ixrenex.VVpro.CopyAll";
		/// <summary>
		/// Anpassung der Grid-Einstellungen. Wird durch die Anwendung empfangen, wenn der Benutzer im
		/// Kontextmenü des <see cref="ExtendedGrid"/> auf Einstellungen klickt.
		/// Das Kontextmenü wird durch das <see cref="ExtendedGrid"/> angezeigt.
		/// </summary>
		public const string GridSettings = @"Torderel.Framework.Windows.Controls.GridSettings";
		/// <summary>
		/// command fuer drucken grid
		/// </summary>
		public const string PrintGrid = @"File.PrintGrid";
		#endregion

		#region Bank
		/// <summary>
		/// command fuer Bankkonto loeschen
		/// </summary>
		public const string GridBankkontoDelete = @"VVpro.Bankkonto.Delete";
		#endregion

		#region Antrag
		/// <summary>
		/// command fuer Antrag oeffnen
		/// </summary>
		public const string GridDigiAntragOpen = @"VVpro.Antrag.Open";

		/// <summary>
		/// command fuer Antrag neu
		/// </summary>
		public const string GridDigiAntragNew = @"VVpro.Antrag.New";

		/// <summary>
		/// command fuer Antrag loeschen
		/// </summary>
		public const string GridDigiAntragDeleteMitBelege = @"VVpro.Antrag.Delete.MitBelege";

		/// <summary>
		/// command fuer Antrag loeschen
		/// </summary>
		public const string GridDigiAntragDeleteOhneBelege = @"VVpro.Antrag.Delete.OhneBelege";

		/// <summary>
		/// command fuer Antrag aufheben
		/// </summary>
		public const string GridAntragBelegverkneupfungAufheben = @"VVpro.Antrag.BelegVerknuepufung.Delete";

		/// <summary>
		/// command fuer Antrag duplizeren
		/// </summary>
		public const string GridDigiAntragDuplicate = @"VVpro.Antrag.Duplizieren";

		/// <summary>
		/// command fuer Antrag erstellen
		/// </summary>
		public const string GridDigiAntragCreateKorrektur = @"VVpro.Antrag.CreateKorrektur";
		#endregion

		#region Leistungsbeschreibung + Einstellungen
		/// <summary>
		/// Command fuer Leistungsbeschreibung entfernen
		/// </summary>
		public const string GridLeistungsbeschreibungDelete = @"VVpro.Leistungsbeschreibung.Delete";
		/// <summary>
		/// Command für Einstellungsanpassungen vom Modul in der <see cref="ExtendedGrid"/>
		/// </summary>
		public const string GridLeistungsbeschreibungEinstellungen = @"Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen";
		#endregion

		#region Lieferant + Einstellungen

		/// <summary>
		/// Command für Lieferant löschen  
		/// </summary>
		public const string GridLieferantDelete = @"VVpro.Lieferant.Remove";

		#endregion

		#region Beleg
		/// <summary>
		/// command fuer Beleg oeffnen
		/// </summary>
		public const string GridDigiBelegOpen = @"VVpro.Beleg.Open";

		/// <summary>
		/// command fuer Beleg loeschen
		/// </summary>
		public const string GridDigiBelegDelete = @"VVpro.Beleg.Delete";

		/// <summary>
		/// command fuer Beleg kopieren
		/// </summary>
		public const string GridDigiBelegCopy = @"VVpro.Beleg.Copy";

		/// <summary>
		/// command fuer Beleg neu
		/// </summary>
		public const string GridDigiBelegNew = @"VVpro.Beleg.New";

		/// <summary>
		/// Command für Einstellungsanpassungen vom Modul in der <see cref="ExtendedGrid"/>
		/// </summary>
		public const string GridDigiBelegEinstellungen = @"Ixrenex.PresentationKeys.Grid.ContextMenu.DigitalerBeleg.Einstellungen";

		/// <summary>
		/// Command key for building the input overview, listed with the document (Beleg) commands.
		/// It uses the short "VVpro." prefix like most grid commands, while CopyAll uses the full
		/// "Torderel.Ixrenex.VVpro." prefix. A command is matched by its exact string, so the value
		/// must stay unique among all command keys in this class. Because it is a const, the string
		/// is compiled into every assembly that references it. Changing it therefore means
		/// rebuilding all of those assemblies, or a sender and a receiver will hold different keys
		/// and the command will quietly not arrive.
		/// </summary>
		public const string EingabenUebersichtErstellen = @"VVpro.EingabenUebersichtErstellen";
		#endregion

		#region Paket
		/// <summary>
		/// command fuer Antragspaket oeffnen
		/// </summary>
		public const string GridPaketOpen = @"VVpro.Antragspaket.Open";

		/// <summary>
		/// command fuer Antragspaket neu
		/// </summary>
		public const string GridPaketNew = @"VVpro.Antragspaket.Neu";

		/// <summary>
		/// command fuer Antragspaket loeschen
		/// </summary>
		public const string GridPaketDelete = @"VVpro.Antragspaket.Delete";

		/// <summary>
		/// command fuer Antragspaket aufheben
		/// </summary>
		public const string GridPaketAntragverkneupfungAufheben = @"VVpro.Paket.AntragVerknuepfung.Delete";

		/// <summary>
		/// command fuer Antragspaket duplizeren
		/// </summary>
		public const string GridPaketDuplicate = @"VVpro.Antragspaket.Duplizieren";
		#endregion
		#region UnternehmensaktivitaetEinstellungen
		/// <summary>
		/// Command fuer Unternehmensaktivitaet entfernen
		/// </summary>
		public const string GridUnternehmensaktivitaetDelete = @"VVpro.Unternehmensaktivitaet.Delete";
		#endregion
		#region ZustellvertreterEinstellungen
		/// <summary>
		/// Command für Löschen des Zustellvertreters in den Einstellungen
		/// </summary>
		public const string GridZustellvertreterDelete = @"VVpro.Zustellvertreter.Delete";
		#endregion
	}
}
