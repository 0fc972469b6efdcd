namespace Torderel.Irw.ApplicationComponents.GlobalShares
{
    /// <summary>
    ///    Zentrale Definition der Keys von PersistenzBackendResourceDataHandler
    /// </summary>
    class ResourceDataHandlerKeys
    {
        /// <summary>
        ///    *** ACHTUNG: tiefer Hack; Eine explizite Anmeldung bei ResourceDataHandlerManager auf SOLVERIA ist am besten
        /// </summary>
        public const string Solveria = "Torderel.Framework.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Common ApplicationComponents (IRIS09-Projekte IRW.ApplicationComponents.* & *.Common.Resources) bedient
        /// </summary>
        public const string Common = "Irw.ApplicationComponents.Common.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Systemkomponenten bedient
        /// </summary>
        public const string CommonSystemComponents = "Irw.ApplicationComponents.Common.ResourceData.SystemComponents";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Systemkomponenten im Bereich Import/Export (IRIS09-Projekt IRW.ApplicationComponents.Common.SystemComponents.ImportExport.Resources) bedient
        /// </summary>
        public const string CommonSystemComponentsImportExport = "Irw.ApplicationComponents.Common.ResourceData.SystemComponents.ImportExport";
        /// <summary>
        /// Key of the ResourceDataHandler for the StandardUI texts of the system components. Its
        /// value extends CommonSystemComponents by ".StandardUI" and sits next to
        /// CommonSystemComponentsImportExport. It differs from BusinessComponentsStandardUI
        /// ("...Common.ResourceData.StandardUI"), which ends with the same name but is registered
        /// under a separate handler. Lookups under one key therefore do not return the texts
        /// registered under the other, so the two should not be used in place of each other.
        /// Because the key is a const, its string is compiled into every assembly that references
        /// it. A changed value reaches those assemblies only after they are rebuilt, and until then
        /// they keep looking up the old key.
        /// </summary>
        public const string SystemComponentsStandardUI = "Irw.ApplicationComponents.Common.ResourceData.SystemComponents.StandardUI";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die StandardMenuNewWindow (IRIS09-Projekt IRW.ApplicationComponents.Common.StandardMenuNewWindow.Resources) bedient
        /// </summary>
        public const string CommonStandardMenuNewWindow = "Irw.ApplicationComponents.Common.ResourceData.StandardMenuNewWindow";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die StandardUI bedient
        /// </summary>
        public const string BusinessComponentsStandardUI = "Irw.ApplicationComponents.Common.ResourceData.StandardUI";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Senden-ApplicationComponents (IRIS10-Projekt Torderel.Raltevan.ApplicationComponents.Common.Senden) bedient
        /// </summary>
        public const string CommonSenden = "Irw.ApplicationComponents.Common.ResourceData.Senden";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Buchungsstapel-Auswahl bedient
        /// </summary>
        public const string CommonBuchungsstapelAuswahl = "Irw.ApplicationComponents.Common.ResourceData.BuchungsstapelAuswahl";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer den Kontenplan bedient
        /// </summary>
        public const string CommonKontenplan = "Irw.ApplicationComponents.Common.ResourceData.Kontenplan";
        
        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Anlagen-ApplicationComponents (IRIS09-Projekt IRW.ApplicationComponents.Anlag.Resources) bedient
        /// </summary>
        public const string Anlag = "Irw.ApplicationComponents.Anlag.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Finanzbuchhaltung-Anlagen (IRIS09-Projekt IRW.ApplicationComponents.Fibu.Resources) bedient
        /// </summary>
        public const string Fibu = "Irw.ApplicationComponents.Fibu.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Kontoblatt_T30 (IRIS09-Projekt IRW.ApplicationComponents.Fibu.Resources) bedient
        /// </summary>
        public const string FibuKontoblatt = "Irw.ApplicationComponents.Fibu.Kontoblatt";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer den Kassen-Bank-Bericht bedient
        /// </summary>
        public const string KassenBankBericht = "Irw.ApplicationComponents.Fibu.KassenBankBericht";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Bwa-Auswertung ApplicationComponents (IRIS09-Projekt IRW.ApplicationComponents.Fibu.Resources) bedient
        /// </summary>
        public const string FibuBwaAuswertung = "Irw.ApplicationComponents.Fibu.BwaAuswertung";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Opos ApplicationComponents (IRIS09-Projekt IRW.ApplicationComponents.Fibu.Resources) bedient
        /// </summary>
        public const string FibuOpos = "Irw.ApplicationComponents.Fibu.OposResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer bestimmte ApplicationComponents im Common-Bereich (z.B. Kontenstapel) bedient
        /// </summary>
        public const string CommonKontenstapel = "Irw.ApplicationComponents.Common.KontenStapel";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer ContextMenuStrip für Buchen bedient
        /// </summary>
        public const string CommonBuchenContextMenu = "Irw.ApplicationComponents.Common.BuchenContextMenu";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer das Buchungsdetail-Fenster
        /// </summary>
        public const string CommonBuchungsdetails = "Irw.ApplicationComponents.Common.Buchungsdetails";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer das Selektions-Fenster (der Auswahl aus einer Liste mit einer Buchungszeile)
        /// </summary>
        public const string CommonSelectFromList = "Irw.ApplicationComponents.Common.SelectFromList";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer den Bestandsmanager (IRIS09-Projekt IRW.ApplicationComponents.Common.Bestandsmanager.Resources) bedient
        /// </summary>
        public const string CommonBenstandsmanager = "Irw.ApplicationComponents.Common.Bestandsmanager";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Sdd ApplicationComponents (IRIS09-Projekt IRW.ApplicationComponents.Sdd.Resources) bedient
        /// </summary>
        public const string Sdd = "Irw.ApplicationComponents.Sdd.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Stammdaten ApplicationComponents (IRIS09-Projekt IRW.ApplicationComponents.Stammdaten.Resources) bedient
        /// </summary>
        public const string Stammdaten = "Irw.ApplicationComponents.Stammdaten.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Opos im Bereich Stammdaten ApplicationComponents (IRIS09-Projekt IRW.ApplicationComponents.Stammdaten.Resources) bedient
        /// </summary>
        public const string StammdatenOpos = "Irw.ApplicationComponents.Stammdaten.Opos.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Bilanz ApplicationComponents (IRIS09-Projekt IRW.ApplicationComponents.Bilanz.Resources) bedient
        /// </summary>
        public const string Bilanz = "Irw.ApplicationComponents.Bilanz.ResourceData";
                
        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Kostenrechnung ApplicationComponents (IRIS09-Projekt IRW.ApplicationComponents.Kost.Resources) bedient
        /// </summary>
        public const string Kost = "Irw.ApplicationComponents.Kost.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Raltevan ApplicationComponents (IRIS09-Projekt IRW.ApplicationComponents.Raltevan.Resources) bedient
        /// </summary>
        public const string Raltevan = "Irw.ApplicationComponents.Raltevan.ResourceData";
        
        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Buchen ApplicationComponents (IRIS10-Projekt Torderel.Raltevan.ApplicationComponents.Buchen.Buchen) bedient
        /// </summary>
        public const string Buchen = "Irw.ApplicationComponents.Buchen.ResourceData";

        /// <summary>
        ///    Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Migration ApplicationComponents (IRIS10-Projekt Torderel.Raltevan.ApplicationComponents.Migration.Migration) bedient
        /// </summary>
        public const string Migration = "Irw.ApplicationComponents.Migration.ResourceData";

        /// <summary>
        /// Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die AHK-Auswertungen ApplicicationComponents (IRIS10-Projekt Torderel.Raltevan.ApplicationComponents.Fibu.Ahk)  bedient
        /// </summary>
        public const string AhkAuswertungen = "Irw.ApplicationComponents.Fibu.Ahk";

        /// <summary>
        /// Key von ResourceDataHandler, der den ResXManager aufnimmt, der Resource-Datei fuer die Programmeinstellungen bedient
        /// </summary>
        public const string ProgrammEinstellungen = "Irw.ApplicationComponents.Common.ProgrammEinstellungen";
        
        //private Konstruktor zum Verhindern der Einzelobjekt-Instanziierung
        private ResourceDataHandlerKeys()
        { }
    }
}
