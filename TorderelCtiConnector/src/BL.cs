using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Torderel.Cti.Buddylib;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Torderel.Cti.CTI_Script.Writer.Interface;
using Torderel.Sdd.Data.ClientPlugIn;
using System.Xml;
using System.Xml.Linq;
using System.Windows;
using System.Security.Policy;
using Torderel.Models;

namespace Torderel
{
    /// <summary>
    /// Grundklasse und Methoden
    /// </summary>
    public class BL : IDisposable
    {
        public bool m_bQuit;
        public bool m_bShowSimple;
        public bool m_bChangeForm;
        public bool m_bEnableTrace;

        BuddyAdapter objAdapter;
        Guid uidAdapter;

        /// <summary>
        /// CallDataCount is the next Index to hand out. ClearTableData resets it together with
        /// TableData.
        /// </summary>
        internal IList<CallTableData> TableData;
        internal int CallDataCount;
        internal string dataSource;

        public CallData callData;

        public const string DataSourceAdressaten = "TORDEREL_Adressaten";
        public const string DataSourceInstitutionen = "TORDEREL_Institutionen";

        internal BaseForm form = null;
        /// <summary>
        /// für TEL003. Die Empfangsfunktionalität sowie Dispatch des IPhoneManagers ist leer.
        /// </summary>
        Object TEL003Adapter = new Object();
        /// <summary>
        /// Handle auf das Objekt. Mit diesem Handle wird NewCall an das Telefonie-System übergeben.
        /// </summary>
        uint regIDAdapter = 0;
        /// <summary>
        /// Adapter-Objekt
        /// </summary>
        internal Guid ClsIDBuddy = new Guid("D8CA0C15-8585-494A-93DF-07D706629793");
        /// <summary>
        /// PID des Telefonieprogramms
        /// </summary>
        internal Guid ClsIDDATEV = new Guid("A299D197-E7C3-43E2-8ACC-C608FC2A7806");

        private AdressatenList adressatenList = null;
        private AdressatenList onlyActiveAdressatenList = null;
        internal InstitutionenList institutionenList = null;
        /// <summary>
        /// Verwaltung&Methoden der Adressaten- und Bemerkungslisten
        /// </summary>
        internal ControlImpl controlImpl = null;
        /// <summary>
        /// Methoden des Stakkabruf-Bereichs
        /// </summary>
        internal CallImpl callImpl = null;
        /// <summary>
        /// Methoden des Anruflisten-Bereichs
        /// </summary>
        internal CallHistoryImpl historyImpl = null;
        /// <summary>
        /// Verwaltung aller CTI-Methoden zur Erstellung einer Skript-Datei
        /// </summary>
        internal ScriptWriter scriptWriter = null;
        /// <summary>
        /// liefert zufällige Zahl der Bemerkung
        /// </summary>
        Random rnd = null;

        /// <summary>
        /// Starts as unknown; the constructor's EnableComSystem call sets it to Connected.
        /// </summary>
        internal ComToggleState comToggleState = ComToggleState.unknown;
        /// <summary>
        /// When true, OnDial throws instead of dialing. SetCOMSystem sets it to true only for the
        /// TEL009 target.
        /// </summary>
        internal bool showTEL09 = false;

        internal const int BemerkungRandomMinLimit = 1;
        internal const int BemerkungRandomMaxLimit = 1000000;


        bool bEnableForwardOutgoingCallAutomation;
        /// <summary>
        /// Ist die Weiterleitung bei externen Anrufen aktiv? 
        /// </summary>
        public bool EnableForwardOutgoingCallAutomation
        {
            get { return bEnableForwardOutgoingCallAutomation; }
            set { bEnableForwardOutgoingCallAutomation = value; }
        }

        public event EventHandler<TorderelCallDataEventArgs> OnMakeCall;

        /// <summary>
        /// True while institutionenList is non-null and holds at least one entry. It is false after
        /// Dispose and whenever loading left the list empty.
        /// </summary>
        public bool InstitutionenAvailable { get { if (institutionenList != null && institutionenList.Count > 0) return true; else return false; } }

