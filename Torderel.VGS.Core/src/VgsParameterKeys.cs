using System;
using System.Threading.Tasks;

namespace Torderel.VGS.Core
{
    /// <summary>
    /// Die Keys befinden sich als Enums, dadurch ist eine leichtere Erweiterung möglich.
    /// </summary>
    public enum VGSParameterKeys
    {
        /// <summary>
        /// Mandantennummer / Aktenbezeichnung
        /// </summary>
        VGS_CLIENT_NUMBER = 0,

        /// <summary>
        /// Veranlagungsjahr
        /// </summary>
        VGS_ASSESSMENT_YEAR = 1,

        /// <summary>
        /// Mandanten-Guid, wenn vom Downloadserver zurückgegeben
        /// </summary>
        VGS_CLIENT_GUID = 2,

        /// <summary>
        /// IDVS-Anlagejahr
        /// </summary>
        VGS_IDVS_CREATION_YEAR = 25,

        /// <summary>
        /// IDVS-Anlagenummer
        /// </summary>
        VGS_IDVS_CREATION_NUMBER = 26,

        /// <summary>
        /// IDVS-Gruppenbezeichnung
        /// </summary>
        VGS_IDVS_GROUP = 27,

        /// <summary>
        /// IDVS-Gruppenname
        /// </summary>
        VGS_IDVS_GROUP_NAME = 28,

        /// <summary>
        /// Auftrag-Id
        /// </summary>
        VGS_ORDER_ID = 51,

        /// <summary>
        /// Auftragsnummer
        /// </summary>
        VGS_ORDER_NUMBER = 29,

        /// <summary>
        /// Auftragsbezeichnung
        /// </summary>
        VGS_ORDER_NAME = 30,

        /// <summary>
        /// Unterauftragsnummer
        /// </summary>
        VGS_SUBORDER_NUMBER = 31,

        /// <summary>
        /// Unterauftragsbezeichnung
        /// </summary>
        VGS_SUBORDER_NAME = 32,

        /// <summary>
        /// Unterauftrag-Id
        /// </summary>
        VGS_SUBORDER_ID = 52,

        /// <summary>
        /// Identifier interner Prozesse
        /// </summary>
        VGS_PHANTASY_INSTANCE_ID = 62,

        /// <summary>
        /// Jahr des internen Prozesses
        /// </summary>
        VGS_INTERNAL_YEAR = 63,

        /// <summary>
        /// Monat des internen Prozesses
        /// </summary>
        VGS_INTERNAL_MONTH = 64,

        /// <summary>
        /// Checklisten-Bezeichnung bei Internen Prozessen
        /// </summary>
        VGS_INTERNAL_CHECKLISTNAME = 65,

        /// <summary>
        /// Tag des internen Prozesses
        /// </summary>
        VGS_INTERNAL_DAY = 86,

        /// <summary>
        /// Prozessidentifier
        /// </summary>
        VGS_INSTANCE_ID = 3,

        /// <summary>
        /// Task-Id
        /// </summary>
        VGS_ACTIVITY_ID = 4,

        /// <summary>
        /// Task-Guid
        /// </summary>
        VGS_ACTIVITY_GUID = 90,

        /// <summary>
        /// Aufgabennummer
        /// </summary>
        VGS_ACTIVITY_NUMBER = 24,

        /// <summary>
        /// Aufgabenname
        /// </summary>
        VGS_ACTIVITY_NAME = 54,

        /// <summary>
        /// Checklisten-Guid
        /// </summary>
        VGS_PROCESS_GUID = 12,

        /// <summary>
        /// Prozess-Id
        /// </summary>
        VGS_PROCESS_ID = 16,

        /// <summary>
        /// Prozess-Version
        /// </summary>
        VGS_PROCESS_VERSION = 43,

        /// <summary>
        /// Checklisten-Bezeichnung
        /// </summary>
        VGS_PROCESS_NAME = 55,

        /// <summary>
        /// Checklisten-Kommentar
        /// </summary>
        VGS_PROCESS_COMMENT = 82,

        /// <summary>
        /// Aufrufende Komponente siehe
        /// <see cref="VGSCallingComponent"/>
        /// </summary>
        VGS_CALLING_COMPONENT = 5,

        /// <summary>
        /// Einzel-DAP-PGNr, -1 = alle (aus der aufrufenden Komponente, falls möglich)
        /// </summary>
        VGS_CALLING_DAP_PGNR = 13,

        /// <summary>
        /// Filter siehe <see cref="VGSDataFilter"/>
        /// </summary>
        VGS_FILTER = 6,

