namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Eindeutige Namen für States
	/// </summary>
	public static class StateKeys
	{
		/// <summary>
		/// Leistungsbeschreibung aus Workitemimport wird zur IRW-Anwendung hinzugefügt
		/// </summary>
		public const string AddLBToIRWImport = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlLeistungsbeschreibung.AddLBToIRWImport";
		/// <summary>
		/// State key for adding a supplier during the IRW import. It sits under the "ImportIRW"
		/// segment together with the other IRW supplier keys. Consumers compare keys by exact
		/// string, and the next key extends this one by a suffix. So any code that reads keys must
		/// test for equality, not for a shared start, or the two would be confused.
		/// </summary>
		public const string AddLieferant = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.AddLieferant";
		/// <summary>
		/// Variant of AddLieferant that targets the settings instead of the import. Its value
		/// starts with the whole AddLieferant string, so only an exact comparison keeps the two
		/// apart. As a const, the value is compiled into referencing assemblies, and a change needs
		/// all of them rebuilt.
		/// </summary>
		public const string AddLieferantToEinstellungen = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.AddLieferantToEinstellungen";

		/// <summary>
		/// NACE aus Einstellungsgriditems hinzufügen
		/// </summary>
		public const string AddNACEToVATRefundApp = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlUnternehmensaktivitaet.AddNACEToVATRefundApp";

		#region Antragspaket
		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string AddThisApplicationsToPackage = @"Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.AddThisApplicationsToPackage";
		#endregion
		#region Auswahl
		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string AddThisVVBelegeToApplication = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlBelege.AddThisVVBelegeToApplication";
		#endregion
		#region Antrag
		/// <summary>
		/// GuiMessageStateKey für das Löschen der Belege eines Antrags
		/// </summary>
		public const string AntragBelegeLoeschen = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragBelegeLoeschen";
		/// <summary>
		/// GuiMessageStateKey für die Eigenschaft "ApplicationId" eines Antrags (Bisher BelegGuid)
		/// </summary>
		public const string AntragDuplizieren = @"Torderel.Ixrenex.VVpro.StateKeys.AntragDuplizieren";
		/// <summary>
		/// GuiMessageStateKey für das Löschen von Anträgen
		/// </summary>
		public const string AntragLoeschen = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragLoeschen";
		/// <summary>
		/// GuiMessageStateKey für die Form der Erfassung des Antrags
		/// </summary>
		public const string AntragMaske = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragMaske";
		/// <summary>
		/// GuiMessageStateKey für die Form der Erfassung des Antrags
		/// </summary>
		public const string AntragMaskeBelege = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragMaskeBelege";

		/// <summary>
		/// Schluessel zum lesen der Datenelemente 
		/// </summary>
		public const string AntragMaskeDatenelemente = "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragMaskeDatenelemente";
		#endregion
		#region AntragPaket
		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string AntragPaketMaske = @"Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.Daten";
		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string AntragPaketMaskeAntraege = @"Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.Antraege";
		/// <summary>
		/// GuiMessageStateKey für die Quelle für die "ApplicationId" im Antragspaket 
		/// </summary>
		public const string AntragspaketDuplizieren = @"Torderel.Ixrenex.VVpro.StateKeys.AntragspaketDuplizieren";
		/// <summary>
		/// GuiMessageStateKey für das Löschen von AntragspaketLoeschen
		/// </summary>
		public const string AntragspaketLoeschen = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragspaketLoeschen";
		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string AntragsPaketUebersicht = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragsPaketUebersicht";
		#endregion

		/// <summary>
		/// GuiMessageStateKey für die "Antragsübersicht"
		/// </summary>
		public const string AntragUebersicht = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragUebersicht";
		/// <summary>
		/// GuiMessageStateKey - Das aktuell ausgewählte SDDBank wird übergeben
		/// </summary>
		public const string AusgewaehltesSDDBankkontoZurueckliefern = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AusgewaehltesSDDBankkontoZurueckliefern";
		/// <summary>
		/// State key for reading out IRW data. Like AuslesenKontoblatt, it has no "GUIAnbindung"
		/// segment, unlike most form-binding keys in this class. Keep the string exactly as is,
		/// because senders and receivers must agree on it character for character.
		/// </summary>
		public const string AuslesenIRW = @"Torderel.Ixrenex.VVpro.StateKeys.AuslesenIRW";
		/// <summary>
		/// GuiMessageStateKey für die Form der Belege auslesen und suchen im Kontoblatt
		/// </summary>
		public const string AuslesenKontoblatt = @"Torderel.Ixrenex.VVpro.StateKeys.AuslesenKontoblatt";
		/// <summary>
		/// GuiMessageStateKey für das Anzeigen der Beleglisten in der Spielwiese
		/// </summary>
		public const string AuswahlAntraege = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AuswahlBelege";

		/// <summary>
		/// Statuskommando, ob die Eingabefelder im Grid aktiv sind, wenn aus der SDD ein Bankkonto geholt werden muss
		/// </summary>
		public const string AuswahlBankverbindung_EingabeFelderAktiv = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlBankverbindung.Masken.EingabeFelderAktiv";

		/// <summary>
		/// GuiMessageStateKey für die Daten der Auswahl Bankverbindung
		/// </summary>
		public const string AuswahlBankverbindung_MaskenDaten = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlBankverbindung.MaskenDaten";
		/// <summary>
		/// GuiMessageStateKey für die Form der Belege auslesen und suchen
		/// </summary>
		public const string AuswahlBelege = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AuswahlBelege";
		/// <summary>
		/// Statuskommando zum Anzeigen, ob ein Zustellvertreter schon angelegt ist
		/// </summary>
		public const string AuswahlZustellvertreter = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AuswahlZustellvertreter";
		/// <summary>
		/// GuiMessageStateKey für die Form der Anbindung des Auswertungsverzeichnisses für das Antragspaket
		/// </summary>
		public const string AuswertungenPath = @"Torderel.Ixrenex.VVpro.Events.Antragspaket.AuswertungenPath";
		/// <summary>
		/// Gibt den Status der Belege zurück, also ob es angelegte und nicht angelegte Belege gibt
		/// </summary>
		public const string BelegeImportiertJaNein = @"Torderel.Ixrenex.VVpro.StateKeys.BelegeImportiertJaNein";
		/// <summary>
		/// Gibt den Status der Rechnungsnummern von einem Beleg zurück
		/// </summary>
		public const string RechnungsnummerImportiertJaNein = @"Torderel.Ixrenex.VVpro.StateKeys.RechnungsnummerImportiertJaNein";
		/// <summary>
		/// GuiMessageStateKey für die Form des Kopierens eines Beleges
		/// </summary>
		public const string BelegCopy = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegCopy";
		/// <summary>
		/// GuiMessageStateKey für die Form des Löschens von Belegen
		/// </summary>
		public const string BelegLoeschen = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegLoeschen";
		/// <summary>
		/// GuiMessageStateKey für die Form der Erfassung eines Beleges
		/// </summary>
		public const string BelegMaske = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaske";

		/// <summary>
		/// Schluessel zum lesen der Datenelemente 
		/// </summary>
		public const string BelegMaskeDatenelemente = "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaskeDatenelemente";

		/// <summary>
		/// Schluessel zum lesen der Liste der Countries
		/// </summary>
		public const string BelegMaskeListCountryCurrency = "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaskeListCountryCurrency";
		/// <summary>
		/// GuiMessageStateKey für die Form der Übersicht der Belege
		/// </summary>
		public const string BelegUebersicht = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegUebersicht";
		/// <summary>
		/// ContentItem the collection of BZSTProtokollData for the BzstProtocolViewController/Control/View
		/// </summary>
		public const string BzstProtocolView_UebermittlungsProtokolle = @"Torderel.Ixrenex.VVpro.StateKeys.BzstProtocolView.UebermittlungsProtokolle";

		/// <summary>
		/// Gui-Message, Leistungsbeschreibung nicht裭dern
		/// </summary>
		public const string CancelCloseLB = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlLeistungsbeschreibung.CancelCloseLB";

		/// <summary>
		/// NACE-Auswahl abbrechen und schließen
		/// </summary>
		public const string CancelCloseNACE = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlUnternehmensaktivitaet.CancelCloseNACE";

		/// <summary>
		/// Currently selected NACE count
		/// </summary>
		public const string CurNaceCount = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlUnternehmensaktivitaet.CurNaceCount";

		/// <summary>
		/// Status, ob es einen debug-Flag gibt
		/// </summary>
		public const string DebugMode = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.DebugMode";

		/// <summary>
		/// Initiale Übersetzungsliste anzeigen
		/// default translations must be shown in current gui?
		/// </summary>
		public const string DefaultUebersetzungsliste = @"Torderel.Ixrenex.VVpro.StateKeys.Leistungsbeschreibung.DefaultUebersetzungsliste";

		/// <summary>
		/// Lieferant löschen
		/// </summary>
		public const string DeleteLieferant = @"Torderel.Ixrenex.VVpro.StateKeys.Beleg.DeleteLieferant";

		/// <summary>
		/// State key for deleting certificates. It goes with IdZertifikat, which carries the id of
		/// the certificate chosen by the delete button, and with LoadZertifikate, which holds the
		/// certificate collection. All three sit directly under "StateKeys" with no further
		/// segment.
		/// </summary>
		public const string DeleteZertifikate = @"Torderel.Ixrenex.VVpro.StateKeys.DeleteZertifikate";

		/// <summary>
		/// Validiert Antrag
		/// </summary>
		public const string DoAntragValidation = @"Torderel.Ixrenex.VVpro.StateKeys.Beleg.DoAntragValidation";

		/// <summary>
		/// Validiert einen Beleg
		/// </summary>
		public const string DoBelegValidation = @"Torderel.Ixrenex.VVpro.StateKeys.Beleg.DoBelegValidation";

		/// <summary>
		/// Validiert Anträge
		/// </summary>
		public const string DoMultiAntragValidation = @"Torderel.Ixrenex.VVpro.StateKeys.Beleg.DoMultiAntragValidation";

		/// <summary>
		/// Validiert mehrere Belege
		/// </summary>
		public const string DoMultiBelegValidation = @"Torderel.Ixrenex.VVpro.StateKeys.Beleg.DoMultiBelegValidation";

		/// <summary>
		/// Validiert mehrere Pakete
		/// </summary>
		public const string DoMultiPaketValidation = @"Torderel.Ixrenex.VVpro.StateKeys.Beleg.DoMultiPaketValidation";

		/// <summary>
		/// Validiert das Paket
		/// </summary>
		public const string DoPacketValidation = @"Torderel.Ixrenex.VVpro.StateKeys.Antragspaket.DoPacketValidation";

		/// <summary>
		/// DuplikatsID setzen
		/// </summary>
		public const string DuplicateId = @"Torderel.Ixrenex.VVpro.StateKeys.DuplicateId";

		/// <summary>
		/// GuiMessageStateKey für den Raise des Eintrages
		/// </summary>
		public const string EinstellungenAntragstellerAusSDDMaske = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.EinstellungenAntragstellerAusSDDMaske";

		/// <summary>
		/// GuiMessageStateKey für den Raise des Bankkontos von SDD
		/// </summary>
		public const string EinstellungenBankkontoAusSDDMaske = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.EinstellungenBankkontoAusSDDMaske";

		/// <summary>
		/// Ist die Maske Einstellungen Dirty?
		/// </summary>
		public const string EinstellungenDirty = @"Torderel.Ixrenex.VVpro.StateKeys.EinstellungenDirty";

		/// <summary>
		/// GuiMessageStateKey für die Form der Einstellungen
		/// </summary>
		public const string EinstellungenMaske = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.EinstellungenMaske";
		/// <summary>
		/// Falls false, dann ist die Einstellungsmaske nicht dirty.
		/// </summary>
		public const string EinstellungenNotDirty = @"Torderel.Ixrenex.VVpro.StateKeys.EinstellungenNotDirty";

		/// <summary>
		/// GuiMessageStateKey für den Raise des Zustellvertreters von SDD
		/// </summary>
		public const string EinstellungenZustellvertreterAusSDDMaske = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.EinstellungenZustellvertreterAusSDDMaske";

		/// <summary>
		/// State key for creating a correction request (Korrekturantrag). Its string differs from
		/// the grid command GridDigiAntragCreateKorrektur in PresentationKeys. A state message and
		/// a grid command are therefore two separate keys and cannot stand in for each other.
		/// </summary>
		public const string ErzeugeKorrekturantrag = @"Torderel.Ixrenex.VVpro.StateKeys.ErzeugeKorrekturantrag";

		/// <summary>
		/// Die Übersetzungsliste wird vom LB-Controller eingesammelt.
		/// </summary>
		public const string GetUebersetzungsliste = @"Torderel.Ixrenex.VVpro.StateKeys.Uebersetzungsliste.GetUebersetzungsliste";

		/// <summary>
		/// Id von Zertifikat (call in Delete button
		/// </summary>
		public const string IdZertifikat = @"Torderel.Ixrenex.VVpro.StateKeys.IdZertifikat";

		/// <summary>
		/// GuiMessageStateKey für die Form der Belege auslesen und auf AlleBelegAnwendung hin prüfen
		/// </summary>
		public const string ImportCryBelege = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.ImportCryBelege";
		/// <summary>
		/// State key for the IRW document import form, the counterpart of ImportCryBelege under the
		/// same "GUIAnbindung" segment. The documents chosen in that import travel under a separate
		/// key, SelectedIRWBelege. The two must stay distinct strings.
		/// </summary>
		public const string ImportIRWBelege = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.ImportIRWBelege";

		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string ImportIRWLieferanten = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRWLieferanten";

		/// <summary>
		/// Kontoblatt-Liste
		/// erfasste Belege aktualisiert werden
		/// </summary>
		public const string KontoblattListe = @"Torderel.Ixrenex.VVpro.StateKeys.KontoblattListe";

		/// <summary>
		/// Zu ladendes Zertifikat für die Anbindung des Loginuzertifikat-Wizard
		/// </summary>
		public const string LoadId = @"Torderel.Ixrenex.VVpro.StateKeys.LoadId";

		/// <summary>
		/// LIEFERANT aus IRW Verwendungsbasis auf die GUI holen
		/// </summary>
		public const string LoadImportLieferantIRW = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.LoadImportLieferantIRW";

		/// <summary>
		/// Leistungsbeschreibung aus Workitemimport holen
		/// </summary>
		public const string LoadLBfromIRWImport = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.LoadLBfromIRWImport";

		/// <summary>
		/// LEISTUNGSBESCHREIBUNG aus IRW Verwendungsbasis auf die GUI holen
		/// </summary>
		public const string LoadLeistungsbeschreibung = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.LoadLeistungsbeschreibung";

		/// <summary>
		/// Gui-Message, die die gewßhlten NACE-Einträge ³bertr0gt, um sie an auf die GUI zu legen
		/// </summary>
		public const string LoadNACE = @"Torderel.Ixrenex.VVpro.StateKeys.AntragNeu.LoadNACE";
		/// <summary>
		/// NACE aus Einstellungsgriditems holen
		/// </summary>
		public const string LoadNACEfromVATRefundApp = @"Torderel.Ixrenex.VVpro.StateKeys.VATRefundApp.LoadNACEfromVATRefundApp";

		/// <summary>
		/// ContentItem for the collection of Zertifikate for the ZertifikatController/Control/View
		/// </summary>
		public const string LoadZertifikate = @"Torderel.Ixrenex.VVpro.StateKeys.LoadZertifikate";

		/// <summary>
		/// Löschen des selektierten Protokolles
		/// </summary>
		public const string ProtokollLoeschen = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.ProtokollLoeschen";

		/// <summary>
		/// GuiMessageStateKey für das Protokoll der letzten Übertragung
		/// </summary>
		public const string ProtokollUtf8 = @"Torderel.Ixrenex.VVpro.StateKeys.Protokoll.ProtokollUtf8";

		/// <summary>
		/// Schlüssel, um in der Einstellungsmaske die Referenznummer I zu übergeben
		/// </summary>
		public const string Referenznummer = @"Torderel.Ixrenex.VVpro.StateKeys.Referenznummer";

		/// <summary>
		/// Belege aus Workitemimport bearbeiten (anzeigen, einspielen)
		/// </summary>
		public const string RunImportLieferantIRW = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.RunImportLieferantIRW";

		/// <summary>
		/// State key for running the service description (Leistungsbeschreibung) step. It sits
		/// under the "ImportIRW" segment, shared with LoadLeistungsbeschreibung and
		/// ShowLeistungsbeschreibung, not under the "Leistungsbeschreibung" segment used by other
		/// service description keys. Keep the segment as it stands, since receivers match the full
		/// string.
		/// </summary>
		public const string RunLeistungsbeschreibung = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.RunLeistungsbeschreibung";

		/// <summary>
		/// Aufruf des Protokolls
		/// </summary>
		public const string RunProtokollAufruf = @"Torderel.Ixrenex.VVpro.StateKeys.Protokoll.RunProtokollAufruf";

		/// <summary>
		/// Aufruf der Übersetzungsliste
		/// </summary>
		public const string RunUebersetzungsliste = @"Torderel.Ixrenex.VVpro.StateKeys.Leistungsbeschreibung.RunUebersetzungsliste";

		/// <summary>
		/// GuiMessageStateKey für das Protokoll der letzten Übertragung
		/// </summary>
		public const string RunUpdateReferenceNumbers = @"Torderel.Ixrenex.VVpro.StateKeys.Protokoll.RunUpdateReferenceNumbers";

		/// <summary>
		/// GuiMessageStateKey - Auftrag zum Speichern des Antrags-Datamodels
		/// </summary>
		public const string SaveAntrag = @"Torderel.Ixrenex.VVpro.StateKeys.Antrag.SaveAntrag";
		/// <summary>
		/// GuiMessageStateKey - Auftrag zum Speichern der Belege des Antrags
		/// </summary>
		public const string SaveAntragBelege = @"Torderel.Ixrenex.VVpro.StateKeys.Antrag.SaveAntragBelege";
		#region Antragspaket
		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string SaveAntragPaket = @"Torderel.Ixrenex.VVpro.StateKeys.AntragPaket.SaveAntragPaket";
		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string SaveAntragPaketAntraege = @"Torderel.Ixrenex.VVpro.StateKeys.AntragPaket.SaveAntragPaketAntraege";
		#endregion
		#region Beleg
		/// <summary>
		/// GuiMessageStateKey - Auftrag zum Speichern des Beleg-Datamodels
		/// </summary>
		public const string SaveBeleg = @"Torderel.Ixrenex.VVpro.StateKeys.Beleg.SaveBeleg";
		#endregion
		#region Einstellungen
		/// <summary>
		/// Auftrag zum Speichern der Einstellungen
		/// </summary>
		public const string SaveEinstellungen = @"Torderel.Ixrenex.VVpro.StateKeys.Einstellungen.SaveEinstellungen";
		#endregion
		#region Lieferant
		/// <summary>
		/// ²bernahme eines bzw. mehrerer Lieferanten ausdem Einstellungs-Grid
		/// </summary>
		public const string SaveLieferant = @"Torderel.Ixrenex.VVpro.StateKeys.Beleg.SaveLieferant";
		#endregion
		/// <summary>
		/// Aufträge im Workitem wurden per Maske auf Gui ergänzt und sollen gesichert werden
		/// </summary>
		public const string SaveZertifikat = @"Torderel.Ixrenex.VVpro.StateKeys.ZertifikatWizard.SaveZertifikat";

		/// <summary>
		/// Schlüssel, um die gewählten Belege aus ImportCry zu prüfen und zu übernehmen
		/// </summary>
		public const string SelectedCryBelege = @"Torderel.Ixrenex.VVpro.StateKeys.SelectedCryBelege";

		/// <summary>
		/// Ausgewählte Belege in der Gridcontentoberfläche des IRW-Imports zum Antrag hinzufügen
		/// </summary>
		public const string SelectedIRWBelege = @"Torderel.Ixrenex.VVpro.StateKeys.SelectedIRWBelege";

		/// <summary>
		/// Ausgewählte Leistungsbeschreibung wird hinzugefügt
		/// </summary>
		public const string SelectedLBfromIRWImport = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.SelectedLBfromIRWImport";
		/// <summary>
		/// Ausgewählte NACE-Einträge aus Einstellungsgriditems holen
		/// </summary>
		public const string SelectedNACEfromVATRefundApp = @"Torderel.Ixrenex.VVpro.StateKeys.VATRefundApp.SelectedNACEfromVATRefundApp";

		/// <summary>
		/// Moves the addition chosen from the translation list from the controller to the work
		/// item. The direction is part of the name. The reverse key,
		/// SetErgaenzungAusUebersetzungslisteFromWorktitemToController, lives under the
		/// "Leistungsbeschreibung" segment, while this one uses "Uebersetzungsliste". Keys are
		/// matched exactly, so the differing segments must not be brought into line on only one
		/// side.
		/// </summary>
		public const string SetErgaenzungAusUebersetzungslisteFromControllerToWorkitem = @"Torderel.Ixrenex.VVpro.StateKeys.Uebersetzungsliste.SetErgaenzungAusUebersetzungslisteFromControllerToWorkitem";

		/// <summary>
		/// Die aus der Übersetzungsliste ausgewählte Ergänzung
		/// in die Leistungsbeschreibung in den Controller übertragen
		/// </summary>
		public const string SetErgaenzungAusUebersetzungslisteFromWorktitemToController = @"Torderel.Ixrenex.VVpro.StateKeys.Leistungsbeschreibung.SetErgaenzungAusUebersetzungslisteFromWorktitemToController";

		/// <summary>
		/// Passes the chosen translation list addition from one work item to another, under the
		/// "Uebersetzungsliste" segment. The word "Worktitem" in both the name and the value is
		/// part of the key. Correcting its spelling in only the value, or in only some referencing
		/// assemblies, would split senders from receivers.
		/// </summary>
		public const string SetErgaenzungAusUebersetzungslisteFromWorktitemToWorkitem = @"Torderel.Ixrenex.VVpro.StateKeys.Uebersetzungsliste.SetErgaenzungAusUebersetzungslisteFromWorktitemToWorkitem";

		/// <summary>
		/// GuiMessageStateKey für den Dateinamen der zu untersuchenden cry-Datei
		/// </summary>
		public const string SetFilenameCry = @"Torderel.Ixrenex.VVpro.StateKeys.SetFilenameCry";

		/// <summary>
		/// Die zu verwendende Übersetzungsliste vom workitem zum controller
		/// </summary>
		public const string SetUebersetzungsliste = @"Torderel.Ixrenex.VVpro.StateKeys.Uebersetzungsliste.SetUebersetzungsliste";

		/// <summary>
		/// Zustellvertreter vom controller zum workitem setzen
		/// </summary>
		public const string SetZustellvertreterCtoW = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlZustellvertreter.SetZustellvertreterCtoW";

		/// <summary>
		/// Zustellvertreter vom workitem zum workitem setzen
		/// </summary>
		public const string SetZustellvertreterWtoW = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlZustellvertreter.SetZustellvertreterWtoW";

		/// <summary>
		/// GuiMessageStateKey - Anträge auswählen
		/// </summary>
		public const string ShowAntragAuswaehlen = @"Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.ShowAntragAuswaehlen";

		/// <summary>
		/// GuiMessageStateKey für die Form der Belege auslesen und suchen
		/// </summary>
		public const string ShowBelegAuswaehlen = @"Torderel.Ixrenex.VVpro.StateKeys.ShowAuswahlBelege";

		/// <summary>
		/// Liefernat zur IRW-Anwendung hinzufügen
		/// </summary>
		public const string ShowImportLieferantIRW = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.ShowImportLieferantIRW";

		/// <summary>
		/// Leistungsbeschreibung zur IRW-Anwendung hinzufügen
		/// </summary>
		public const string ShowLBfromIRWImport = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.ShowLBfromIRWImport";

		/// <summary>
		/// Leistungsbeschreibung
		/// </summary>
		public const string ShowLeistungsbeschreibung = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.ShowLeistungsbeschreibung";
		/// <summary>
		/// Liefernat zur IRW-Anwendung hinzufügen
		/// </summary>
		public const string ShowLieferantEinstellungen = @"Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.ShowLieferantEinstellungen";

		/// <summary>
		/// Gui-Message, die die gewßhlten NACE-Einträge
		///  ³bertr0gt, um sie an auf die GUI zu legen
		/// </summary>
		public const string ShowNACE = @"Torderel.Ixrenex.VVpro.StateKeys.AntragNeu.ShowNACE";

		/// <summary>
		/// GuiMessageStateKey - NACE auswählen
		/// </summary>
		public const string ShowNACEAuswaehlen = @"Torderel.Ixrenex.VVpro.StateKeys.ShowNACEBelege";
		/// <summary>
		/// NACE aus Einstellungsgriditems holen
		/// </summary>
		public const string ShowNACEfromVATRefundApp = @"Torderel.Ixrenex.VVpro.StateKeys.VATRefundApp.ShowNACEfromVATRefundApp";

		/// <summary>
		/// GuiMessageStateKey für die Form der Protokollansicht
		/// </summary>
		public const string ShowProtokoll = @"Torderel.Ixrenex.VVpro.StateKeys.Protokoll.ShowProtokoll";

		/// <summary>
		/// GuiMessageStateKey - Anstueßen der Übertragung im Controller und Datenaufbereitung
		/// </summary>
		public const string StarteUebertragung = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.StarteUebertragung";

		/// <summary>
		/// GuiMessageStateKey für Fenstertitel der Antragsanzeige
		/// </summary>
		public const string StateAntragDarstellungTitel = @"Torderel.Ixrenex.VVpro.StateKeys.AntragDarstellung.Titel";
		/// <summary>
		/// GuiMessageStateKey für Fenstertitel der Antragspaketanzeige
		/// </summary>
		public const string StateAntragspaketDarstellungTitel = @"Torderel.Ixrenex.VVpro.StateKeys.AntragspaketDarstellung.Titel";
		/// <summary>
		/// GuiMessageStateKey für Fenstertitel der Auswahl Belege
		/// </summary>
		public const string StateAuswahlBelegeTitel = @"Torderel.Ixrenex.VVpro.StateKeys.AuswahlBelege.Titel";
		/// <summary>
		/// GuiMessageStateKey für Fenstertitel der Belegdarstellung
		/// </summary>
		public const string StateBelegDarstellungTitel = @"Torderel.Ixrenex.VVpro.StateKeys.BelegDarstellung.Titel";
		/// <summary>
		/// GuiMessageStateKey für die Daten des Tree
		/// </summary>
		public const string StateLeistungsbeschreibungTreeData = @"Torderel.Ixrenex.VVpro.StateKeys.Leistungsbeschreibung.Tree";

		/// <summary>
		/// Schluessel zum lesen der Datenelemente der Leistungsbeschreibung in der Maske
		/// </summary>
		public const string StateLeistungsbeschreibungDatenelemente = "Torderel.Ixrenex.VVpro.StateKeys.Leistungsbeschreibung.Datenelemente";

		/// <summary>
		/// GuiMessageStateKey für Fenstertitel der Übersicht für die Protokolle
		/// </summary>
		public const string StateProtokollUebersichtTitel = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.UebersichtProtokolle.SmartPartTitel";
		/// <summary>
		/// content item state content for the sprachen a vohanden 眉bersetzungennn haben
		/// </summary>
		public const string StateSprachenVorhandeneUebersetzungen = @"Torderel.Ixrenex.VVpro.StateKeys.Uebersetzungsliste.SprachenVorhandeneUebersetzungen";

		/// <summary>
		/// GuiMessageStateKey für die Daten des Tree
		/// </summary>
		public const string StateUnternehmensaktivitaetTreeData = @"Torderel.Ixrenex.VVpro.StateKeys.Unternehmensaktivitaet.Tree";

		/// <summary>
		/// GuiMessage-Key - Übergibt das Bankkonto aus der SDD an die BankverbindungsMaske
		/// </summary>
		public const string UebergabeBankkontoSDDAnMaske = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.UebergabeBankkontoAusSDD";

		/// <summary>
		/// GuiMessageStateKey - Das in der MaskeBankverbindung aktuell ausgewählte SDDBank wird in der Einstellungsmaske angezeigt
		/// </summary>
		public const string UebergebeneSDDBankkontoAnzeigen = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.UebergebeneSDDBankkontoAnzeigen";

		/// <summary>
		/// Protokollinhalt wird auf die Oberfläche geladen
		/// </summary>
		public const string UebernehmeProtokollInhalt = @"Torderel.Ixrenex.VVpro.StateKeys.Protokoll.UebernehmeProtokollInhalt";

		/// <summary>
		/// GuiMessageStateKey - Die Übertragung soll im Controller abgebrochen werden
		/// </summary>
		public const string UebertragungAbbrechen = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungAbbrechen";

		/// <summary>
		/// GuiMessageStateKey - Die Übertragung ist beendet
		/// </summary>
		public const string UebertragungBeendet = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungBeendet";

		/// <summary>
		/// Flag for processing in GUI mode
		/// </summary>
		public const string ProtocolOperationInProgress = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.ProtocolOperationInProgress";

		/// <summary>
		/// GuiMessageStateKey -die aktuellen Informationen über die Übertragung
		/// </summary>
		public const string UebertragungFortschritt = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungFortschritt";
		/// <summary>
		/// GuiMessageStateKey - vorangegangene Übertragung soll zurück gesetzt werden
		/// </summary>
		public const string UebertragungRollback = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungRollback";

		/// <summary>
		/// GuiMessageStateKey - Informationen zur Übertragung
		/// </summary>
		public const string UebertragungsInfos = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungsInfos";

		/// <summary>
		/// GuiMessageStateKey - Informationen über den aktuellen Status der Übertragung
		/// </summary>
		public const string UebertragungsStatus = @"Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungsStatus";

		/// <summary>
		/// GuiMessageStateKey - Auftrag zur Aktualisierung der Antragsübersicht
		/// </summary>
		public const string UpdateAntraege = @"Torderel.Ixrenex.VVpro.StateKeys.Antrag.UpdateAntraege";
		/// <summary>
		/// GuiMessageStateKey - Auftrag zur Aktualisierung der Belegübersicht
		/// </summary>
		public const string UpdateBelege = @"Torderel.Ixrenex.VVpro.StateKeys.Beleg.UpdateBelege";
		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string VerknuepfteAntraegeHinzufuegen = @"Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.VerknuepfteAntraegeHinzufuegen";
		/// <summary>
		/// Schlüssel
		/// </summary>
		public const string VerknuepfteAntraegeLoeschen = @"Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.VerknuepfteAntraegeLoeschen";
		/// <summary>
		/// Kommando
		/// </summary>
		public const string VerknuepfteBelegeHinzufuegen = @"Torderel.Ixrenex.VVpro.StateKeys.VerknuepfteBelegeAktualisieren";
		/// <summary>
		/// Kommando
		/// </summary>
		public const string VerknuepftenBelegAufNullSetzen = @"Torderel.Ixrenex.VVpro.StateKeys.VerknuepftenBelegAufNullSetzen";
		/// <summary>
		/// Kommando
		/// </summary>
		public const string VerknuepftenBelegLoeschen = @"Torderel.Ixrenex.VVpro.StateKeys.VerknuepftenBelegLoeschen";

		/// <summary>
		/// Gui-Message, die die Wirtschaftsjahre vom gewünschten Berater zu Mandant anzeigt, um es
		/// im Workitem zu speichern
		/// </summary>
		public const string Wirtschaftsjahre = @"Torderel.Ixrenex.VVpro.StateKeys.Wirtschaftsjahre";

		/// <summary>
		/// GuiMessageStateKey - Auftrag zum Fertigstellen des User Wizards
		/// </summary>
		public const string WizardFertigstellen = @"Torderel.Ixrenex.VVpro.StateKeys.ZertifikatWizard.WizardFertigstellen";

		/// <summary>
		/// State key reporting that the certificate wizard failed its mandatory-field check. It
		/// shares the "ZertifikatWizard" segment with WizardFertigstellen and SaveZertifikat, so
		/// all wizard messages can be told apart only by their last segment.
		/// </summary>
		public const string WizardMandatoryFailed = @"Torderel.Ixrenex.VVpro.StateKeys.ZertifikatWizard.WizardMandatoryFailed";

		/// <summary>
		/// GuiMessageStateKey für die Form der Anbindung des XML-Erstellens
		/// </summary>
		public const string XMLErstellen = @"Torderel.Ixrenex.VVpro.Events.Antragspaket.XMLErstellen";

		/// <summary>
		/// GuiMessageStateKey für die Form der Anbindung von der Zertifikatmaske
		/// </summary>
		public const string ZertifikatMaske = @"Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.ZertifikatMaske";

		/// <summary>
		/// State used for activate the switching between old and new worflow
		/// </summary>
		public const string Nutzungsart = @"Torderel.Ixrenex.VVpro.StateKeys.Nutzungsart.State";
	}
}
