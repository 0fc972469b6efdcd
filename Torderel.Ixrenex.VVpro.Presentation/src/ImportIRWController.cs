#region using directives
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.EventModel;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Dataelements;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Globals;
using Torderel.Ixrenex.VVpro.Interface;
using System.Drawing;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.MicroKernel;
using Torderel.Ixrenex.DDMA.External.Interface;
#endregion

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Steuert die Laufzeit der ImportIRWView
    /// </summary>
    public sealed class ImportIRWController : Controller, INotifyPropertyChanged, IDisposable
    {
        #region Private Attributes
        private IDataManager dataManager;
        private IDataelementManager dataelementManager;
        private ICalculationManager calcManager;
        private IMessageService messageService;
        private IResourceDataManager resourceDataManager;
        private IDDMAManager ddmaManager;
        #endregion

        #region Internal Attributes
        public System.Data.DataSet dsRefundCountrys;      //Liste der Erstattungsstaaten
        public System.Data.DataSet dsCurrency;            //Liste der Währungen
        public System.Data.DataSet dsLeistungsbeschreibungen;
        public System.Data.DataSet dsBelegeDisplayItemsList;
        #endregion

        #region Private Attributes
        private ITorderelManager torderelManager;
        private System.Data.DataSet dslistVVBelege;           //IRW-Belege für vorhandenen Lieferanten
        public System.Data.DataSet dslieferanten;             //Liste der vorhandenen Lieferanten
        private System.Data.DataSet dslieferantenAnzeige;     //Liste der zu importierenden Lieferanten
        private System.Data.DataSet dskontoblatt;                 //Liste der Kontoblätter
        private System.Data.DataSet dswirtschaftsjahre;           //Liste der verfügbaren WJs
        #endregion

        #region Public Attributes
        public ISingleValueEnumerationDataelement deCountryEU { get; set; }
        public ISingleValueEnumerationDataelement deCurrency { get; set; }
        #endregion

        #region EventHandler
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        private void LoadDataelements()
        {
            foreach (ISingleValue SVi in this.deCountryEU.SingleValues)
            {
                // DE is left out because it cannot be a refund country in this list.
                if (SVi.InternalValue != "DE")
                {
                    DataRow orw = this.dsRefundCountrys.Tables[0].NewRow();

                    orw[0] = SVi.InternalValue;
                    orw[1] = SVi.DisplayString;

                    this.dsRefundCountrys.Tables[0].Rows.Add(orw);
                }
            }
            // Fügt die Währungen in den Data-Set ein.

            foreach (ISingleValue SVi in this.deCurrency.SingleValues)
            {
                // EUR is added first so that it heads the currency list; the loop below adds all
                // other currencies after it.
                if (SVi.InternalValue == "EUR")
                {
                    DataRow orw = this.dsCurrency.Tables[0].NewRow();
                    orw[0] = SVi.InternalValue;
                    orw[1] = SVi.DisplayString;
                    this.dsCurrency.Tables[0].Rows.Add(orw);
                    break;
                }
            }
            foreach (ISingleValue SVi in this.deCurrency.SingleValues)
            {
                if (SVi.InternalValue != "EUR")
                {
                    DataRow orw = this.dsCurrency.Tables[0].NewRow();
                    orw[0] = SVi.InternalValue;
                    orw[1] = SVi.DisplayString;
                    this.dsCurrency.Tables[0].Rows.Add(orw);
                }
            }
        }

        #region Constructors
        /// <summary>
        /// Erzeugt eine Instanz der Klasse ImportIRWController.
        /// </summary>
        /// <param name="dataManager">Eine Manager-Implementierung der Datenschicht</param>
        /// <param name="dataelementManager">Der Dataelement-Manager</param>
        [InjectionConstructor]
        public ImportIRWController(
            [ServiceDependency] IDataManager dataManager,
            [ServiceDependency] IDataelementManager dataelementManager,
            [ServiceDependency] ICalculationManager calcManager,
            [ServiceDependency] IMessageService messageService,
            [ServiceDependency] IResourceDataManager resourceDataManager,
            [ServiceDependency] IDDMAManager ddmaManager,
            [ServiceDependency] ITorderelManager torderelManager)
        {
            this.torderelManager = torderelManager;
            this.dataManager = dataManager;
            this.dataelementManager = dataelementManager;
            this.calcManager = calcManager;
            this.messageService = messageService;
            this.resourceDataManager = resourceDataManager;
            this.ddmaManager = ddmaManager;

            this.dsRefundCountrys = new DataSet();
            System.Data.DataTable table = new DataTable("DataTable");
            table.Columns.Add("Kürzel");
            table.Columns.Add("Land");
            this.dsRefundCountrys.Tables.Add(table);
            this.dsCurrency = new DataSet();
            table = new DataTable("DataTable");
            table.Columns.Add("Kürzel");
            table.Columns.Add("Währung");
            this.dsCurrency.Tables.Add(table);

            // #3395: IRW-Import: neu: Lesitungsbeschreibungen
            this.dsLeistungsbeschreibungen = new DataSet();
            table = new DataTable("DataTable");
            table.Columns.Add("Id");
            table.Columns.Add("Code");
            table.Columns.Add("Beschreibung");
            table.Columns.Add("Sprache");
            table.Columns.Add("Ergänzung");
            this.dsLeistungsbeschreibungen.Tables.Add(table);
            // DE-Dataelements holen -->
            IProjectInventory MyDataelementInventory = dataelementManager.GetProjectInventory("Torderel.Ixrenex.VVpro.ProjectInventory");
            this.deCountryEU = MyDataelementInventory.GetDataelement<ISingleValueEnumerationDataelement>(5);
            this.deCurrency = MyDataelementInventory.GetDataelement<ISingleValueEnumerationDataelement>(3);
            this.LoadDataelements();

            this.dsBelegeDisplayItemsList = new DataSet();
            table = new DataTable("DataTable");
            table.Columns.Add("Id");
            table.Columns.Add("Status").DataType = typeof(Image);
            table.Columns.Add("Anmerkung zum Status");
            table.Columns.Add("Digitaler Beleg").DataType = typeof(Image);
            table.Columns.Add("Belegdatum").DataType = typeof(DateTime);
            table.Columns.Add("Belegnummer");
            table.Columns.Add("Umsatz");
            table.Columns.Add("Währung");
            table.Columns.Add("Erstattungsstaat");
            table.Columns.Add("Gegenkonto");
            table.Columns.Add("Stapel");
            table.Columns.Add("Text");
            this.dsBelegeDisplayItemsList.Tables.Add(table);
        }
        #endregion

        #region Properties
        /// <summary>
        ///  #3395: neu
        /// </summary>
        public System.Data.DataSet dsListVVBelege
        {
            get
            {
                return this.dslistVVBelege;
            }
            set
            {
                EuvvExceptionHandler.TraceMessageVerbose("[IN] Setter dsListVVBelege in IRWImportController");
                this.dslistVVBelege = value;
                // The display list is rebuilt before the UI is notified, so bindings never see the
                // new source with an old display list.
                this.PrepareListForShow();
                this.UpdateDataBindings();
                EuvvExceptionHandler.TraceMessageVerbose("[OUT] Setter dsListVVBelege in IRWImportController.");
            }
        }

        /// <summary>
        /// Liefert den Anzeigetext zu einem Fehlercode beim Import eines digitalen Beleges.
        /// </summary>
        public string GetErrorTextForDigiBelegFromErrorCode(ImportIrwDigiBelegErrorCodes errorCode)
        {
            switch (errorCode)
            {
                case ImportIrwDigiBelegErrorCodes.DigiBelegFileTooLarge:
                    return "Digitaler Beleg kann nicht übernommen werden. Datei zu groß. Maximal können 5MB pro Antrag übermittelt werden.";
                case ImportIrwDigiBelegErrorCodes.DigiBelegFileTypeNotAllowed:
                    return "Digitaler Beleg kann nicht übernommen werden. Dateityp nicht erlaubt. Nur PDF, TIFF und JPEG möglich.";
                case ImportIrwDigiBelegErrorCodes.MultiPageDocument:
                    return "Digitaler Beleg kann nicht übernommen werden. Mehrseitige Rechnungen müssen vor Import in eine Datei zusammengeführt werden.";
                case ImportIrwDigiBelegErrorCodes.DDMANotAccessible:
                    return "Digitaler Beleg kann nicht übernommen werden. Auf die DDMA Schnittstelle konnte nicht zugegriffen werden. Möglicherweise ist die Schnittstelle nicht installiert.";
                case ImportIrwDigiBelegErrorCodes.BelegsourceNotSupported:
                    return "Digitaler Beleg kann nicht übernommen werden. Nur TORDEREL DMS und Dokumentenablage werden als Quellsystem unterstützt.";
                default:
                    return string.Empty;
            }
        }

        public string GetAnmerkungZumStatus(string id)
        {
            DataRow dispRow = GetDataRow(id, dsBelegeDisplayItemsList);
            if (dispRow == null) return string.Empty;
            // A missing row or an empty remark gives an empty string, never null.
            string s = dispRow["Anmerkung zum Status"] as string;
            if (s == null) return string.Empty;
            return s;
        }

        public string GetErrorTextForDigiBelegFromId(string id)
        {
            DataRow dispRow = GetDataRow(id, dsListVVBelege);
            if (dispRow == null) return string.Empty;
            // A missing row or code gives an empty text; unknown codes map to an empty string.
            int? digiBelegErrorCode =  dispRow["DigiBelegError"] as int?;
            if (digiBelegErrorCode == null) return string.Empty;
            return GetErrorTextForDigiBelegFromErrorCode((ImportIrwDigiBelegErrorCodes)digiBelegErrorCode.Value);
        }

        private DataRow GetDataRow(string id, DataSet ds)
        {
            // An empty id finds nothing. Otherwise the first row whose Id string is equal is
            // returned.
            if (string.IsNullOrEmpty(id)) return null;
            DataRow drFound = null;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string s = dr["Id"] as string;
                if (s == id)
                {
                    drFound = dr;
                    break;
                }
            }
            return drFound;
        }

        /// <summary>
        /// Bereitet die Liste der aus dem Kontoblatt eingelesenen VVBelege für die Anzeige vor.
        /// IMMER aufrufen, bevor die Liste angezeigt wird.
        /// #3395: neu
        /// </summary>
        private void PrepareListForShow()
        {
            // DisplayItems aus VVBelegen erzeugen.

            // Zuerst: Alle Strings um Whitespaces bereinigen
            if (this.dslistVVBelege != null)
            {
                foreach (System.Data.DataColumn dc in dslistVVBelege.Tables[0].Columns)
                {
                    if (dc.DataType == typeof(string))
                    {
                        foreach (System.Data.DataRow theRow in dslistVVBelege.Tables[0].Rows)
                        {
                            // Every string column is trimmed once on load, and DBNull becomes an
                            // empty string here, so later string comparisons work on trimmed
                            // values.
                            theRow[dc] = theRow[dc].ToString().Trim();
                        }
                    }
                }
            }

            Image imgDigiBeleg = resourceDataManager.Get<Image>("anhang");
            Image imgWarning = resourceDataManager.Get<Image>("warning");

            
            dsBelegeDisplayItemsList.Tables[0].Clear();
            if (this.dslistVVBelege != null)
            {
                foreach (DataRow row in this.dslistVVBelege.Tables[0].Rows)
                {
                    EuvvExceptionHandler.TraceMessageVerbose("Bearbeite Datensatz.");
                    //Zeile in displayDataset hinzufügen:
                    DataRow displayRow = this.dsBelegeDisplayItemsList.Tables[0].NewRow();
                    // The error code is reset on every preparation so a code from an earlier pass
                    // never sticks to a row that is now valid.
                    row["DigiBelegError"] = ImportIrwDigiBelegErrorCodes.None;
                    displayRow["Id"] = row["Id"];
                    EuvvExceptionHandler.TraceMessageVerbose("DisplayRow[id]={0}", displayRow["Id"]);

                    //Image für Anhänge anmelden:
                    if (row["DigiBelegVerknuepft"].ToString() == "1")
                    {
                        EuvvExceptionHandler.TraceMessageVerbose("Datensatz ist mit digitalem Beleg verknüpft.");
                        var digiBelegId = row["DigiBelegId"].ToString();
                        var digiBelegSource = row["DigiBelegSource"].ToString().ToUpper();
                        EuvvExceptionHandler.TraceMessageVerbose("DigiBelegSource={0}", digiBelegSource);

                        bool sourceValid = false;
                        // Only DDMS and DORG are accepted; BEDI and any other source are refused
                        // with BelegsourceNotSupported.
                        switch (digiBelegSource)
                        {
                            case "BEDI":
                                sourceValid = false;
                                break;
                            case "DDMS":
                                sourceValid = true;
                                break;
                            case "DORG":
                                sourceValid = true;
                                break;
                            default:
                                sourceValid = false;
                                break;
                        }

                        //Akzeptiert werden DORG und DDMS.
                        if (sourceValid)
                        {
                            EuvvExceptionHandler.TraceMessageVerbose("DigiBelegGuid={0}", digiBelegId);
                            long docFileSize = 0;
                            string fileType = string.Empty;
                            bool ddmaRetVal;
                            
                            try
                            {
                                EuvvExceptionHandler.TraceMessageVerbose("Versuche Zugriff auf DDMA");

                                // Without an installed DDMA, the link is dropped and
                                // DDMANotAccessible is recorded.
                                if (this.ddmaManager.IsDDMAInstalled())
                                {
                                    EuvvExceptionHandler.TraceMessageVerbose("IsDDMAInstalled() erfolgreich. Dokumenteninfos werden abgerufen");
                                    DMSDokumentInfos dokInfo = default(DMSDokumentInfos);
                                    byte[] dokByteArray = null;
                                    ErrorCodes result = this.ddmaManager.GetDocumentStreamFromGuid(digiBelegId, ref dokInfo, ref dokByteArray);

                                    // #6711: Fehlerhandling auf basis der ErrorCodes der DDMA:
                                    if (result == ErrorCodes.NoError)
                                    {
                                        ddmaRetVal = true;
                                        // The size check below uses the length of the fetched
                                        // document bytes.
                                        docFileSize = dokByteArray.Length;
                                        if (!string.IsNullOrEmpty(dokInfo.Pfad))
                                        {
                                            // The file type is the upper-case extension without
                                            // its dot, for example "scan.pdf" gives "PDF". With no
                                            // path it stays empty, and an empty value must not be
                                            // in the allowed list.
                                            fileType = Path.GetExtension(dokInfo.Pfad);
                                            if (!string.IsNullOrEmpty(fileType))
                                                fileType = fileType.ToUpperInvariant().Replace(".", "");
                                        }
                                    }
                                    else
                                    {
                                        // Among the DDMA error codes only the multipage case gets
                                        // its own error code; other failures only unlink the
                                        // receipt.
                                        if (result == ErrorCodes.MultipageDocumentsAreNotAllowed)
                                            row["DigiBelegError"] = ImportIrwDigiBelegErrorCodes.MultiPageDocument;
                                        ddmaRetVal = false;
                                    }
                                }
                                else
                                {
                                    EuvvExceptionHandler.TraceMessageVerbose("IsDDMAInstalled() nicht erfolgreich. Dokumentinfos können nicht abgerufen werden.");
                                    ddmaRetVal = false;
                                    row["DigiBelegError"] = ImportIrwDigiBelegErrorCodes.DDMANotAccessible;
                                }
                            }

                            catch (Exception ex)
                            {
                                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                                ddmaRetVal = false;
                                // Rethrowing ends the whole list preparation, so no display rows
                                // after the failing record are built.
                                throw;
                            }

                            // Prüfe ddmaRetVal, setze Warning oder Image:
                            if (ddmaRetVal)
                            {
                                // Bei Fehlern soll aber auch auf der Zeile ein Image zu sehen sein.
                                displayRow["Digitaler Beleg"] = imgDigiBeleg;

                                // Wenn Dateityp nicht erlaubt oder Größe zu groß ist, der Zustand der Zeile ein Warning!
                                bool docSizeTooLarge = docFileSize > Limits.MaxDigiBelegFileSizeInByte; // 5 MB
                                bool docTypeNotAllowed = !Limits.AllowedDigiBelegFileTypes.Contains(fileType);
                                if (docSizeTooLarge || docTypeNotAllowed)
                                {
                                    try
                                    {
                                        EuvvExceptionHandler.TraceMessageVerbose(
                                            "Import Digitaler Beleg fehlgeschlagen. Dateigröße (%1), oder fileType(%2) nicht erlaubt.",
                                            docFileSize,
                                            fileType);
                                    }
                                    catch (Exception ex)
                                    {
                                        EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                                        throw;
                                    }

                                    displayRow["Digitaler Beleg"] = imgWarning;
                                    displayRow["Status"] = imgWarning;
                                    // Unlinking the receipt here means SelectedIRWBelege later
                                    // copies an empty DigiBelegId, so a rejected file is never
                                    // carried into a claim item.
                                    row["DigiBelegVerknuepft"] = "0";
                                    row["DigiBelegId"] = string.Empty;
                                    if (docSizeTooLarge)
                                        row["DigiBelegError"] = ImportIrwDigiBelegErrorCodes.DigiBelegFileTooLarge;
                                    // When a file is both too large and of a disallowed type, this
                                    // assignment runs last, so the type error is the one recorded
                                    // and shown.
                                    if (docTypeNotAllowed)
                                        row["DigiBelegError"] = ImportIrwDigiBelegErrorCodes.DigiBelegFileTypeNotAllowed;
                                }
                            }
                            else
                            {
                                EuvvExceptionHandler.TraceMessageVerbose("ddmaRetVal=false. Setzte WarningImage für Datensatz und entferne Belegverknüpfung.");
                                displayRow["Digitaler Beleg"] = imgWarning;
                                displayRow["Status"] = imgWarning;
                                row["DigiBelegVerknuepft"] = "0";
                                row["DigiBelegId"] = string.Empty;
                            }

                        }
                        else
                        {
                            // For unsupported sources the receipt is unlinked and the error remark
                            // is added.
                            EuvvExceptionHandler.TraceMessageVerbose("Datensatz ist mit einem digitalem Beleg verknüpft. Das Quellsystem wird jedoch nicht unterstützt.");
                            row["DigiBelegError"] = ImportIrwDigiBelegErrorCodes.BelegsourceNotSupported;
                            row["DigiBelegVerknuepft"] = "0";
                            row["DigiBelegId"] = string.Empty;
                        }
                    }
                    else
                    {
                        //KEIN Img anmelden.
                        displayRow["Digitaler Beleg"] = null;    //kein Anhang
                        EuvvExceptionHandler.TraceMessageVerbose("Datensatz ist mit keinem digitalem Beleg verknüpft.");

                    }

                    // A remark is added only for a real error code, so None rows keep an empty
                    // remark.
                    int? digiBelegErrorCode = row["DigiBelegError"] as int?;
                    if (digiBelegErrorCode != null)
                    {
                        if (digiBelegErrorCode != (int)ImportIrwDigiBelegErrorCodes.None)
                        {
                            AddStatusBemerkung(displayRow, GetErrorTextForDigiBelegFromErrorCode((ImportIrwDigiBelegErrorCodes)digiBelegErrorCode.Value));
                        }
                    }
                    
                    // Belegdatum
                    string datumString = "";
                    if (!string.IsNullOrEmpty(Convert.ToString(row["Belegdatum"])))
                    {
                        datumString = Convert.ToDateTime(row["Belegdatum"]).ToShortDateString();
                        EuvvExceptionHandler.TraceMessageVerbose("Belegdatum={0}", datumString);
                    }
                    else
                    {
                        EuvvExceptionHandler.TraceMessageVerbose("Kein Belegdatum zurückgeliefert.");
                        datumString = "";
                    }
                    displayRow["Belegdatum"] = datumString.Length > 0 ? (object)datumString : DBNull.Value;
                    string belegNr = row["BelegNr"] as string;
                    if (string.IsNullOrEmpty(belegNr))
                        displayRow["Belegnummer"] = string.Empty;
                    else
                    {
                        //Max Länge Belegnr 30
                        const int maxLenBelegNr = 30;
                        // Receipt numbers longer than 30 characters are not shown, and a remark
                        // explains why.
                        if (belegNr.Length <= maxLenBelegNr)
                        {
                            displayRow["Belegnummer"] = belegNr;
                        }
                        else
                        {
                            displayRow["Belegnummer"] = string.Empty;
                            AddStatusBemerkung(displayRow, "Belegnummer kann nicht übernommen werden, da diese mehr als 30 Zeichen beinhaltet.");
                        }
                    }

                    // Erstattungsstaat:
                    object erstattungsstaat = row["Erstattungsstaat"];
                    if (erstattungsstaat != null)
                    {
                        string aktErstattungsstaat = erstattungsstaat.ToString().ToUpper();

                        EuvvExceptionHandler.TraceMessageVerbose("Prüfe gültigkeit von Erstattungsstaat='{0}'", aktErstattungsstaat);
                        if (string.IsNullOrEmpty(aktErstattungsstaat))
                        {
                            displayRow["Erstattungsstaat"] = string.Empty;
                            EuvvExceptionHandler.TraceMessageVerbose("Kein gültiger Erstattungsstaat");
                        }
                        else
                        {
                            bool validErstattungsstaat = false;
                            // gegen Erstattungsstaaten-dataset prüfen:
                            foreach (DataRow es in this.dsRefundCountrys.Tables[0].Rows)
                            {
                                if (es["Kürzel"].ToString().ToUpper() == aktErstattungsstaat)
                                {
                                    validErstattungsstaat = true;
                                    break;
                                }
                            }

                            if (validErstattungsstaat)
                            {
                                // The original value is shown as it was booked; the check above
                                // compares in upper case.
                                displayRow["Erstattungsstaat"] = row["Erstattungsstaat"];
                                EuvvExceptionHandler.TraceMessageVerbose("gültiger Erstattungsstaat={0}", displayRow);
                            }
                            else
                            {
                                // A code that is not in the refund country list is shown as
                                // "<unbekannt>".
                                displayRow["Erstattungsstaat"] = "<unbekannt>";
                                EuvvExceptionHandler.TraceMessageVerbose("unbekannter Erstattungsstaat");
                            }
                        }
                    }
                    else
                    {
                        EuvvExceptionHandler.TraceMessageVerbose("Kein Erstattungsstaat zurückgeliefert.");
                    }


                    //Umsatz: vorzeichenrichtig, SH-Kz aus der Anzeige raus!
                    string umsatz = row["EingegUmsatz"].ToString();
                    EuvvExceptionHandler.TraceMessageVerbose("Prüfe EingegUmsatz={0}", umsatz);

                    // Das Feld Umsatz wird nur dann verwendet, wenn EingegUmsatz nicht befüllt ist.
                    if (string.IsNullOrEmpty(umsatz))
                    {
                        EuvvExceptionHandler.TraceMessageVerbose("Feld Umsatz wird verwendet. UmsatzSoll={0}", row["UmsatzSoll"].ToString());
                        // The "0,00" comparison uses the text form of the value. A zero debit
                        // falls back to the credit amount with its sign flipped, for example debit
                        // 0,00 and credit 119,00 give -119.
                        if (row["UmsatzSoll"].ToString() != "0,00")
                            displayRow["Umsatz"] = Convert.ToDecimal(row["UmsatzSoll"]);
                        else
                            displayRow["Umsatz"] = Convert.ToDecimal(row["UmsatzHaben"]) * -1;
                    }
                    else
                    {
                        EuvvExceptionHandler.TraceMessageVerbose("Feld EingegUmsatz wird verwendet. EingegSollHabenKz={0}", row["EingegSollHabenKz"].ToString());
                        // Any marker other than "S" is treated as a credit and negated, for
                        // example EingegUmsatz 50 with "H" gives -50.
                        if (row["EingegSollHabenKz"].ToString() == "S")
                            displayRow["Umsatz"] = Convert.ToDecimal(row["EingegUmsatz"]);
                        else
                            displayRow["Umsatz"] = Convert.ToDecimal(row["EingegUmsatz"]) * -1; //H, mit *-1 Drehen
                    }
                    // Dieses "Rumgepopele" ist nötig, da die beiden Felder Umsatz in der Anzeige
                    //  kein Vorzeichen bekommen dürfen. Die Spalte SH darf nur appliziert werden, wenn das Vorzeichen
                    // zu zeigen ist.

                    displayRow["Währung"] = row["Waehrung"];


                    displayRow["Gegenkonto"] = row["GegenkontoNr"];
                    displayRow["Stapel"] = row["StapelNr"];
                    displayRow["Text"] = row["Text"];
                    this.dsBelegeDisplayItemsList.Tables[0].Rows.Add(displayRow);

                    EuvvExceptionHandler.TraceMessageVerbose("Datensatz in Liste aufgenommen.");

                }
            }
            else
            {
                EuvvExceptionHandler.TraceMessageVerbose("[OUT] Setter dsListVVBelege in IRWImportController: Keine Daten enthalten.");
            }
        }


        private void AddStatusBemerkung(DataRow row, string bemerkung)
        {
            // Remarks add up, joined with " | ", for example a file error followed by a
            // number-length note.
            string existingRemarks = row["Anmerkung zum Status"] as string;
            if (string.IsNullOrEmpty(existingRemarks))
                row["Anmerkung zum Status"] = bemerkung;
            else
                row["Anmerkung zum Status"] = existingRemarks + " | " + bemerkung;
            // Every remark also turns the status to the warning image, so a row with a remark is
            // always flagged.
            row["Status"] = resourceDataManager.Get<Image>("warning");
        }

        /// <summary>
        /// #3395: neu
        /// </summary>
        public System.Data.DataSet dsLieferantenAnzeige
        {
            get
            {
                return this.dslieferantenAnzeige;
            }
            set
            {
                this.dslieferantenAnzeige = value;
                this.UpdateDataBindings();
            }
        }

        public System.Data.DataSet dsKontoblatt
        {
            get
            {
                return this.dskontoblatt;
            }
            set
            {
                this.dskontoblatt = value;
            }
        }

        [State(StateKeys.Wirtschaftsjahre)]
        public System.Data.DataSet dsWirtschaftsjahre
        {
            get
            {
                return this.dswirtschaftsjahre;
            }
            set
            {
                this.dswirtschaftsjahre = value;
            }
        }

        #endregion

        #region State change handlers
        [StateChanged(StateKeys.GUIAnbindung.ImportIRWBelege, ThreadOption.UserInterface)]
        public void OnImportIRWStateChanged(object sender, StateChangedEventArgs e)
        {
            this.dsListVVBelege = (System.Data.DataSet)e.NewValue;
        }

        [StateChanged(StateKeys.KontoblattListe, ThreadOption.UserInterface)]
        public void OnLoadKontoblattStateChanged(object sender, StateChangedEventArgs e)
        {
            this.dsKontoblatt = (System.Data.DataSet)e.NewValue;
        }
        #endregion

        #region Public Methods

        #region Properties
        public string Von { get; set; }
        public string Bis { get; set; }
        public string Kontoblatt { get; set; }
        #endregion

        #region EventHandler
        // Notify the UI of changed data sets.
        public void UpdateDataBindings()
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // If an event handler has been assigned, call it
            if (handler != null)
                handler(this, new PropertyChangedEventArgs("Text"));
        }
        #endregion

        internal void AuslesenIRW(string konto, string von, string bis, string wj, string dataPath)
        {
            structAuslesenIRW theStruct = new structAuslesenIRW();
            theStruct.Kontoblatt = konto;
            // Convert.ToDateTime throws on text that is not a date, before any state is set.
            theStruct.Von = Convert.ToDateTime(von);
            theStruct.Bis = Convert.ToDateTime(bis);
            theStruct.Wj = wj;
            theStruct.DataPath = dataPath;
            // Writing this state key starts reading the ledger account with the given range.
            this.State[StateKeys.AuslesenIRW] = theStruct;
        }

        #region Controller Logic
        internal void SelectedIRWBelege(List<string> selectedIds, bool bDigiBelege, bool bLieferanten, bool bImportoptionen, string Currency, bool bNetto, string RefundCountry, string Prozentsatz, string KontoNr, bool bSteuerkonto)
        {
            System.Collections.Generic.List<Interface.States.IImportIRWBelege> ListVVBelege = new System.Collections.Generic.List<Interface.States.IImportIRWBelege>();
            foreach (DataRow row in this.dslistVVBelege.Tables[0].Rows)
            {

                // Selected ids are compared as strings against the Id column; a duplicated id in
                // selectedIds creates the item twice.
                foreach (string id in selectedIds)
                {
                    if (row["Id"].ToString() == id)
                    {
#region IRWBelege befüllen
                        Interface.States.IImportIRWBelege ImportIRWBelege = this.dataManager.GetNewImportIRWBelege();
                        ImportIRWBelege.IdVVBeleg = -1;
                        ImportIRWBelege.IssuingDate = string.IsNullOrEmpty(Convert.ToString(row["Belegdatum"])) ? (DateTime?)null : Convert.ToDateTime(row["Belegdatum"]);
                        ImportIRWBelege.HerkunftsKz = row["HerkunftsKz"].ToString();
                        ImportIRWBelege.Currency = row["Waehrung"].ToString();
                        ImportIRWBelege.GegenKontoNr = row["GegenkontoNr"].ToString();
                        ImportIRWBelege.ReferenceNumber = row["BelegNr"].ToString();
                        string umsatz = row["EingegUmsatz"].ToString();
                        decimal? bezugGegenkonto;
                        // The sign rules match PrepareListForShow, so the imported amount equals
                        // the amount shown in the list.
                        if (string.IsNullOrEmpty(umsatz))
                        {
                            if (row["UmsatzSoll"].ToString() != "0,00")
                                bezugGegenkonto = Convert.ToDecimal(row["UmsatzSoll"]);
                            else
                                bezugGegenkonto = Convert.ToDecimal(row["UmsatzHaben"]) * -1;
                        }
                        else
                        {
                            if (row["EingegSollHabenKz"].ToString() == "S")
                                bezugGegenkonto = Convert.ToDecimal(row["EingegUmsatz"]);
                            else
                                bezugGegenkonto = Convert.ToDecimal(row["EingegUmsatz"]) * -1;
                        }
                        // The booked amount is the tax itself when the account is a tax account,
                        // otherwise the base amount. The percentage step below always starts from
                        // TaxableAmount.
                        if (bSteuerkonto)
                            ImportIRWBelege.VATAmount = bezugGegenkonto;
                        else
                            ImportIRWBelege.TaxableAmount = bezugGegenkonto;

                        // Source and GUID are copied only on request. Unlinked or rejected
                        // receipts already carry an empty GUID from PrepareListForShow.
                        if (bDigiBelege)
                        {
                            ImportIRWBelege.DigiBelegHerkunft = row["DigiBelegSource"].ToString();
                            ImportIRWBelege.DigiBelegGuid = row["DigiBelegId"].ToString();
                        }
                        else
                        {
                            ImportIRWBelege.DigiBelegHerkunft = string.Empty;
                            ImportIRWBelege.DigiBelegGuid = string.Empty;
                        }

                        //Import Option Erstattungsstaat
                        object erstattungsstaat = row["Erstattungsstaat"];

                        // Country is set only when the ledger code is in the refund country list;
                        // an unknown code leaves it unset unless an import option supplies one.
                        if (erstattungsstaat != null)
                        {
                            // Auflösen der Erstattungsstaaten
                            string aktErstattungsstaat = erstattungsstaat.ToString().ToUpper();
                            foreach (DataRow es in this.dsRefundCountrys.Tables[0].Rows)
                            {
                                if (es["Kürzel"].ToString().ToUpper() == aktErstattungsstaat)
                                {
                                    ImportIRWBelege.Country = aktErstattungsstaat;
                                    break;
                                }
                            }
                        }
                        // The import options override the per-row currency and country only when a
                        // value is given, so an empty option keeps the ledger value.
                        if (bImportoptionen)
                        {
                            if (!string.IsNullOrEmpty(Currency))
                                ImportIRWBelege.Currency = Currency;
                            if (!string.IsNullOrEmpty(RefundCountry))
                                ImportIRWBelege.Country = RefundCountry;

                            //Import Option Prozentsatz
                            if (!string.IsNullOrEmpty(Prozentsatz))
                            {
                                if (bNetto)
                                {
                                    // For net entries the booked amount stays as TaxableAmount and
                                    // only the VAT is derived from it at the given percentage.
                                    ImportIRWBelege.VATAmount = this.calcManager.CalculateVATAmountFromNetto(Convert.ToDecimal(ImportIRWBelege.TaxableAmount), Convert.ToDecimal(Prozentsatz));
                                }
                                else
                                {
                                    // The VAT is computed from the original gross amount, and only
                                    // then is TaxableAmount overwritten with the net value.
                                    // Swapping these two lines would compute VAT from the already
                                    // reduced net amount.
                                    ImportIRWBelege.VATAmount = this.calcManager.CalculateVATAmountFromBrutto(Convert.ToDecimal(ImportIRWBelege.TaxableAmount), Convert.ToDecimal(Prozentsatz));
                                    // Replaces the gross amount with the net share, so after this
                                    // step TaxableAmount holds net and VATAmount holds tax.
                                    ImportIRWBelege.TaxableAmount = this.calcManager.CalculateTaxableAmountFromBrutto(Convert.ToDecimal(ImportIRWBelege.TaxableAmount), Convert.ToDecimal(Prozentsatz));
                                }
                            }
                            else
                            {
                                // Without a percentage the gross amount is kept as
                                // IRWBruttobetrag, and TaxableAmount still holds that gross value
                                // at this point.
                                if (!bNetto)
                                {
                                    // #7027
                                    ImportIRWBelege.IRWBruttobetrag = ImportIRWBelege.TaxableAmount;
                                }
                                
                            }
                        }
                        else
                        {
                            // #7027
                            ImportIRWBelege.IRWBruttobetrag = ImportIRWBelege.TaxableAmount;
                        }
#endregion
                        // Import Option Lieferant: bereits hier setzen, um die Regel "Anzeige==Importdaten" 
                        // auch für die VVBelege zu erfüllen (ansonsten könnten je nach dem, ob der Belege vor oder
                        // nach dem Lieferantendataset vorkommt, verschiedene Daten im IRWBeleg stehen)
                        #region IRW-Belege: Lieferant einlesen
                        if (bLieferanten)
                        {
                            // This requires ShowLieferanten to have run first, because
                            // dslieferantenAnzeige is only created there.
                            foreach (DataRow lf in this.dslieferantenAnzeige.Tables[0].Rows)
                            {
                                // Every matching supplier row overwrites the previous values, so
                                // the last match wins. A non-empty KontoNr argument that is
                                // present in the supplier list matches regardless of the voucher's
                                // contra account.
                                if (row["GegenkontoNr"].ToString() == lf["KontoNr"].ToString() || KontoNr == lf["KontoNr"].ToString())
                                {
                                    ImportIRWBelege.LieferantCity = lf["Ort"].ToString();
                                    ImportIRWBelege.LieferantCountry = lf["Staat"].ToString();
                                    ImportIRWBelege.LieferantNameFree = lf["Name"].ToString();
                                    ImportIRWBelege.LieferantPostCode = lf["PLZ"].ToString();
                                    ImportIRWBelege.LieferantStreet = lf["Straße"].ToString();
                                    ImportIRWBelege.LieferantVATIdentification = lf["USt-IdNr."].ToString();
                                    ImportIRWBelege.LieferantKontoNr = lf["KontoNr"].ToString(); // Dieses Feld ist ein reiner "Anzeige/Trace"-Wert, er landet nie im VVBeleg. Entweder der IRWKID wird verwendet, oder die URN.

                                    // Splits the house number off at the last space: "Hauptstr
                                    // 12a" gives street "Hauptstr" and building "12a". If there is
                                    // no space, or the last space sits at index 0 or 1, the street
                                    // is left whole.
                                    int idx = ImportIRWBelege.LieferantStreet.LastIndexOf(' ');
                                    if (idx > 1)
                                    {
                                        ImportIRWBelege.LieferantBuildingIdentifier = ImportIRWBelege.LieferantStreet.Substring(idx + 1, ImportIRWBelege.LieferantStreet.Length - idx - 1);
                                        ImportIRWBelege.LieferantStreet = ImportIRWBelege.LieferantStreet.Substring(0, idx);
                                    }
                                    ImportIRWBelege.IdSupplier = -1;
                                }
                            }
                        }
                        #endregion


                        ListVVBelege.Add(ImportIRWBelege);

                    }
                }
            }
            // The list is published even when nothing matched, so listeners receive an empty list
            // rather than no change.
            this.State[StateKeys.SelectedIRWBelege] = ListVVBelege;

        }


        [StateChanged(StateKeys.ImportIRWLieferanten, ThreadOption.UserInterface)]
        public void ImportIRWLieferanten(object sender, StateChangedEventArgs e)
        {
            this.dslieferanten = (System.Data.DataSet)e.NewValue;
        }


        internal void ShowLieferanten(System.Collections.Generic.List<string> selectedIds)
        {
            // The supplier display list is rebuilt from scratch on every call, so earlier
            // selections are dropped.
            this.dslieferantenAnzeige = new DataSet();
            System.Data.DataTable table = new DataTable("DataTable");
            table.Columns.Add("KontoNr");
            table.Columns.Add("Name");
            table.Columns.Add("Straße");
            table.Columns.Add("PLZ");
            table.Columns.Add("Ort");
            table.Columns.Add("Staat");
            table.Columns.Add("USt-IdNr.");
            this.dslieferantenAnzeige.Tables.Add(table);


            foreach (string id in selectedIds)
            {
                // Without supplier data loaded, the display list stays empty but is still created.
                if (this.dslieferanten != null)
                {
                    foreach (DataRow lfr in this.dslieferanten.Tables[0].Rows)
                    {
                        if (lfr["KontoNr"].ToString() == id)
                        {
                            DataRow orw = this.dslieferantenAnzeige.Tables[0].NewRow();
                            orw["KontoNr"] = lfr["KontoNr"];
                            orw["Straße"] = lfr["Strasse"];
                            orw["Name"] = lfr["KontoBezeichnungKurz"];
                            orw["PLZ"] = lfr["PLZ"];
                            orw["Ort"] = lfr["Ort"];
                            orw["Staat"] = lfr["Nation"];
                            orw["USt-IdNr."] = GetValidUstIdNr(lfr["UStIdNr"]);
                            this.dslieferantenAnzeige.Tables[0].Rows.Add(orw);
                        }
                    }
                }
            }
        }

        private string GetValidUstIdNr(object ustId)
        {
            try
            {
                if (ustId == null)
                    return null;
                else
                {
                    string ustIdNr = ustId.ToString();
                    // The first three characters are cut off, so "ABC12345" becomes "12345".
                    // Values of three characters or fewer give an empty string, and null stays
                    // null.
                    if (ustIdNr.Length > 3)
                        return ustIdNr.Remove(0, 3);
                    else
                        return string.Empty;
                }

            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }


        [StateChanged(StateKeys.BelegeImportiertJaNein, ThreadOption.UserInterface)]
        public void ShowImportDoneMessage(object sender, StateChangedEventArgs e)
        {
            bool importiert = (bool)e.NewValue;
            // The message is shown only when the import reports true.
            if (importiert)
                this.messageService.ShowModal(this.torderelManager.IRWPlugInModeEnabled, "EVV00003");
        }

        internal void GetKontoblatt(string Wj, string dataPath)
        {
            Hashtable theList = new Hashtable();
            theList.Add("WJ", Wj);
            theList.Add("DATAPATH", dataPath);

            // The keys "WJ" and "DATAPATH" are what the reader of this state receives.
            this.State[StateKeys.AuslesenKontoblatt] = theList;
        }

        [StateChanged(StateKeys.ImportIRW.ShowLeistungsbeschreibung, ThreadOption.UserInterface)]
        public void OnLBLaden(object sender, StateChangedEventArgs e)
        {
            structLeistungsbeschreibungenIRW theStruct = (structLeistungsbeschreibungenIRW)e.NewValue;
            // An Id of -1 marks a new entry. Rows with the same Code are deleted first, so each
            // Code appears at most once.
            if (theStruct.Id == -1)
            {
                for (int i = 0; i < this.dsLeistungsbeschreibungen.Tables[0].Rows.Count; i++)
                {
                    DataRow theRow = this.dsLeistungsbeschreibungen.Tables[0].Rows[i];
                    if (theRow["Code"].ToString() == theStruct.Code)
                    {
                        theRow.Delete();
                        // The index steps back so the row that moves into the deleted position is
                        // checked as well.
                        i--;
                    }
                }
                // The new Id is the highest existing Id plus one.
                int newId = 1;
                foreach (DataRow existing in this.dsLeistungsbeschreibungen.Tables[0].Rows)
                {
                    if (existing.RowState != DataRowState.Deleted && Convert.ToInt32(existing["Id"]) >= newId)
                        newId = Convert.ToInt32(existing["Id"]) + 1;
                }
                DataRow row = this.dsLeistungsbeschreibungen.Tables[0].NewRow();
                row[0] = newId;
                row[1] = theStruct.Code;
                row[2] = theStruct.Beschreibung;
                row[3] = theStruct.Sprache;
                row[4] = theStruct.Ergaenzung;
                this.dsLeistungsbeschreibungen.Tables[0].Rows.Add(row);

            }
            else
            {
                foreach (DataRow row in this.dsLeistungsbeschreibungen.Tables[0].Rows)
                {
                    // An existing entry is matched by Id and updated in place; Id is rewritten
                    // with the same value.
                    if (Convert.ToInt32(row["Id"]) == theStruct.Id)
                    {
                        row["Id"] = theStruct.Id;
                        row["Code"] = theStruct.Code;
                        row["Ergänzung"] = theStruct.Ergaenzung;
                        row["Sprache"] = theStruct.Sprache;
                        row["Beschreibung"] = theStruct.Beschreibung;
                    }
                }
            }

        }

        internal void RemoveLB(List<string> selectedIds)
        {
            for (int i = 0; i <= this.dsLeistungsbeschreibungen.Tables[0].Rows.Count - 1; i++)
            {
                DataRow row = this.dsLeistungsbeschreibungen.Tables[0].Rows[i];
                foreach (string id in selectedIds)
                {

                    if (row["Id"].ToString() == id)
                    {
                        row.Delete();
                        // The index steps back after a deletion, and the break moves on to the
                        // next row once one id has matched.
                        i--;
                        break;
                    }
                }
            }
        }

        internal void LoadLeistungsbeschreibung(string selectedId)
        {
            foreach (DataRow row in this.dsLeistungsbeschreibungen.Tables[0].Rows)
            {
                structLeistungsbeschreibungenIRW theStruct = new structLeistungsbeschreibungenIRW();
                if (row["Id"].ToString() == selectedId)
                {
                    theStruct.Code = row["Code"].ToString();
                    theStruct.Ergaenzung = row["Ergänzung"].ToString();
                    theStruct.Sprache = row["Sprache"].ToString();
                    // Beschreibung is handed over empty; only Code, Ergänzung, Sprache and Id are
                    // taken from the row.
                    theStruct.Beschreibung = "";
                    theStruct.Id = Convert.ToInt32(row["Id"]);
                    this.State[StateKeys.ImportIRW.SelectedLBfromIRWImport] = theStruct;
                    break;
                }
            }
        }
        #endregion

        #endregion



        #region IDispose Implementation

        private bool isDisposed = false;

        /// <summary>
        /// Causes this Instance to be destroyed, so Resources are freed...
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Causes this Instance to be destroyed, so Resources are freed... 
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
            // The flag is set in every case, so a second Dispose call does nothing.
            isDisposed = true;
        }

        /// <summary>
        /// Disposes all used datasets of the controller.
        /// </summary>
        private void DisposeDataSets()
        {
            // Only data sets created or owned by this controller are released here; the ledger
            // lists handed in through state are not.
            if (dsRefundCountrys != null)
                dsRefundCountrys.Dispose();
            if (dsCurrency != null)
                dsCurrency.Dispose();
            if (dsLeistungsbeschreibungen != null)
                dsLeistungsbeschreibungen.Dispose();
            if (dsBelegeDisplayItemsList != null)
                dsBelegeDisplayItemsList.Dispose();
            if (dslieferantenAnzeige != null)
                dslieferantenAnzeige.Dispose();
        }
        #endregion
    }
}