        /// <summary>
        /// Datenquelle siehe <see cref="VGSDataSource"/>
        /// </summary>
        VGS_DATA = 7,

        /// <summary>
        /// Aktion siehe <see cref="VGSDataAction"/>
        /// </summary>
        VGS_ACTION = 8,

        /// <summary>
        /// Dokumentname
        /// </summary>
        VGS_DOCUMENT = 14,

        /// <summary>
        /// Dokumenttyp
        /// </summary>
        VGS_DOCUMENT_TYPE = 23,

        /// <summary>
        /// Name der Toolbox
        /// </summary>
        VGS_TOOLBOX = 15,

        /// <summary>
        /// bestätigter Startup-Info-Dialog: Schlüssel eintragen, um für diesen keinen Langzeit-Dialog MEF ausführen zu müssen
        /// </summary>
        VGS_STARTINFO_KEY = 20,

        /// <summary>
        /// Dateiname
        /// </summary>
        VGS_FILENAME = 33,

        /// <summary>
        /// Lexinform-Dokumentnummer falls Flag gesetzt (Update des Eintrags)
        /// </summary>
        VGS_LEXINFORM_DOKNR = 42,

        /// <summary>
        /// Bezeichner der Vorlagendatei
        /// </summary>
        VGS_TEMPLATEDOC = 53,

        /// <summary>
        /// Prozess geöffnet, Prozess-Guid in <see cref="VGS_PROCESS_GUID"/>
        /// </summary>
        VGS_OPEN_PROCESS = 58,

        /// <summary>
        /// Vorlagendatei soll erweitert werden
        /// </summary>
        VGS_CREATE_TYPE = 105,

        /// <summary>
        /// Beschreibung
        /// </summary>
        VGS_DESCRIPTION = 60,

        /// <summary>
        /// Flag, ob Eingabe aus UI kommt
        /// </summary>
        VGS_ISUSERINPUT = 92,

        /*
         * new command-line parameters for document xml-string
         */
        VGS_DOCUMENT_CONVERTED = 94,
        /// <summary>
        /// These four members share one block with 94 and use the consecutive numbers 95 to 98.
        /// </summary>
        VGS_TABLE_OF_CONTENT_XML = 95,
        VGS_DOCUMENTS_XML = 96,
        VGS_FOLDER_ID = 97,
        VGS_REGISTER_ID = 98,

        /*
         * Aufruf-Informationen
         */

        /// <summary>
        /// Funktions-Id
        /// </summary>
        VGS_FUNCTION_ID = 9,
        
        /// <summary>
        /// Funktions-Schlüssel
        /// </summary>
        VGS_FUNCTION_KEY = 10,

        /// <summary>
        /// Funktions-Icon-Pfad
        /// </summary>
        VGS_FUNCTION_ICONPATH = 41,

        /// <summary>
        /// Flag, Mesg-Server-Aufrufkonvention
        /// </summary>
        VGS_CLIENT_BROWSEKZ = 11,

        /// <summary>
        /// These members use 17, 18, 19 and 21. Number 20 belongs to VGS_STARTINFO_KEY, so it is
        /// not free.
        /// </summary>
        VGS_USER_KEY = 17,
        VGS_DATAVIEW_KEY = 18,
        VGS_PROFILE_KEY = 19,
        VGS_ENVIRONMENT_KEY = 21,

        /// <summary>
        /// Prüfung im Prozesscheck wird vom Prozess-Master-Prozess durchgeführt
        /// </summary>
        VGS_PROCHECK_MASTER = 76,

        /// <summary>
        /// Number 34 sits between 33 (VGS_FILENAME) and 35 (VGS_ALTERNATE_PROCEDURE).
        /// </summary>
        VGS_TESTAPPCALL = 34,

        /// <summary>
        /// Alternativer DAP-Prozess falls Prozess nicht in DAP vorhanden bzw. augeführt wird
        /// </summary>
        VGS_ALTERNATE_PROCEDURE = 35,

        /// <summary>
        /// Generischer Prozess soll verwendet werden anstelle von Prozesstest im Parameter VGS_PROCESS_GUID angegeben
        /// </summary>
        VGS_GENERIC_PROCEDURE = 84,

        /*
         * DAISS-Daten
         */

        /// <summary>
        /// Beschäftigtennummer
        /// </summary>
        VGS_EMPLOYEE_NUMBER = 36,
        /// <summary>
        /// Numbers 66 and 91 are far from 36 (VGS_EMPLOYEE_NUMBER). Grouping in this file follows
        /// meaning, not number order.
        /// </summary>
        VGS_EMPLOYEE_IDENT = 66,
        VGS_EMPLOYEE_INSTANCE_SELECTION = 91,