        /// <summary>
        /// Konstruktor der Grundklasse BL
        /// </summary>
        public BL()
        {
            this.m_bShowSimple = true;
            this.m_bQuit = false;
            this.m_bChangeForm = false;
            this.m_bEnableTrace = false;
            //instanziert den Adapter
            this.objAdapter = new BuddyAdapter(this);
            //COM: initialisiert den lokalen Server
            EnableComSystem();

            // EnableComSystem has already run at this point. A new BL therefore starts with
            // comToggleState Connected and the adapter registered, and the first SetCOMSystem call
            // compares against that state.
            this.CallDataCount = 0;
            this.TableData = new List<CallTableData>();

            this.adressatenList = new AdressatenList();
            this.onlyActiveAdressatenList = new AdressatenList();
            this.institutionenList = new InstitutionenList();
            this.controlImpl = new ControlImpl(this);
            this.controlImpl.OnMakeCall += MakeCallEvent;
            this.callImpl = new CallImpl(this);
            this.historyImpl = new CallHistoryImpl(this);
            this.bEnableForwardOutgoingCallAutomation = true;
            this.callData = null;
            this.dataSource = BL.DataSourceAdressaten;
            rnd = new Random();
        }

        /// <summary>
        /// Re-raises ControlImpl's OnMakeCall with BL as sender and a fresh args object that
        /// carries the same CallData. BL.OnMakeCall is invoked without a null check, so a
        /// subscriber must be attached before ControlImpl raises its event.
        /// </summary>
        protected void MakeCallEvent(object aSender, TorderelCallDataEventArgs e)
        {
            //Bei diese Implementierung des solcherart verpackten Events wird dem Aufrufer 
            //ein explizit dafür erstelltes Ereignisobjekt übergeben, damit er die Aufrufe 
            //an seinem Ende vom Ereignisempfänger zugeordnet bekommen kann.
            //Erstelle ein Ereignisobjekt gem. TorderelCallDataEventArgs und übergebe den enthaltenden
            //Verweis auf das realisierende TorderelCallData-Objekt.
            OnMakeCall(this, new TorderelCallDataEventArgs { CallData = e.CallData });
        }

        public AdressatenList AllAdressatenList
        {
            get {
                return this.adressatenList;
            }
        }

        public AdressatenList OnlyActiveAdressatenList
        {
            get {
                return this.onlyActiveAdressatenList;
            }
        }

        public InstitutionenList InstitutionenList
        {
            get {
                return this.institutionenList;
            }
        }

