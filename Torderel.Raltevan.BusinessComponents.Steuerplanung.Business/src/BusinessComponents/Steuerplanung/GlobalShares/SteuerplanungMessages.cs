using System.CodeDom.Compiler;
namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares
{
    [GeneratedCode("MessageEditor.Launcher", "4.0.0.0")]
    // message definition
    public static class SteuerplanungMessages
    {
        /// <summary>
        /// Betriebsstaetten Loeschen
        /// </summary>
        public const string STP_00001_BETRIEBSSTAETTEN_LOESCHEN = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00001";

        /// <summary>
        /// Steuern: Jahre prüfen im Bereich {0}
        /// </summary>
        public const string STP_00002_STEUERN_JAHRE_PRUEFEN = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00002";

        /// <summary>
        /// Keine IRW Daten in Wertebereich {0} gefunden!
        /// </summary>
        public const string STP_00003_KEINE_IRW_DATEN = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00003";

        /// <summary>
        /// IRW Daten im Bereich {0} holen
        /// </summary>
        public const string STP_00004_IRW_DATEN_HOLEN = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00004";

        /// <summary>
        /// IRW Daten im Bereich {0} verarbeiten
        /// </summary>
        public const string STP_00005_IRW_DATEN_VERARBEITEN = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00005";

        /// <summary>
        /// IRW Daten im Bereich {0} hochrechnen
        /// </summary>
        public const string STP_00006_IRW_DATEN_HOCHRECHNEN = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00006";

        /// <summary>
        /// Die Hochrechnung wurde nicht durchgeführt, da die Felder in Dialog 4 gesperrt worden sind.
        /// </summary>
        public const string STP_00007_NUKO_SPERRE_HOCHRECHNUNG = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00007";

        /// <summary>
        /// IRW Daten im Bereich {0} schreiben
        /// </summary>
        public const string STP_00008_IRW_DATEN_SCHREIBEN = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00008";

        /// <summary>
        /// Schrittweite wird bei der Übernahme für LST zu 100% gesetzt (mind. 70%)
        /// </summary>
        public const string STP_00009_LST_TABS_SCHRITTWEITE = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00009";

        /// <summary>
        /// Beachten Sie, dass hochgerechnete Tabellenwerte bei LST-Tabs immer als 'Prognosewerte' gewertet werden!
        /// </summary>
        public const string STP_00010_LST_TABS_TABELLENWERTE = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00010";

        /// <summary>
        /// Die Aufbereitungsmethode [{0}] für den Wertebereich [{1}] wird nicht unterstützt [AuswertungsMethode: {2}]!
        /// </summary>
        public const string STP_00068__IRW_WERTAUFBEREITUNG_NICHT_UNTERSTUETZT = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00068";

        /// <summary>
        /// Der Bereich [{0}] ist im Datensatz nicht vorhanden!
        /// </summary>
        public const string STP_00069_IRW_BEREICH_NICHT_VORHANDEN = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00069";

        /// <summary>
        /// Steuern: Daten holen
        /// </summary>
        public const string STP_00071_STEUERN_DATEN_HOLEN = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00071";

        /// <summary>
        /// Der Wert [{0}] ist außerhalb des gültigen Bereichs von [{1}] bis [{2}]!
        /// </summary>
        public const string STP_00161_WERT_AUSSERHALB_WERTEBEREICH = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00161";

        /// <summary>
        /// Der Service konnte die Abfrage nicht korrekt bearbeiten.
        /// </summary>
        public const string STP_00180_STEUERKONTO_SERVICE_ERROR = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00180";

        /// <summary>
        /// Es ist ein interner Fehler aufgetreten.
        /// </summary>
        public const string STP_00181_STEUERKONTO_SERVICE_INTERNALERROR = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00181";

        /// <summary>
        /// Der Service hat keine Datensätze für die angegebene Abfrage zurückgeliefert.
        /// </summary>
        public const string STP_00182_STEUERKONTO_SERVICE_NORECORDSETFOUND = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00182";

        /// <summary>
        /// Es war kein Wert in den zurückgelieferten Datensätzen vorhanden.
        /// </summary>
        public const string STP_00183_STEUERKONTO_SERVICE_NOVALUEFOUND = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00183";

        /// <summary>
        /// Steuerkonto wurde erfolgreich zu SigmaSD gesendet.
        /// </summary>
        public const string STP_00184_STEUERKONTO_SUCCESS = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00184";

        /// <summary>
        /// Auf Zuordnungstabelle Dialog 6.1 darf kein Steuerschuldner leer sein
        /// </summary>
        public const string STP_00185_STEUERKONTO_STEUERNUMMER_MISSING = "Torderel.Raltevan.BusinessComponents.Steuerplanung.GlobalShares.00185";
    }
}
