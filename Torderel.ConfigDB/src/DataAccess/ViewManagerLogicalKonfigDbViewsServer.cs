using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// The server viewmanager implementation.
    /// </summary>
    internal class ViewManagerLogicalKonfigDbViewsServer : ViewManager
    {
        /// <summary>
        /// Sets or gets the real instance of ViewManager.
        /// </summary>
        private static ViewManagerLogicalKonfigDbViewsServer instance;

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewManagerLogicalKonfigDbViewsServer"/> class.
        /// </summary>
        public ViewManagerLogicalKonfigDbViewsServer()
        {
            // Every instance, not only the singleton, builds its own lookup tables.
            this.AddKonfigDBViewsIntoTheLookUpTable();
        }

        /// <summary>
        /// Returns the instance of the server viewmanager, creating it on first use.
        /// </summary>
        /// <returns>the server viewmanager</returns>
        public static ViewManagerLogicalKonfigDbViewsServer GetInstance()
        {
            // The lazy singleton has no lock, so two threads racing here can each create an
            // instance and the last one assigned wins.
            if (instance != null)
            {
                return instance;
            }

            instance = new ViewManagerLogicalKonfigDbViewsServer();
            return instance;
        }

        /// <summary>
        /// Returns a string that represents the whole object.
        /// </summary>
        /// <returns>The string representation of the raw data.</returns>
        public override string ToString()
        {
            return "ViewManagerLogicalKonfigDbViewsServer";
        }

        /// <summary>
        /// Adds the konfigurationsdatenbank views into the look up table.
        /// </summary>
        protected void AddKonfigDBViewsIntoTheLookUpTable()
        {
            // SAPA configuration is on the CDS
            this.PrimaryLookupTable.Add(new View("Transformation auf den CCS-Storage: Für SAPA", @"$(CentralConfig)\%0\*", @"CentralServices\%0\*", null, Torderel.ConfigDB.Datatypes.LowLevelAccessType.TargetCentralConfigurationServer));

            // SAPA configuration is on the CDS (suppressing grandparent key)
            this.PrimaryLookupTable.Add(new View("Transformation auf den CCS-Storage: Für SAPA", @"$(CentralConfig)", @"CentralServices", null, Torderel.ConfigDB.Datatypes.LowLevelAccessType.TargetCentralConfigurationServer));

            // DPIDs are usually sparated by programm and version, but stored in the pool by mappings
            this.PrimaryLookupTable.Add(new View("Für Ablage der DPIDs im CCS-Storage (Original)", @"AdditionalInfos\ConfigDB\DpIds\*", @"AdditionalInfos\ConfigDB\DpIds\*", null, LowLevelAccessType.TargetNotNecessary));
            // %0 is taken from the source path and put into the target path; the entry above with
            // the same source keeps the original location, so one DPID write goes to both places.
            this.PrimaryLookupTable.Add(new View("Für Ablage der DPIDs im CCS-Storage", @"AdditionalInfos\ConfigDB\DpIds\%0\*", @"CentralServices\CentralDatapathMappings\%0\*", null, LowLevelAccessType.TargetCentralConfigurationServer));

            // Wenn DPIDs geschrieben werden, dann den Schlüssel \$(CentralConfig) registrieren
            this.PrimaryLookupTable.Add(new View("Für Registrierung des schlüssels \\$(CentralConfig) wenn DPIDs geschrieben werden.", @"AdditionalInfos\ConfigDB\DpIds\*", @"$(CentralConfig)", null, Torderel.ConfigDB.Datatypes.LowLevelAccessType.TargetNotNecessary));

            // Vorschlag für eine ServiceRegistry einmal als Programm-Version-Service-Hostname, (einmal über diese)
            this.PrimaryLookupTable.Add(new View("Vorschlag für eine ServiceRegistry-Ausprägung (Original) ", @"Components\AdditionalInfos\%0\Versions\%1\AdditionalInfos\ProvidedServices\%2\*", @"Components\AdditionalInfos\%0\Versions\%1\AdditionalInfos\ProvidedServices\%2\*", null, LowLevelAccessType.TargetNotNecessary));
            // Maps only the service segment %2 into the central catalog; program %0 and version %1
            // are dropped, so services with the same name from different programs share one
            // catalog key.
            this.PrimaryLookupTable.Add(new View("Vorschlag für eine ServiceRegistry-Ausprägung ", @"Components\AdditionalInfos\%0\Versions\%1\AdditionalInfos\ProvidedServices\%2\*", @"CentralServices\RemoteServiceCatalog\%2\{hostname}\*", null, Torderel.ConfigDB.Datatypes.LowLevelAccessType.TargetCentralConfigurationServer));

            // das "normale" Verhalten
            this.DefaultLookupTable.Add(new View("Root-Key weitergeben", "", "", null, LowLevelAccessType.TargetNotNecessary));
            // The default table passes the root key and any first-level path through unchanged
            // when no primary view matches.
            var originalBehavior = new View("Dieser Eintrag behällt das Original", @"%0\*", @"%0\*", null, LowLevelAccessType.TargetNotNecessary);
            this.DefaultLookupTable.Add(originalBehavior);

            return;
        }
    }
}
