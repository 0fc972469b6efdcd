namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    using System;
    using System.IO;
    using TORDEREL.DPSetup3.Interop;
    using Torderel.Framework.Data;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.Interface;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Framework.Diagnostics;
    using Torderel.Sdd.Data.ClientPlugIn.Base;
    using Torderel.Ixrenex.VVpro.Business;
    using Torderel.Framework.Environment;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.ServiceModel;

    [Service(typeof(IDataPathManager))]
    public class DataPathManager : IDataPathManager
    {
        private IDimitra dimitra;
        private IEuvvLfUManager euvvLfUManager;
        private IConnectionManager connectionManager;
        private IMessageService messageService;
        private IEnvironmentManager environmentManager;

        /// <inheritdoc/>
        [InjectionConstructor]
        public DataPathManager(
            [ServiceDependency] IDimitra dimitra,
            [ServiceDependency] IEuvvLfUManager euvvLfUManager,
            [ServiceDependency] IConnectionManager connectionManager,
            [ServiceDependency] IMessageService messageService,
            [ServiceDependency] IEnvironmentManager environmentManager
            )
        {
            this.dimitra = dimitra;
            this.euvvLfUManager = euvvLfUManager;
            this.connectionManager = connectionManager;
            this.messageService = messageService;
            this.environmentManager = environmentManager;
        }

        /// <summary>
        /// Führt den DP-Setup aus
        /// </summary>
        /// <param name="dataPath">Datenpfad</param>
        /// <param name="CompVersion">Die Versionsnummer des Programms</param>
        /// <param name="ProgrammNameWithVersion">Der Anzeigename des Programms mit Version</param>
        public void ExecuteDataPathSetup(string dataPath, string CompVersion, string ProgrammNameWithVersion)
        {
            // Only COM errors from the setup component are caught and traced; other exceptions
            // reach the caller.
            try
            {
                DPSetupForApplications dpSetup = new DPSetupForApplications();

                dpSetup.initializeDLL(null, SFALogfileStyle.SFALogfileStyleUndefined, 0, true);
                dpSetup.SetDPSetupRequiredParameters(euvvLfUManager.HoleGueltigeProgrammKomponentenId(), CompVersion, dataPath, "DATA", ProgrammNameWithVersion + " Datenpfadsetup", ProgrammNameWithVersion);
                dpSetup.SetDPSetupOptions(null, null, null, null, ProgrammNameWithVersion, null, false, 1, 0);

                // A non-zero result is only traced, never thrown, so opening the data folder
                // continues even if the setup failed.
                int res = dpSetup.RunDPSetup(out string out1, out string out2);
                if (res != 0)
                {
                    // Im Fehlerfall Fehlercodes anzeigen, im StandarddatenpfadsetupManager sieht man das nicht explizit, im Laden schon
                    EuvvExceptionHandler.TraceMessageVerbose("Result of RunDPSetup: {0}, Param1: {1}, Param2: {2}", res, out1.AsWhiteSpaceIfNullOrEmpty(), out2.AsWhiteSpaceIfNullOrEmpty());
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                Tracer.Verbose("Torderel.Ixrenex.VVpro.TraceCategory", ex, "COMException in DPSetup: DataPath={0}", dataPath);
            }
        }

        /// <summary>
        /// Führt die Datenbanktransformationen mit Dimitra durch
        /// </summary>
        /// <param name="dataBasePath">Dateipfad der Datenbank</param>
        /// <param name="programmPath">Programmpfad</param>
        /// <param name="connectionManager">IConnectionManager</param>
        /// <param name="connectionKey">Connection Key</param>
        /// <param name="mdfName">Name der Mdf</param>
        /// <returns>Bool true bei Erfolg</returns>
        public bool ExecuteDatabaseTrafos(string dataBasePath, string programmPath, IConnectionManager connectionManager, string connectionKey, string mdfName)
        {
            try
            {
                // Condition-String ermitteln
                string conditionString = this.GetConditionString(out int compareResult, connectionKey);

                // Datenbank ist bereits aktuell
                if (compareResult >= 0)
                {
                    // Returning before InitializeDimitra means an up-to-date database never starts
                    // the transformation tool.
                    return true;
                }

                // Dimitra receives the version and the mdf name joined by a pipe, e.g.
                // "005|Daten.mdf".
                conditionString += "|" + mdfName;

                // Dimitra initialisieren
                this.InitializeDimitra(conditionString, dataBasePath, programmPath);

                // Dimitra ausführen
                DimitraErrorCode dimitraCode = dimitra.ExecuteWithLogFileViewer();

                // Aktionen nach der Dimitra-Ausführung ausführen
                return this.ProcessDimitraResult(dimitraCode);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "Die Verbindung zum gewünschten Datenpfad konnte nicht aufgebaut werden");
                // The exception is shown to the user and then rethrown, so callers still see the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Ermittelt und prueft die aktuelle DB-Version
        /// </summary>
        /// <param name="connectionKey">Connection Key</param>
        /// <returns>DatabaseCompatibilityLevel (Compatible, DatabaseSetupCompatible, DatabaseSetupNeeded, NotCompatible)</returns>
        public DatabaseCompatibilityLevel CheckDatabaseCompatibilityLevel(string connectionKey)
        {
            // Starts as NotCompatible so that an unknown version or a failed connection ends in
            // the NotCompatible branch of the caller.
            DatabaseCompatibilityLevel level = DatabaseCompatibilityLevel.NotCompatible;

            try
            {
                // Bestimmung der Datenbank-Version
                string dbVersion = this.GetConditionString(out int compareResult, connectionKey);

                // Datenbank ist bereits aktuell
                if (compareResult >= 0)
                {
                    return DatabaseCompatibilityLevel.Compatible;
                }

                // Only these older version strings are treated as upgradable; any other version
                // below "008" keeps the NotCompatible default, so the caller shows the "cannot be
                // upgraded" message instead of running Dimitra.
                if (dbVersion is "004" or "005" or "006" or "007")
                {
                    level = DatabaseCompatibilityLevel.DatabaseSetupNeeded;
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here; the caller then gets NotCompatible and shows
                // EVV00157 in addition to this message.
                ExceptionInfo.ShowException("Die Verbindung zum gewünschten Datenpfad konnte nicht aufgebaut werden", ex);
            }

            return level;
        }

        /// <summary>
        /// Bestimmt die DB-Version und prueft sie gegen erwartetete Version
        /// </summary>
        /// <param name="compareResult">Versionpaarungs-Ergebnis</param>
        /// <param name="connectionKey">Connection Key</param>
        /// <returns>Condition-String mit DB-Version</returns>
        private string GetConditionString(out int compareResult, string connectionKey)
        {
            // Datenbank-Version bestimmen
            string dbVersion = DtConfigComponent.DbVersionAccessor.SelectVersion(((ITorderelDbConnection)connectionManager.Get(connectionKey)).CreateDbConnection());

            if (dbVersion is null)
            {
                // A null version is turned into an exception so both callers fall into their error
                // handling instead of comparing null.
                throw new System.ArgumentNullException("DB-Verbindung konnte nicht ermittelt werden");
            }

            // Ist "Datenbank-Version kleiner Programm-Version?"
            compareResult = string.Compare(dbVersion, "008", StringComparison.OrdinalIgnoreCase);

            return dbVersion;
        }

        private void InitializeDimitra(string conditionString, string dataBasePath, string programmPath)
        {
            this.dimitra.Caption = "EU-Vorsteuervergütung - Datenanpassung";
            this.dimitra.InfoText = "Der Datenbestand wird auf die neue Version umgestellt";
            this.dimitra.TorderelComponentId = this.euvvLfUManager.HoleGueltigeProgrammKomponentenId();
            // Must match the target version used in GetConditionString, otherwise the check and
            // the transformation disagree on what counts as current.
            this.dimitra.CompareVersion = "008";
            this.dimitra.DataCategory = "DATA";

            // dataBasePath kann auch das Ziel(Mdf) bzw. die Datei sein!
            var dataBasePathForDir = dataBasePath;
            // A path with an extension is taken to be the database file itself, so its folder is
            // passed on; a folder whose name contains a dot would also be cut down to its parent.
            if (!string.IsNullOrEmpty(Path.GetExtension(dataBasePath)))
            {
                dataBasePathForDir = Path.GetDirectoryName(dataBasePath);
            }

            this.dimitra.DatapathName = dataBasePathForDir;

            // Xml-Datei mit Dimitra-Anweisungen
            this.dimitra.XmlFile = Path.Combine(programmPath, "DimitraData.xml");
            // Cancelling is disabled so the transformation cannot be stopped halfway through.
            this.dimitra.DisableCancel = true;

            // Log-Dateien nicht mehr Speichern: z.B. Log-Datei kann ueber 2GB groß werden.
            this.dimitra.LogPath = string.Empty;

            // Vc9-Runtime wird nicht mehr benötigt (zusätzlich kann es Vc9-Runtime-Versionskonflikte geben).
            this.dimitra.UseVC9Runtime = false;

            this.dimitra.ConditionString = conditionString;
        }

        /// <summary>
        /// Only DimitraErrorCodeOk counts as success; every other code becomes false without
        /// further detail.
        /// </summary>
        private bool ProcessDimitraResult(DimitraErrorCode dimitraCode)
        {
            // Dimitra war erfolgreich
            if (dimitraCode == DimitraErrorCode.DimitraErrorCodeOk)
            {
                return true;
            }

            // Hier ist ein Fehler aufgetreten
            return false;
        }

        /// <summary>
        /// Aktualisiert die VVpro-Datenbank
        /// </summary>
        /// <param name="compId">VVM-Id, VVL-Id oder VVT-Id</param>
        /// <param name="datapath">Datenpfad, der geöffnet werden soll</param>
        /// <param name="paramConnectionManager">IConnectionManager</param>
        /// <param name="connectionKey">Connection Key</param>
        /// <param name="mdfName">Mdf-Name</param>
        /// <returns>Bool.</returns>
        public bool EnsureDatabaseHasCorrectVersion(string compId, string datapath, IConnectionManager paramConnectionManager, string connectionKey, string mdfName)
        {
            // The check reads the version through the injected connection manager, whereas the
            // transformation receives paramConnectionManager; both are expected to resolve
            // connectionKey to the same database.
            DatabaseCompatibilityLevel level = this.CheckDatabaseCompatibilityLevel(connectionKey);

            switch (level)
            {
                case DatabaseCompatibilityLevel.Compatible:
                    // nichts weiter tun, da die DB kompatibel ist
                    return true;

                // DatabaseSetupCompatible is never returned by CheckDatabaseCompatibilityLevel
                // here, but it is handled like Compatible.
                case DatabaseCompatibilityLevel.DatabaseSetupCompatible:
                    // kompatibel, keine Anpassung erforderlich
                    return true;

                case DatabaseCompatibilityLevel.NotCompatible:
                    // NotCompatible covers both versions that cannot be upgraded and connection
                    // failures during the check.
                    messageService.ShowModalWithoutMainWindow(false, "EVV00157");
                    return false;

                // The program path is needed to locate DimitraData.xml for the transformation
                // instructions.
                case DatabaseCompatibilityLevel.DatabaseSetupNeeded:
                    // DB muss angepasst werden
                    // Dimtra steht jetzt im Source. Damit kann VVpro die DB-Transformationen selbst auslösen.
                    string programmPath = this.GetProgPathFromConfigDb(compId);
                    return this.ExecuteDatabaseTrafos(datapath, programmPath, paramConnectionManager, connectionKey, mdfName);
                default:
                    // Guards against enum values added later that this switch does not handle.
                    throw new ArgumentOutOfRangeException("DatabaseCompatibilityLevel", "Unbekannter Wert in DatabaseCompatibilityLevel");
            }
        }

        /// <summary>
        /// Ermittelt den Programmpfad des gesuchten Programms (ConfigDB wird gelesen)
        /// </summary>
        /// <param name="programmKompId">Vvm-Komponenten-Id bzw. VVL-Komponenten-Id</param>
        /// <returns>Programmpfad</returns>
        private string GetProgPathFromConfigDb(string programmKompId)
        {
            return environmentManager.GetComponent(programmKompId).ProgPath;
        }
    }
}