        /// <summary>
        /// The DAISS numbers skip 40, 41, 42, 43 and 45, which other members already use. Number 45
        /// is VGS_CONTROLFLOW_CREATETASK, for example.
        /// </summary>
        VGS_DAISS_EVENT = 37,
        VGS_DAISS_KISAN = 38,
        VGS_DAISS_KISAJ = 39,
        VGS_DAISS_KISTAN = 44,
        VGS_DAISS_KISVJ = 46,
        VGS_DAISS_PYREGISTER = 47,
        VGS_DAISS_PYSTANDORT = 48,
        VGS_DAISS_PYRUBRUM = 49,

        /// <summary>
        /// Dokumenteneigenschaft: Bearbeitung im DAP freigeben bzw. bereits gesperrt (Schloss)
        /// </summary>
        VGS_LOCK_FOR_EDIT = 40,

        /// <summary>
        /// Update-Filter setzen (alle, bis... freigegebene, in Arbeit)
        /// </summary>
        VGS_TREE_FILTER = 50,

        /// <summary>
        /// Id des Auftrags im Auftragsbaum
        /// </summary>
        VGS_TREEENTRY_ID = 57,

        /// <summary>
        /// Objekte der VGS-Update-Funktionalität: 0 all, 1 Anzahl, 2 Auftrag, 3 Process, 4 Task, 5 Wiedervorlage
        /// </summary>
        VGS_UPDATEFILTER = 56,

        /// <summary>
        /// Konvertertyp
        /// </summary>
        VGS_CONVERTER_TYPE = 61,

        /// <summary>
        /// Auftrag nach Außeneinwirkung neu anlegen
        /// </summary>
        VGS_CONTROLFLOW_CREATETASK = 45,

        /*
         * Suchparameter
         */

        /// <summary>
        /// Idents für Prozesssuche
        /// </summary>
        VGS_SEARCH_TREEENTRY_IDS = 67,
        /// <summary>
        /// The search keys run from 67 to 73. Number 74 is unused, and the next search key is 75.
        /// </summary>
        VGS_SEARCH_DATE_START = 68,
        VGS_SEARCH_DATE_END = 69,
        VGS_SEARCH_QUALI_SHORT = 70,
        VGS_SEARCH_TEXT = 71,
        VGS_SEARCH_FIELDS = 72,
        VGS_SEARCH_INVISIBLE = 73,
        /// <summary>
        /// Funktions-Schlüssel im Suchausdruck
        /// </summary>
        VGS_SEARCH_FUNCTION_KEY = 75,

        /// <summary>
        /// Freigegeben/in Arbeit für Prozesssuche
        /// </summary>
        VGS_SEARCH_STATUS = 78,

        /// <summary>
        /// Pfad des Dokumentes
        /// </summary>
        VGS_SEARCH_DOCPATH = 83,

        /// <summary>
        /// Dokument im Vorlagengenerator löschen
        /// </summary>
        VGS_FORCE_CREATE = 77,

        /// <summary>
        /// Das Öffnen/Anlegen eine Prozesses erfolgt auf Auftragsbasis (sonst Prozessbasis), entspricht der Fallunterscheidung in den verschiedenen Context-Menüs
        /// </summary>
        VGS_FULL_ORDER = 80,

        /// <summary>
        /// Als Return für HandleMethod Sind numerische Werte für den FollowUp Process
        /// </summary>
        VGS_RETURN_TICKET = 81,

        /// <summary>
        /// Pfad der Migrations-Zieldatei
        /// </summary>
        VGS_MIGRATION_DATAPATH = 85,
        /// <summary>
        /// The number is set explicitly here. Like every key, it must not be reused by another
        /// member.
        /// </summary>
        VGS_MAINFORM_HANDLE = 87,

        /// <summary>
        /// These members use 88, 89 and 93. Number 90 is VGS_ACTIVITY_GUID and number 92 is
        /// VGS_ISUSERINPUT.
        /// </summary>
        VGS_ACTIVITY_EXISTS = 88,
        VGS_PROCESS_EXISTS = 89,
        VGS_INSTANCE_PARENT_ACTIVITY_EXISTS = 93,

        /// <summary>
        /// Number 99 continues the run that follows 94 to 98.
        /// </summary>
        VGS_MIGRATION_UPDATEONLY = 99,

