using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.StateModel;
using Torderel.Framework.ServiceModel;
using Torderel.Ixrenex.DDMA.External.Interface;
using System.Collections.Generic;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Framework.Dataelements;
using Torderel.Framework.PresentationModel.Workspaces;
using System.Linq;
using System.IO;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public partial class BelegNeuController
    {
        /// <summary>
        /// Handles the request to close with unsaved changes; setting Cancel to true reports that
        /// changes exist and the close has to be confirmed.
        /// </summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.BelegRequestUnsavedChanges", ThreadOption.UserInterface)]
        public void OnRequestUnsavedChanges(object sender, CancelEventArgs cancelEventArgs)
        {
            // Start from "no unsaved changes" so the result depends only on the two checks below.
            cancelEventArgs.Cancel = false;
            try
            {
                //
                //da momentan evtl. noch im Anlegen-Modus:
                //sofern die Werte überhaupt noch NICHT gesichert wurden,
                //überhaupt das Abbruchfenster anzeigen, da bis Button "Speichern" gedrückt wird,
                //da stellt sich ja nicht das Problem, ob schon invalide Werte vorhanden sind.
                if (AdditionalChangedDirtyFlag)
                {
                    // Changes not tracked by the config manager (attached document removed, etc.)
                    // count as unsaved on their own, so the comparison below is skipped.
                    cancelEventArgs.Cancel = true;
                    return;
                }

                // Get with true requires the service to be registered; a missing service throws
                // here and lands in the catch.
                IConfigChangedManager _ConfigChangedManager = ((WorkItem)base.WorkItem).Services.Get<IConfigChangedManager>(true);

                if (_ConfigChangedManager.HasVVBelegChanged(BelegMaske))
                    cancelEventArgs.Cancel = true;
            }
            catch (Exception top)
            {
                // The exception is traced and shown, then rethrown so the close request does not
                // quietly go ahead.
                EuvvExceptionHandler.TraceAndShowException(top, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Only sets a WorkItem state value; whoever subscribes to "CreateVVBeleg" creates the new
        /// voucher, either as a copy of the current one or empty.
        /// </summary>
        internal void CreateNewBeleg(bool duplicate)
        {
            if (duplicate)
                ((WorkItem)base.WorkItem).State["CreateVVBeleg"] = enumCreateNew.copyActualBeleg;
            else
                ((WorkItem)base.WorkItem).State["CreateVVBeleg"] = enumCreateNew.newBeleg;
        }

        internal void ShowMandatoryErrorMessage()
        {
            // Bitte erfassen Sie alle Pflichtfelder (mit Stern gekennzeichnet).
            messageService.ShowModal(this.torderelManager.IRWPlugInModeEnabled, "EVV00002");
        }

        public DataTable LieferantenTable { get; set; }
        public bool AdditionalChangedDirtyFlag { get; set; }

        /// <summary>
        /// The id is not used; a voucher holds at most one digital document, so removing it clears
        /// the whole slot.
        /// </summary>
        internal void DeleteDigitalerBeleg(string id)
        {
            this.belegMaske.MaskeDigitalerBeleg = null;
            LoadDigitalerBelegGrid();
            // Removing the document is not seen by the config change check, so the extra flag
            // makes the close prompt still appear.
            this.AdditionalChangedDirtyFlag = true;
        }

        #region digitaler Beleg öffnen

        [ServiceDependency(Type = typeof(IEuvvStartProcess), Required = true)]
        public IEuvvStartProcess startProcess { get; set; }

        /// <summary>
        /// Writes the stored blob to a file with a fresh GUID name in the tenant's temp folder (to the
        /// file itself when a full file name is handed, as Enter's save dialog does) and
        /// opens it through the shell, so repeated opens never collide over one file name.
        /// </summary>
        internal void OpenDigitalerBeleg(string extension)
        {
            try
            {
                string fullDocFilePath = extension;
                if (Path.IsPathRooted(extension))
                    File.WriteAllBytes(extension, this.belegMaske.MaskeDigitalerBeleg.GetBelegBlob());
                else
                    fullDocFilePath = this.torderelManager.TempPathMdtSpezific.WriteFileToTempFolder(Guid.NewGuid() + extension, this.belegMaske.MaskeDigitalerBeleg.GetBelegBlob(), true);
                startProcess.StartProcess(Path.GetDirectoryName(fullDocFilePath), Path.GetFileName(fullDocFilePath));
            }
            catch (System.ComponentModel.Win32Exception w32ex)
            {
                var msgPara = new object[] { extension };
                // Native error 1155 means no application is associated with the extension; it gets
                // its own message with the extension, and all other Win32 errors are only traced
                // and shown.
                if (w32ex.NativeErrorCode == 1155)
                {
                    //Unbekannte Funktion: Beim Öffnen der Datei wird ein Fehler erzeugt. (Sie haben auf dem PC evtl. keine Anwendung zum Öffnen des Dokumentes installiert?) [1155]
                    messageService.ShowModal(false, "EVV00124", msgPara);
                }
                else
                {
                    EuvvExceptionHandler.TraceAndShowException(w32ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                }
            }
            catch (Exception exOvAll)
            {
                // Errors other than Win32 are rethrown after they are shown, unlike the Win32
                // branch, which swallows them.
                EuvvExceptionHandler.TraceAndShowException(exOvAll, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        #endregion // digitaler Beleg öffnen

        #region Leistungsbeschreibung bearbeiten
        /// <summary>
        /// Called when the service description form sends back an entry; Id -1 means a new entry,
        /// any other Id updates the existing row with that Id.
        /// </summary>
        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.ShowLeistungsbeschreibung", ThreadOption.UserInterface)]
        public void OnLBLaden(object sender, StateChangedEventArgs e)
        {
            // Only the code decides the text, so a description typed into the form is replaced
            // whenever a code is present.
            structLeistungsbeschreibungenIRW lb = (structLeistungsbeschreibungenIRW)e.NewValue;

            // Ergänzungen werden nicht übergeben weil sich der Beschreibungstext über seine Codes ergibt ...
            // der Würfel "Eigene Auswahl" (-> Sprache!) kann also nicht bedacht werden ...
            if (!string.IsNullOrEmpty(lb.Code)) // EUVV-494:  LB-Beschreibung nur berechnen, wenn Code vorhanden
                lb.Beschreibung = FormatiereLeistungsbeschreibung(lb.Code);

            // A code counts as present when another row holds it; an edit that keeps its own
            // code changes its row.
            if (AlreadyExists(lb))
            {
                // Die Leistungsbeschreibung ist bereits im Beleg enthalten
                messageService.ShowModal(false, "EVV00155");
            }
            else
            {
                if (lb.Id == -1)
                {
                    // neue Leistungsbeschreibung einfügen

                    DataRow row = dsLeistungsbeschreibungen.Tables[0].NewRow();
                    // The Id above the highest listed one: with rows 1,3 the new row gets 4.
                    row[0] = dsLeistungsbeschreibungen.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Id"])).DefaultIfEmpty().Max() + 1; //Id temporär vergeben, um MaxZeichenNr zu zählen
                    row[1] = lb.Code;
                    row[2] = lb.Beschreibung;
                    row[3] = lb.Sprache;
                    row[4] = lb.Ergaenzung;
                    dsLeistungsbeschreibungen.Tables[0].Rows.Add(row);
                }
                else
                {
                    // Bestehende Leistungsbeschreibung updaten
                    foreach (DataRow row in dsLeistungsbeschreibungen.Tables[0].Rows)
                    {
                        // Only rows with a matching Id are changed; if no row matches, nothing is
                        // updated and no message is shown.
                        if (Convert.ToInt32(row["Id"]) != lb.Id)
                            continue;
                        row["Id"] = lb.Id;
                        row["Code"] = lb.Code;
                        row["Ergänzung"] = lb.Ergaenzung;
                        row["Sprache"] = lb.Sprache;
                        row["Beschreibung"] = lb.Beschreibung;
                    }
                }

                // Daten für IRW-LBFormular - (das Übergabeobjekt fehlte bisher!) -> auch mit 2. Typen-State eine Instanz erzeugen!
                // Ansonsten können nacheinander mehrfach gleichartige Workitems erzeugt werden ...
                if (BelegMaske.LBListe != null)
                    BelegMaske.LBListe.Clear();
                else
                    BelegMaske.LBListe = new List<IImportLBList>();

                // Datatable auslesen und Liste erzeugen
                foreach (DataRow row in dsLeistungsbeschreibungen.Tables[0].Rows)
                {
                    // LBListe is rebuilt from the table every time, so the table is the single
                    // source and the list always reflects it after this handler.
                    IImportLBList lbListe = dataManager.GetNewImportLBList();
                    lbListe.Id = Convert.ToInt32(row["Id"]);
                    lbListe.Code = row["Code"].ToString();
                    lbListe.Ergaenzung = row["Ergänzung"].ToString();
                    lbListe.Sprache = row["Sprache"].ToString();
                    lbListe.Beschreibung = row["Beschreibung"].ToString();

                    BelegMaske.LBListe.Add(lbListe);
                }
            }
        }

        /// <summary>
        /// Linear scan comparing code strings, skipping the edited row itself (its Id); an empty
        /// code matches any other row with an empty code.
        /// </summary>
        private Boolean AlreadyExists(structLeistungsbeschreibungenIRW leistungsbeschreibung)
        {
            for (int iCounter = 0; iCounter < dsLeistungsbeschreibungen.Tables[0].Rows.Count; iCounter++)
            {
                DataRow attDataRow = dsLeistungsbeschreibungen.Tables[0].Rows[iCounter];
                if (attDataRow["Code"].ToString() == leistungsbeschreibung.Code && Convert.ToInt32(attDataRow["Id"]) != leistungsbeschreibung.Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the text for a dotted code level by level, for example "A.B.C" becomes the
        /// descriptions of "A", "A.B" and "A.B.C" joined with " ● ". Parts after the third are
        /// ignored.
        /// </summary>
        private String FormatiereLeistungsbeschreibung(string leistungsbeschreibungCode)
        {
            String leistungsbeschreibung = String.Empty;
            // Split always returns at least one element, so the Length > 0 test always holds, even
            // for an empty string.
            String[] code = leistungsbeschreibungCode.Split('.');
            if (code.Length > 0)
                leistungsbeschreibung = dataManager.ReadSingleGoodsDescriptionCodes(code[0]).Beschreibung;
            if (code.Length > 1)
                leistungsbeschreibung = leistungsbeschreibung + " \u25CF " + dataManager.ReadSingleGoodsDescriptionCodes(code[0] + "." + code[1]).Beschreibung;
            if (code.Length > 2)
                leistungsbeschreibung = leistungsbeschreibung + " \u25CF " + dataManager.ReadSingleGoodsDescriptionCodes(code[0] + "." + code[1] + "." + code[2]).Beschreibung;

            return leistungsbeschreibung;
        }

        /// <summary>
        /// + ggf. mehrere Einträge löschen
        /// </summary>
        /// <param name="selectedIds">Sammlung von IDs, die gelöscht werden sollen</param>
        /// <membername>RemoveLB</membername>
        internal void RemoveLB(List<string> selectedIds)
        {
            // Liste auslesen und entsprechende Treffer löschen
            for (int i = 0; i <= BelegMaske.LBListe.Count - 1; i++)
            {
                // After a removal i is decremented so the element that moved into slot i is
                // checked too; every selected Id is compared as an int, and a non-numeric id
                // throws FormatException.
                IImportLBList lbListe = BelegMaske.LBListe[i];
                foreach (string idsToDelete in selectedIds)
                {
                    if (lbListe.Id == Convert.ToInt32(idsToDelete))
                    {
                        BelegMaske.LBListe.Remove(lbListe);
                        i--;
                        break;
                    }
                }
            }

            // Datatable auslesen und entsprechende Treffer löschen
            for (int i = 0; i <= dsLeistungsbeschreibungen.Tables[0].Rows.Count - 1; i++)
            {
                // In this table Ids are compared as strings, so "01" in the selection would not
                // match row Id "1" here although it does match in the list above.
                DataRow row = dsLeistungsbeschreibungen.Tables[0].Rows[i];
                foreach (string idsToDelete in selectedIds)
                {
                    if (row["Id"].ToString() == idsToDelete)
                    {
                        // Delete on a row added since the last AcceptChanges removes it outright,
                        // and the i-- relies on that. A row loaded and then accepted would only be
                        // marked Deleted and stay in Rows.
                        row.Delete();
                        i--;
                        break;
                    }
                }
            }
        }
        #endregion // Leistungsbeschreibung bearbeiten

        #region LBFormular berabeiten aufrufen
        // Laden LBFormular  (beim LB bearbeiten)
        internal void LoadLeistungsbeschreibung(string selectedId)
        {
            // Passes the selected entry to the form through state; the description is left empty
            // because it is rebuilt from the code when the form returns.
            foreach (DataRow row in dsLeistungsbeschreibungen.Tables[0].Rows)
            {
                structLeistungsbeschreibungenIRW lb = new structLeistungsbeschreibungenIRW();
                if (row["Id"].ToString() == selectedId)
                {
                    lb.Code = row["Code"].ToString();
                    lb.Ergaenzung = row["Ergänzung"].ToString();
                    lb.Sprache = row["Sprache"].ToString();
                    lb.Beschreibung = "";
                    lb.Id = Convert.ToInt32(row["Id"]);

                    State["Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.SelectedLBfromIRWImport"] = lb;
                    break;
                }
            }
        }
        #endregion // LBFormular berabeiten aufrufen

        #region digitaler Beleg - DDMA, Dateiauswahl, Viewer aufrufen
        // Öffnen DDMA-Schnittstelle
        internal void AddDigitalerBelegFromDDMA()
        {
            // Picks a document in the DMS, loads its bytes and attaches it as the digital
            // document, recording its origin as DK, DS or SO depending on the active DMS.
            try
            {
                IDDMAManager ddmaManager = ((WorkItem)base.WorkItem).Services.Get<IDDMAManager>();
                // Stops early with a message of its own when no DMS is active, before any
                // selection dialog opens.
                if (!EnsureAnyDmsIsActive()) // no DMS is active - errror message raised
                    return;

                // Dokument wählen und Dateiinfos dazu zurückliefern
                string applikationsgruppe = einstellungenManager.ReadEinstellung(EinstellungenScope.Programm, Einstellungen.APP_GRP);
                string applikation = einstellungenManager.ReadEinstellung(EinstellungenScope.Programm, Einstellungen.APP);
                string Dokumententyp = einstellungenManager.ReadEinstellung(EinstellungenScope.Programm, Einstellungen.DOCTYP);
                string zentraleMandantenNummer = torderelManager.CurrentContext.ZentraleMandantNummer;
                DDMADocument docGuid;

                // The empty argument is passed positionally to the DMS call; only NoError lets
                // the method continue.
                ErrorCodes ret = ddmaManager.GetDocumentGUIDSingleSelect(applikation, applikationsgruppe, "", Dokumententyp, zentraleMandantenNummer, out docGuid);
                EuvvExceptionHandler.TraceDDMAErrorCodeReturnValuesIfNotOK(ddmaManager, "GetDocumentGUID", ret, "Torderel.Ixrenex.VVpro.TraceCategory");

                if (ret != ErrorCodes.NoError && ret != ErrorCodes.Cancel)
                    return;

                // On Cancel a message is shown and nothing is attached.
                if (ret == ErrorCodes.Cancel)
                {
                    messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00145");
                    return;
                }

                // Dokumentenstream holen
                DMSDokumentInfos dmsDokumentInfos;
                byte[] binaryData;
                // Any return other than 0, or missing data, ends the method silently after
                // tracing; only DocumentNotFound is reported to the user.
                ErrorCodes retValDocStream = ddmaManager.GetDocumentStreamFromGuid(docGuid.uniqueDocId, out dmsDokumentInfos, out binaryData);
                EuvvExceptionHandler.TraceDDMAErrorCodeReturnValuesIfNotOK(ddmaManager, "GetDocumentStreamFromGuid", retValDocStream, "Torderel.Ixrenex.VVpro.TraceCategory");

                if (retValDocStream == ErrorCodes.DocumentNotFound)
                {
                    messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00146");
                    return;
                }

                if (binaryData == null || retValDocStream != 0)
                    return;

                // Ergebnis speichern
                if (binaryData.Length > 0)
                {
                    // "SO" stays the origin when the active DMS cannot be read or is neither Doc
                    // nor Dms.
                    string herkunft = "SO";
                    DMSType dms;
                    ErrorCodes retValGetActiveDMS = ddmaManager.GetActiveDMS(out dms);
                    EuvvExceptionHandler.TraceDDMAErrorCodeReturnValuesIfNotOK(ddmaManager, "retValGetActiveDMS", retValGetActiveDMS, "Torderel.Ixrenex.VVpro.TraceCategory");
                    if (retValGetActiveDMS == ErrorCodes.NoError)
                    {
                        if (dms == DMSType.Doc)
                            herkunft = "DK";
                        else if (dms == DMSType.Dms)
                            herkunft = "DS";
                    }
                    // The DMS path serves as the file name, so its extension decides whether the
                    // file type is allowed.
                    AddDigitalerBeleg(binaryData, dmsDokumentInfos.Pfad, herkunft, dmsDokumentInfos.Dokumentbeschreibung);
                }
            }
            catch (Exception e)
            {
                EuvvExceptionHandler.TraceAndShowException(e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Returns false and shows EVV00122 only for DMSType.None; an error code from GetActiveDMS
        /// is just traced, and dms is then judged as it stands.
        /// </summary>
        private bool EnsureAnyDmsIsActive()
        {
            IDDMAManager ddmaManager = ((WorkItem)base.WorkItem).Services.Get<IDDMAManager>();
            DMSType dms;
            ErrorCodes retValGetActiveDMS = ddmaManager.GetActiveDMS(out dms);
            EuvvExceptionHandler.TraceDDMAErrorCodeReturnValuesIfNotOK(ddmaManager, "GetActiveDMS", retValGetActiveDMS, "Torderel.Ixrenex.VVpro.TraceCategory");

            if (dms == DMSType.None)
            {
                // "Es ist kein DMS aktiv (DMS, DokuMenta plus) oder evtl. kann nur von einem Programm gleichzeitig auf das DMS zugegriffen werden."
                messageService.ShowModal(false, "EVV00122");
                return false;
            }
            return true;
        }

        // Öffnen Dateiauswahl
        internal void AddDigitalerBelegFromFileSystem(string fileName)
        {
            // Reads the whole file into memory before the type and size checks; IO errors go
            // straight to the caller.
            byte[] binaryData = File.ReadAllBytes(fileName);
            AddDigitalerBeleg(binaryData, fileName, "FS", "");
        }

        /// <summary>
        /// Aktualisiert das MaskeDigitalerBeleg-State-Objekt und die Anzeige zum digitalen Beleg.
        /// </summary>
        /// <param name="binaryData">Binärdaten des digitalen Belegs.</param>
        /// <param name="fileName">Name der Datei (mit Extention).</param>
        /// <param name="herkunft">Herkunft des digitalen Belegs. (FS == Dateisystem, DK/DS == aktives DMS, SO == sonstige).</param>
        /// <param name="beschreibung">Beschreibung des Dokuments; ist sie leer, wird der Dateiname verwendet.</param>
        private void AddDigitalerBeleg(byte[] binaryData, string fileName, string herkunft, string beschreibung)
        {
            // The extension is compared case-insensitively and without the dot, so ".Pdf" and
            // "PDF" count the same; a name with no extension checks against the empty string.
            string extension = Path.GetExtension(fileName);

            // Zulässige Dateitypen pruefen
            Boolean fileTypeAllowed = Globals.Limits.AllowedDigiBelegFileTypes.Contains(extension.ToUpperInvariant().Replace(".", ""));

            if (fileTypeAllowed == false)
            {
                // Der Importversuch ist an einer nicht unterstützten Datei gescheitert. …
                messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00017");
            }
            else
            {
                // Dateigröße in Byte
                int length = binaryData.GetLength(0);

                // Groeße der Datei auf 4MB (1048576 * 4 = 4194304) pruefen, da das Feld "IdBelegBlob" in der Datenbank ein Format von Halfword hat.
                if (length > 4 * 1048576)
                {
                    // Digitaler Beleg konnte nicht hinzugefügt werden. Die maximale Dateigröße beträgt 4 MB. [4194304]
                    messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00018");
                } 
                else
                {
                    // Aktualisiert das digitale Beleg - Objekt.
                    string attTempName = Path.GetFileNameWithoutExtension(fileName);

                    // Reuses an existing document object, so a new attachment replaces the
                    // previous one rather than adding a second.
                    if (BelegMaske.MaskeDigitalerBeleg == null)
                        BelegMaske.MaskeDigitalerBeleg = dataManager.GetNewMaskeDigitalerBeleg();

                    BelegMaske.MaskeDigitalerBeleg.QuelleReferenzId = fileName;
                    BelegMaske.MaskeDigitalerBeleg.Quelle = herkunft;
                    if (!string.IsNullOrEmpty(beschreibung))
                        BelegMaske.MaskeDigitalerBeleg.Dateiname = beschreibung;
                    else
                        BelegMaske.MaskeDigitalerBeleg.Dateiname = attTempName;
                    // The stored type is the extension without its dot; it stays empty when the
                    // name has no extension.
                    BelegMaske.MaskeDigitalerBeleg.Dateityp = String.IsNullOrEmpty(extension) ? "" : extension.Replace(".", "");
                    BelegMaske.MaskeDigitalerBeleg.GroesseBlob = length;
                    BelegMaske.MaskeDigitalerBeleg.SetBelegBlob(binaryData);

                    LoadDigitalerBelegGrid();
                }
            }
        }
        #endregion // digitaler Beleg - DDMA, Dateiauswahl, Viewer aufrufen

        #region Hilfe zum Erstattungsumfang
        /// <summary>
        /// Opens the help topic for the refund scope with the main window as owner; if no link is
        /// registered, nothing happens.
        /// </summary>
        internal void ShowErstattungsumfangHilfe()
        {
            IHelpManager helpManager = ((WorkItem)base.WorkItem).Services.Get<Torderel.Framework.PresentationModel.Help.IHelpManager>();
            IShellWorkItem shellWorkItem = ((WorkItem)base.WorkItem).Services.Get<IShellWorkItem>();
            IShellWorkspace shell = shellWorkItem.Shell;
            IHelpLink helpLink = helpManager.GetHelpLink("HelpLink.EUVV.BelegDaten.LautBeleg.Erstattunsumfang");
            if (helpLink != null)
                helpLink.Execute(new HelpObjectInfo(shell.MainWindow.PlatformObject));
        }
        #endregion

        /// <summary>
        /// Closes this mask when the voucher it shows has been deleted elsewhere; any other id is
        /// ignored.
        /// </summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.CloseDeletedBelege")]
        public void OnAntragLaden(object sender, DataEventArgs<int> idBeleg)
        {
            try
            {
                int attIdBeleg = idBeleg.Data;

                if (attIdBeleg == belegMaske.IdBeleg)
                    ((WorkItem)base.WorkItem).Terminate();
            }
            catch (Exception ddmaOvAll)
            {
                EuvvExceptionHandler.TraceAndShowException(ddmaOvAll, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                throw;
            }
        }

        /// <summary>
        /// Counts the rows now in the grid; deleted rows still in the table would be counted too.
        /// </summary>
        internal bool MaxLBsReached()
        {
            // Anzahl vorhandener LBs ermitteln
            int cntLbsActual = dsLeistungsbeschreibungen.Tables[0].Rows.Count;

            // mehr als 15 LBs nicht zulässig (Filtertabelle in ISC ist limitiert)
            if (cntLbsActual >= Globals.Limits.MaxLeistungsbeschreibungen)
            {
                // „Sie können nur bis zu %1 Leistungsbeschreibungen an einen Beleg anfügen.“
                messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00070", new object[] { Globals.Limits.MaxLeistungsbeschreibungen });
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sets the voucher id in state; the subscriber to DoBelegValidation carries out the
        /// validation.
        /// </summary>
        internal void ValidateBeleg()
        {
            ((WorkItem)base.WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.Beleg.DoBelegValidation"] = BelegMaske.IdBeleg;
        }


        /// <summary>
        /// Standard dispose pattern; with no finalizer, SuppressFinalize does no harm.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// isDisposed is set even when disposing is false, so a later Dispose(true) would skip the
        /// DataSets.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    DisposeDataSets();
                }
            }
            isDisposed = true;
        }

        /// <summary>
        /// Every DataSet is null-checked because LoadLieferantenGrid replaces dsLieferanten, and
        /// fields are public and may be reset from outside.
        /// </summary>
        private void DisposeDataSets()
        {
            if (dsColNamesDigitalerBeleg != null) dsColNamesDigitalerBeleg.Dispose();
            if (dsColNamesBusinessDescription != null) dsColNamesBusinessDescription.Dispose();
            if (dsColNamesWaehrungen != null) dsColNamesWaehrungen.Dispose();
            if (dsColNamesRefundCountry != null) dsColNamesRefundCountry.Dispose();
            if (dsColNamesSachverhalt != null) dsColNamesSachverhalt.Dispose();
            if (dsLieferanten != null) dsLieferanten.Dispose();
            if (dsColNamesSupplierCountry != null) dsColNamesSupplierCountry.Dispose();
            if (dsLeistungsbeschreibungen != null) dsLeistungsbeschreibungen.Dispose();
        }


        /// <summary>
        /// Asks the tab limit service for room for one more tab; when there is none, the user is
        /// told and false is returned.
        /// </summary>
        internal bool PossibleToOpen()
        {
            IMaxOpenTabsService _maxOpenTabsService = ((WorkItem)base.WorkItem).Services.Get<IMaxOpenTabsService>(true);
            if (_maxOpenTabsService.PossibleToOpenNumberOfTabs(1))
            {
                return true;
            }
            else
            {
                // Es sind bereits die maximal möglichen Registerkarten geöffnet. Um eine weitere zu öffnen, schließen Sie bitte eine der geöffneten.  
                messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00149");
                return false;
            }
        }
    }
}