        public void SetForm(BaseForm form)
        {
            this.form = form;
        }
        public void SetDataSourceOnTORDEREL_Adressaten()
        {
            this.dataSource = BL.DataSourceAdressaten;
        }
        public void SetDataSourceOnTORDEREL_Institutionen()
        {
            this.dataSource = BL.DataSourceInstitutionen;
        }
        /// <summary>
        /// Läd alle Adressaten aus dem TORDEREL-Adressatenpool
        /// </summary>
        public void LoadAdressaten()
        {
            // Both lists are loaded from the same proxy. If the first Init throws, the second is
            // not attempted. Any failure is shown, offered for saving as a trace file, and sets
            // m_bQuit.
            try
            {
                this.adressatenList.Init(Proxy.Instance.RequestHelper, Proxy.Instance.RequestHandler, AdressatenFilter.AllAdressaten);
                this.onlyActiveAdressatenList.Init(Proxy.Instance.RequestHelper, Proxy.Instance.RequestHandler, AdressatenFilter.OnlyActiveAdressaten);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "CloudCTI", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.SaveErrorMessage(ex);
                this.m_bQuit = true;
            }
        }
        /// <summary>
        /// Läd alle Institutionen
        /// </summary>
        public void LoadInstitutionen()
        {
            // Failures are not reported. The list keeps whatever it holds, and
            // InstitutionenAvailable reflects that.
            try
            {
                this.institutionenList.Init();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Liefert eine zufällige Bemerkung 
        /// </summary>
        /// <returns>String Bemerkung plus Zufallszahl</returns>
        internal string GenerateBemerkung()
        {
            // Random.Next excludes the upper bound, so the number lies between 1 and 999999, e.g.
            // "Bemerkung 48213". Repeated numbers are possible.
            return "Bemerkung " + this.rnd.Next(BL.BemerkungRandomMinLimit, BL.BemerkungRandomMaxLimit).ToString();
        }

        /// <summary>
        /// Fügt einen neuen Eintrag (per Aufruf) zur Liste hinzu, wenn die Datenbank-Schnittstelle nicht gefunden wurde
        /// </summary>
        /// <param name="action">ActionType.NewCall, NewJournal, GetCallData, ...</param>
        /// <param name="objCallData">Callback-Interface (ITorderelCtiData)</param>
        internal void AddToTableData(ActionType action, ITorderelCtiData objCallData)
        {
            // Index comes from CallDataCount, which only ClearTableData resets. As long as entries
            // are added only through these overloads and the imports, Index matches the entry's
            // position in TableData. TimeStamp is the moment of logging, not the call's Begin.
            CallTableData objCallTableData = new CallTableData();

            objCallTableData.Index = this.CallDataCount;
            this.CallDataCount++;
            objCallTableData.Action = action;
            objCallTableData.AdressatenID = objCallData.AdressatenId;
            objCallTableData.Adressatenname = objCallData.Adressatenname;
            objCallTableData.Begin = objCallData.Begin;
            objCallTableData.CalledNumber = objCallData.CalledNumber;
            objCallTableData.CallID = objCallData.CallID;
            objCallTableData.CallState = objCallData.CallState;
            objCallTableData.DataSource = objCallData.DataSource;
            objCallTableData.Direction = objCallData.Direction;
            objCallTableData.End = objCallData.End;
            objCallTableData.Note = objCallData.Note;
            objCallTableData.SyncID = objCallData.SyncID;
            objCallTableData.TimeStamp = DateTime.Now;

            this.TableData.Add(objCallTableData);
        }
        /// <summary>
        /// Fügt einen neuen Eintrag (per Aufruf) zur Liste hinzu, wenn die Datenbank-Schnittstelle gefunden wurde
        /// </summary>
        /// <param name="action">ActionType.NewCall, NewJournal, GetCallData, ...</param>
        /// <param name="objCallData">Callback-Interface (ITorderelCtiData)</param>
        internal void AddToTableData(ActionType action, CallData objCallData)
        {
            // This copies the same fields as the ITorderelCtiData overload. A field added to
            // CallTableData has to be copied in both.
            CallTableData objCallTableData = new CallTableData();

            objCallTableData.Index = this.CallDataCount;
            this.CallDataCount++;
            objCallTableData.Action = action;
            objCallTableData.AdressatenID = objCallData.AdressatenId;
            objCallTableData.Adressatenname = objCallData.Adressatenname;
            objCallTableData.Begin = objCallData.Begin;
            objCallTableData.CalledNumber = objCallData.CalledNumber;
            objCallTableData.CallID = objCallData.CallID;
            objCallTableData.CallState = objCallData.CallState;
            objCallTableData.DataSource = objCallData.DataSource;
            objCallTableData.Direction = objCallData.Direction;
            objCallTableData.End = objCallData.End;
            objCallTableData.Note = objCallData.Note;
            objCallTableData.SyncID = objCallData.SyncID;
            objCallTableData.TimeStamp = DateTime.Now;

            this.TableData.Add(objCallTableData);
        }
        /// <summary>
        /// Moves the COM registration from the current comToggleState to the requested one. Returns
        /// the HRESULT of the last registration call, or 0 when nothing had to change. Connected
        /// and TEL003 both store their cookie in regIDAdapter, so the old registration is revoked
        /// before a new one is made; otherwise its cookie would be overwritten and could no longer
        /// be revoked. TEL009 is not a registration of its own: it keeps or creates the Connected
        /// registration and sets showTEL09, which makes OnDial throw.
        /// </summary>
        internal uint SetCOMSystem(ComToggleState newcomToggleState)
        {
            // Every target except TEL009 resets showTEL09, so switching to any other state ends
            // the dial failure test.
            switch (newcomToggleState)
            {
                case ComToggleState.Disconnected:
                    this.showTEL09 = false;
                    switch (this.comToggleState)
                    {
                        case ComToggleState.Connected:
                            return DisableComSystem();

                        case ComToggleState.Disconnected:
                            return 0;

                        case ComToggleState.TEL003:
                            return DisableComSystem();

                        case ComToggleState.TEL009:
                            return DisableComSystem();

                        // An unknown current state changes nothing and returns 0.
                        default:
                            return 0;
                    }

                case ComToggleState.TEL003:
                    this.showTEL09 = false;
                    switch (this.comToggleState)
                    {
                        case ComToggleState.Connected:
                            // Revokes the adapter first, because ActivateTEL003 writes its cookie
                            // into the same regIDAdapter field.
                            DisableComSystem();
                            return ActivateTEL003();

                        case ComToggleState.Disconnected:
                            return ActivateTEL003();

                        case ComToggleState.TEL003:
                            return 0;

                        case ComToggleState.TEL009:
                            return ActivateTEL003();

                        default:
                            return 0;
                    }

                case ComToggleState.Connected:
                    this.showTEL09 = false;
                    switch (this.comToggleState)
                    {
                        case ComToggleState.Connected:
                            return 0;

                        case ComToggleState.Disconnected:
                            return EnableComSystem();

                        case ComToggleState.TEL003:
                            // Revokes the TEL003 dummy before the adapter is registered under the
                            // same class ID.
                            DisableComSystem();
                            return EnableComSystem();

                        case ComToggleState.TEL009:
                            DisableComSystem();
                            return EnableComSystem();

                        default:
                            return 0;
                    }

                case ComToggleState.TEL009:
                    // The flag is set before the state switch, so it takes effect even when the
                    // registration stays as it is and 0 is returned.
                    this.showTEL09 = true;
                    switch (this.comToggleState)
                    {
                        case ComToggleState.Connected:
                            return 0;

                        case ComToggleState.Disconnected:
                            return EnableComSystem();

                        case ComToggleState.TEL003:
                            DisableComSystem();
                            return EnableComSystem();

                        default:
                            return 0;
                    }

                default:
                    // Only the four listed states are valid targets; unknown or any other value
                    // throws.
                    throw new NotImplementedException("BL.SetComSystem()");
            }
        }
        /// <summary>
        /// Einschalten der COM-Dispatch-Schnittstelle
        /// (BuddyAdapter wird mit dem Telefonie-System verdrahtet)
        /// </summary>
        internal uint EnableComSystem()
        {
            uint flags = 0;

            // The type GUID comes from the Guid attribute on BuddyAdapter, which holds the same
            // value as ClsIDBuddy. The adapter and the TEL003 dummy are therefore registered under
            // one class ID, and a client cannot tell them apart by that ID.
            this.uidAdapter = this.objAdapter.GetType().GUID;

            //sperren des REGIDs des ActiveObject-Objektes in die ActiveObjectTable
            uint hr = ROT.RegisterActiveObject(this.objAdapter, ref this.uidAdapter, flags, out this.regIDAdapter);
            // hr is the HRESULT of the registration and is returned unchanged. regIDAdapter
            // receives the cookie that DisableComSystem later passes back for revocation.
            this.comToggleState = ComToggleState.Connected;
            return hr;
        }
        /// <summary>
        /// Abschalten der COM-Dispatch-Schnittstelle
        /// </summary>
        internal uint DisableComSystem()
        {
            // Revokes whatever regIDAdapter identifies at this moment, the adapter or the TEL003
            // dummy, since both registrations write their cookie there.
            this.comToggleState = ComToggleState.Disconnected;
            return ROT.RevokeActiveObject(this.regIDAdapter, null);
        }
        /// <summary>
        /// Registriert den TEL003-Dummy
        /// </summary>
        public uint ActivateTEL003()
        {
            // Registers a bare object that implements none of the CTI interfaces. A client finds
            // the class ID registered but cannot call Dial, Drop or GetCallData on it.
            uint flags = 0;

            //sperren des REGIDs des ActiveObject-Objektes in die ActiveObjectTable
            uint hr = ROT.RegisterActiveObject(this.TEL003Adapter, ref this.ClsIDBuddy, flags, out this.regIDAdapter);
            this.comToggleState = ComToggleState.TEL003;
            return hr;
        }
        /// <summary>
        /// liefert neuen Anruf
        /// </summary>
        /// <param name="objCallData">ITorderelCtiData Schnittstellenverweis</param>
        /// <param name="bDisplay"></param>
        internal void NewCall(CallData objCallData, bool bDisplay)
        {
            // The step is recorded before the call is forwarded, so a script also contains steps
            // whose forwarding threw.
            if (this.scriptWriter != null)
                this.scriptWriter.RecordStep(CtiMethodes.NewCall, objCallData);
            this.callImpl.NewCall(objCallData, bDisplay);
        }
        /// <summary>
        /// liefert neue Journaleinträge
        /// </summary>
        internal void NewJournal(CallData objCallData, bool bDisplay)
        {
            if (this.scriptWriter != null)
                this.scriptWriter.RecordStep(CtiMethodes.NewJournal, objCallData);
            this.callImpl.NewJournal(objCallData, bDisplay);
        }
        /// <summary>
        /// liefert neue Replikationsinformationen
        /// </summary>
        internal void CallStateChanged(CallData objCallData, bool bDisplay)
        {
            if (this.scriptWriter != null)
                this.scriptWriter.RecordStep(CtiMethodes.CallStateChanged, objCallData);
            this.callImpl.CallStateChanged(objCallData, bDisplay);
        }
        /// <summary>
        /// liefert Journal einer Person/Institution für schnelle Nachtelefonie.
        /// </summary>
        internal void CallAdressatChanged(CallData objCallData, bool bDisplay)
        {
            if (this.scriptWriter != null)
                this.scriptWriter.RecordStep(CtiMethodes.CallAdressatChanged, objCallData);
            this.callImpl.CallAdressatChanged(objCallData, bDisplay);
        }
        /// <summary>
        /// Fragt nach einem vorhandenen Eintrag im Journal, der einer eingehegenden externen Nummer zugeordnet werden kann
        /// </summary>
        /// <param name="objCallData"></param>
        internal void OnGetCallData(ITorderelCtiData objCallData)
        {
            if (this.scriptWriter != null)
                this.scriptWriter.RecordStep(CtiMethodes.GetCallData, objCallData);
            this.historyImpl.OnGetCallData(objCallData);
        }
        /// <summary>
        /// Klick auf einen Eintrag der CallListe durch den User aktiviert das Telefonie-System,
        /// um den Eintrag zu wählen
        /// </summary>
        /// <param name="objCallData"></param>
        internal void OnDial(ITorderelCtiData objCallData)
        {
            // In TEL009 mode every Dial request fails with TEL009Exception, which reaches the COM
            // caller as a failure result. The step is not recorded and the form is not involved.
            if (this.showTEL09)
            {
                throw new TEL009Exception("Testexception #TEL009");
            }
            else
            {
                if (this.scriptWriter != null)
                    this.scriptWriter.RecordStep(CtiMethodes.Dial, objCallData);
                this.controlImpl.OnDial(objCallData);
            }
        }
        /// <summary>
        /// Schaltet das Telefonie-System in den OnHook-Zustand
        /// </summary>
        /// <param name="objCallData"></param>
        internal void OnDrop(ITorderelCtiData objCallData)
        {
            if (this.scriptWriter != null)
                this.scriptWriter.RecordStep(CtiMethodes.Drop, objCallData);
            this.controlImpl.OnDrop(objCallData);
        }

        private void ClearTableData()
        {
            this.TableData.Clear();
            this.CallDataCount = 0;
        }
        /// <summary>
        /// Import Stakkabrufe aus CSV
        /// </summary>
        /// <param name="filePath">Dateiname</param>
        internal void ImportCSV(string filePath)
        {
            //CSV: erste Zeile ist Spaltenbrezeichnung
            //Semikolon ist Spaltentrenner
            //die CSV wird generell ohne Anführungszeichen am Anfang und Ende geschrieben,
            //nur Felder mit Semikolon oder Anführungszeichen stehen in Anführungszeichen

            StreamReader sr = null;
            try
            {
                sr = File.OpenText(filePath);
                string str = sr.ReadLine();         //get header
                // The table is cleared only after the file has opened and the header has been
                // read, so a missing file leaves the current log untouched. The header is skipped
                // without checking its columns. An empty file clears the log and adds nothing.
                this.ClearTableData();
                while (sr.EndOfStream == false)
                {
                    string ln = sr.ReadLine(); //get a line
                    CallTableData ctd = new CallTableData();
                    // If CSVImport throws, the import ends at that line. Rows read before it stay
                    // in the table and in the grid.
                    ctd.CSVImport(ln);
                    // Index is assigned after parsing as the next running number.
                    ctd.Index = this.CallDataCount;
                    this.CallDataCount++;
                    this.TableData.Add(ctd);
                    // Each row goes to the grid as soon as it is read, so form must have been set
                    // with SetForm.
                    this.form.AddEntryToTable(this.TableData.Count - 1);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "CloudCTI", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
        /// <summary>
        /// Export der Stakkabrufe als CSV
        /// </summary>
        /// <param name="filePath">Dateiname</param>
        internal void ExportCSV(string filePath)
        {
            StreamWriter sw = null;
            try
            {
                sw = File.CreateText(filePath);

                // The column order must match CallTableData.CSVExport and what CSVImport reads
                // back. Index and TimeStamp have no column, and Index is renumbered on import.
                sw.WriteLine("Action;CallID;CalledNumber;AdressatenID;AdressatenName;Begin;End;Direction;CallState;Note;SyncID;DataSource");
                foreach (CallTableData entry in this.TableData)
                {
                    string strLine = entry.CSVExport();
                    sw.WriteLine(strLine);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "CloudCTI", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// Liest Stakkabrufe aus XML  
        /// </summary>
        /// <param name="filePath">Dateiname</param>
        internal void ImportXML(string filePath)
        {
            XDocument loadedData = null;
            try
            {
                loadedData = XDocument.Load(filePath);
                // A file whose root has no child elements leaves the current log untouched;
                // otherwise the log is replaced.
                if (loadedData.Root != null && loadedData.Root.HasElements)
                {
                    this.ClearTableData();
                    // Descendants finds TableRow elements at any depth below the root, not only
                    // direct children.
                    IEnumerable<XElement> rows =
                        from el in loadedData.Root.Descendants("TableRow")
                        select el;
                    foreach (XElement row in rows)
                    {
                        CallTableData ctd = new CallTableData();
                        ctd.XMLImport(row);
                        ctd.Index = this.CallDataCount;
                        this.CallDataCount++;
                        this.TableData.Add(ctd);
                    }
                    // Unlike the CSV import, the grid is refreshed once after all rows have been
                    // read.
                    this.form.RefreshTable();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "CloudCTI", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                loadedData = null;
            }
        }
        /// <summary>
        /// Exportiert Stakkabrufe als XML   
        /// </summary>
        /// <param name="filePath">Dateiname</param>
        internal void ExportXML(string filePath)
        {
            // Each row is built as an XmlElement of xmlDoc, handed to XMLExport together with
            // xmlDoc, and then written straight to xmlWriter. xmlDoc itself is never saved, so the
            // declaration and root node added to it do not reach the file. The file's declaration
            // comes from WriteStartDocument.
            XmlDocument xmlDoc = new XmlDocument();
            XmlWriter xmlWriter = null;
            try
            {
                xmlWriter = XmlWriter.Create(filePath);
                if (xmlWriter != null)
                {
                    xmlWriter.WriteStartDocument();
                    //<?xml version="1.0" encoding="utf-8"?>
                    XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                    //<DataTable
                    XmlNode rootNode = xmlDoc.CreateElement("DataTable");
                    //A first-time insertion of an XmlDeclaration is InsertBefore documentElement:
                    xmlDoc.InsertBefore(xmlDeclaration, xmlDoc.DocumentElement);
                    xmlDoc.AppendChild(rootNode);

                    //<DataTable
                    xmlWriter.WriteStartElement("DataTable");
                    //Einträge als XML
                    foreach (CallTableData entry in this.TableData)
                    {
                        XmlElement row2 = xmlDoc.CreateElement("TableRow");
                        entry.XMLExport(xmlDoc, row2);
                        rootNode.AppendChild(row2);
                        row2.WriteTo(xmlWriter);
                    }
                    //</DataTable>
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                    xmlWriter.Flush();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "CloudCTI", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                if (xmlWriter != null)
                {
                    xmlWriter.Close();
                }
            }
        }
        /// <summary>
        /// Exportiert Trace in Dateiformat txt
        /// </summary>
        /// <param name="ex">Exception</param>
        internal void SaveErrorMessage(Exception ex)
        {
            // DateTime.Now.ToString() follows the current culture. ':' is replaced because Windows
            // file names cannot contain it, e.g. 13:45:10 becomes 13_45_10. The file is written
            // only if the user confirms the dialog.
            string strFileName = "CTI-Sim_ERROR_";
            string strDateTime = DateTime.Now.ToString();
            strDateTime = strDateTime.Replace(':', '_');
            strFileName = strFileName + strDateTime + ".txt";
            using (System.Windows.Forms.SaveFileDialog fileDlg = new System.Windows.Forms.SaveFileDialog())
            {
                fileDlg.FileName = strFileName;
                fileDlg.Filter = "TXT files (*.txt)|*.txt";
                string strMessage = "Exception Message:\n";
                strMessage = strMessage + ex.Message + "\n";
                strMessage = strMessage + "\nObject causing problem:\n";
                strMessage = strMessage + ex.Source + "\n";
                strMessage = strMessage + "\nCall Stack:\n";
                strMessage = strMessage + ex.StackTrace + "\n";
                if (DialogResult.OK == fileDlg.ShowDialog())
                {
                    System.IO.File.WriteAllText(fileDlg.FileName, strMessage);
                }
            }
        }
        /// <summary>
        /// standardisierter Dispose Code 
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Gibt den Speicher nicht verwalteter Ressourcen frei
        /// </summary>
        /// <param name="disposing">wenn true, Speicher wird freigegeben</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose managed resources when disposing is true.
                // Typically you will call the Dispose methods of the
                // member variables. Remember to check for null before 
                // attempting to call Dispose because the constructor 
                // may have generated an exception before it could 
                // instantiate the member value.

                // set references null on all nested objects
                this.form = null;

                // release child objects
                if (this.objAdapter != null)
                {
                    this.objAdapter.Dispose();
                    this.objAdapter = null;
                }
                if (this.callImpl != null)
                {
                    this.callImpl.Dispose();
                    this.callImpl = null;
                }
                if (this.historyImpl != null)
                {
                    this.historyImpl.Dispose();
                    this.historyImpl = null;
                }
                if (this.controlImpl != null)
                {
                    this.controlImpl.Dispose();
                    this.controlImpl = null;
                }
                if (this.TableData != null)
                {
                    this.TableData.Clear();
                    this.TableData = null;
                }
                if (this.institutionenList != null)
                {
                    this.institutionenList.Clear();
                    this.institutionenList = null;
                }
                if (this.adressatenList != null)
                {
                    this.adressatenList.Clear();
                    this.adressatenList = null;
                }
                this.callData = null;
            }

            // StopRecording runs for both values of disposing, outside the managed-only block.
            if (this.scriptWriter != null)
                this.scriptWriter.StopRecording();
        }//Dispose

    }//class

    //****************************************
    // BASISKLASSE ADAPTER
    //****************************************
    /// <summary>
    /// Klasse stellt den COM-Adapter dar, an der das Telefonie-System angesteckt wird.
    /// Der Adapter stellt die am Kit/StakkabrufEintragen benötitgen Methoden zur Verfügung.
    /// Der Adapter erlaubt den Aufruf von Datenbank-Schnittstellen, ohne dass der Adapter selbst
    /// mit einer Datenbank verknüpft ist. Dafür delegiert der Adapter die Methodenaufrufe an die 
    /// Grundklasse (BL).
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [ProgId("Torderel.BuddyAdapter")]
    [Guid("D8CA0C15-8585-494A-93DF-07D706629793")]
    class BuddyAdapter : ITorderelCtiControl, ITorderelCtiHistory, IDisposable
    {
        private BL m_bl;
        /// <summary>
        /// Konstruktor des COM-Adapters
        /// </summary>
        /// <param name="bl"></param>
        public BuddyAdapter(BL bl)
        {
            m_bl = bl;
        }
        /// <summary>
        /// Methodenaufruf der Schnittstelle ITorderelCtiControl
        /// </summary>
        /// <param name="pCallData">von der COM-Schnittstelle konvertiertes ITorderelCtiData-Objekt</param>
        public void Dial(object pCallData)
        {
            // The as cast yields null when the caller passes an object that does not implement
            // ITorderelCtiData. That null is passed on to BL unchanged.
            ITorderelCtiData CallData = pCallData as ITorderelCtiData;
            m_bl.OnDial(CallData);
        }
        /// <summary>
        /// Methodenaufruf der Schnittstelle ITorderelCtiControl
        /// </summary>
        /// <param name="pCallData">von der COM-Schnittstelle konvertiertes ITorderelCtiData-Objekt</param>
        public void Drop(object pCallData)
        {
            ITorderelCtiData CallData = pCallData as ITorderelCtiData;
            m_bl.OnDrop(CallData);
        }
        /// <summary>
        /// Methodenaufruf der Schnittstelle ITorderelCtiHistory
        /// </summary>
        /// <param name="pCallData">von der COM-Schnittstelle konvertiertes ITorderelCtiData-Objekt</param>
        public void GetCallData(object pCallData)
        {
            ITorderelCtiData CallData = pCallData as ITorderelCtiData;
            m_bl.OnGetCallData(CallData);
        }
        /// <summary>
        /// standardisierter Dispose Code 
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose managed resources when disposing is true.

                // set references null on all nested objects
                this.m_bl = null;
            }
        }

    }
}