        /// <summary>
        /// Auftragsnummern für Migration
        /// </summary>
        VGS_MIGRATION_AUFTRAG = 100,

        /// <summary>
        /// Paging and migration date keys take 101 to 104 in sequence. Number 105 is
        /// VGS_CREATE_TYPE.
        /// </summary>
        VGS_MIGRATION_CREATIONDATEFROM = 101,
        VGS_MIGRATION_CREATIONDATETO = 102,
        VGS_OFFSET = 103,
        VGS_ROWCOUNT = 104,

        /// <summary>
        /// Drag-Prozess-Sidebar anzeigen
        /// </summary>
        VGS_SIDEBAR_SHOWPROCESSES = 106,
        /// <summary>
        /// This is the highest number in the enum, at 107. A new key needs a number that no member
        /// uses yet, such as 108. Each member has an explicit value, so its place in the file does
        /// not matter, only its number. Changing an existing number would make anything that stores
        /// or passes the number read a different key.
        /// </summary>
        VGS_PROCHECK_PROGRAM_CALL = 107,

        // Keys that the callers use under these names (numbers from 108 on, see above).
        Action = 108,
        ActivityID = 109,
        ActivityInstance = 110,
        AppAutomatischeAktion = 111,
        BusinessWorkingContext = 112,
        CallingDapApplication = 113,
        CallingDapPer = 114,
        CallingFunction = 115,
        Cookies = 116,
        CreatedDocumentGuid = 117,
        DAP_PGKOMPONENTE = 118,
        DAP_PGPROGRAMMKUERZEL = 119,
        DATE_INSTANCEDATE = 120,
        DOKUMENT_OEFFNEN = 121,
        DocumentGuid = 122,
        DocumentTemplatePath = 123,
        EnvironmentKeyString = 124,
        FILE = 125,
        FileLinkToShow = 126,
        FileName = 127,
        Filename = 128,
        FilterAuswertung = 129,
        FolgeNummer = 130,
        FunctionID = 131,
        GridIdentifierString = 132,
        Guid = 133,
        ID = 134,
        INTERNAL_ID = 135,
        INT_ACTIVITYID = 136,
        INT_INSTANCEID = 137,
        INT_INSTANCEMONTH = 138,
        INT_INSTANCEYEAR = 139,
        INT_ORDERID = 140,
        INT_SUBORDERID = 141,
        Instance = 142,
        InstanceID = 143,
        IsPathVisibleInTreeProcess = 144,
        IsVisibleInTreeProcess = 145,
        LEXINFORMSUCHVERZEICHNIS = 146,
        LINK = 147,
        LexInformDocument = 148,
        LocalDirectory = 149,
        LocalPath = 150,
        ModifyAction = 151,
        NAHSTELLE_OEFFNEN = 152,
        NAME = 153,
        OpenProcess = 154,
        PROCESSFILTER = 155,
        PROCESS_UNIQUEID_LINK = 156,
        PROGRAMMAUFRUF = 157,
        PathVisibility = 158,
        PdfTree = 159,
        Pfad = 160,
        Process = 161,
        ProcessGuidActivateProcess = 162,
        ProcessID = 163,
        ProcessName = 164,
        ProcessVersion = 165,
        ProfileKeyString = 166,
        RunArgFilename = 167,
        STR_PHANTASYID = 168,
        STR_PROCESSID = 169,
        TASK_TYPE_KEY = 170,
        TOOLBOX_ENTHALTEN = 171,
        TableAction = 172,
        TargetPath = 173,
        TemplateGuid = 174,
        TemplateType = 175,
        ToolbarVisible = 176,
        TreeFilterString = 177,
        UNIQUE_IDENTIFIER = 178,
        URL = 179,
        URLForDisplay = 180,
        UnsafeProzessID = 181,
        UserKeyString = 182,
        VGSCID_ACTIVITY_EXISTS = 183,
        VGSCID_BROWSE_ARGUMENT = 184,
        VGSCID_DESTINATION_ACTIVITY_UNIQUE_ID = 185,
        VGSCID_INNER_PROCESS_EXISTS = 186,
        VGSCID_PROCESS_GUID = 187,
        VGS_VORLAGE_TYPE = 192,
        VORLAGEN_PFA = 193,
        VP_UNIQUE_ID = 194,
        VgsVorlagenType = 195,
        VorlagenTyp = 196,
        VtIDString = 197,
        WORKFILE_FUNCTION_IN_PARAMS = 198,
        WorkonProcessID = 199,
        XMLData = 200,
        XMLText = 201,
        XmlTextString = 202
    }
}
