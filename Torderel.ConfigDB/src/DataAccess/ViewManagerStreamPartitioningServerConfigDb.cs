using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Splits each subtree into its own stream and keeps a stub of each parent node in the Central
    /// stream.
    /// </summary>
    internal class ViewManagerStreamPartitioningServerConfigDb : ViewManager
    {
        static ViewManagerStreamPartitioningServerConfigDb instance;

        private ViewManagerStreamPartitioningServerConfigDb()
        {
            // VIEW that defines transformations for the new format, used since buildgear 109.09.16
            // components give all key-values into their views (E.g. \Versions\%0\Inst\Win32\dir=6.00.000)
            PrimaryLookupTable.Add(new View("Aufgeteilte Components", @"Components\%0\*", @"Components\%0\*", "%0", LowLevelAccessType.TargetNotNecessary));
            // The component node is also written to Central because it is queried on its own.
            PrimaryLookupTable.Add(new View("Components in Central-Datei", @"Components\%0\*", @"Components\%0", "Central", LowLevelAccessType.TargetCentralStream)); // DiffDiagInSettingsView.xml fragt den Pfad alleine ab, das muss auch in die Central
            PrimaryLookupTable.Add(new View("Components-Entries", @"Components", @"Components", "Central", LowLevelAccessType.TargetCentralStream)); // Der Ordner selbst (soll nie vorkommen, sicherhaitshalber)

            PrimaryLookupTable.Add(new View("Aufgeteilte View", @"$(Views)\%0\*", @"$(Views)\%0\*", "%0", LowLevelAccessType.TargetNotNecessary));
            PrimaryLookupTable.Add(new View("Views in Central", @"$(Views)\%0\*", @"$(Views)\%0", "Central", LowLevelAccessType.TargetCentralStream));
            PrimaryLookupTable.Add(new View("Views in Central", @"$(Views)", @"$(Views)", "Central", LowLevelAccessType.TargetCentralStream));

            PrimaryLookupTable.Add(new View("Aufgeteilte Packages", @"Packages\%0\*", @"Packages\%0\*", "%0", LowLevelAccessType.TargetNotNecessary));
            PrimaryLookupTable.Add(new View("Packages in Central-Datei", @"Packages\%0\*", @"Packages\%0", "Central", LowLevelAccessType.TargetCentralStream));
            PrimaryLookupTable.Add(new View("Packages-Entries", @"Packages", @"Packages", "Central", LowLevelAccessType.TargetCentralStream));

            // These subtrees share the single stream named opas rather than one stream per key.
            PrimaryLookupTable.Add(new View("AdditionalInfos in Opas", @"AdditionalInfos\*", @"AdditionalInfos\*", "opas", LowLevelAccessType.TargetNotNecessary));
            PrimaryLookupTable.Add(new View("AdditionalInfos in Central", @"AdditionalInfos\*", @"AdditionalInfos", "Central", LowLevelAccessType.TargetCentralStream));

            // VIEW that defines transformations for the new format InstallInfos, used since buildgear 109.09.16
            SecondaryLookupTable.Add(new View("InstallInfos in Opas", @"InstallInfos\*", @"InstallInfos\*", "opas", LowLevelAccessType.TargetNotNecessary));
            SecondaryLookupTable.Add(new View("InstallInfos in Central", @"InstallInfos\*", @"InstallInfos", "Central", LowLevelAccessType.TargetCentralStream));

            //Opa`s
            SecondaryLookupTable.Add(new View("StartInfo in Opas", @"StartInfo\*", @"StartInfo\*", "opas", LowLevelAccessType.TargetNotNecessary));
            SecondaryLookupTable.Add(new View("StartInfo in Central", @"StartInfo\*", @"StartInfo", "Central", LowLevelAccessType.TargetCentralStream));

            SecondaryLookupTable.Add(new View("OLEServers in Opas", @"OLEServers\*", @"OLEServers\*", "opas", LowLevelAccessType.TargetNotNecessary));
            SecondaryLookupTable.Add(new View("OLEServers in Central", @"OLEServers\*", @"OLEServers", "Central", LowLevelAccessType.TargetCentralStream));

            SecondaryLookupTable.Add(new View("NukoInfos in Opas", @"NukoInfos\*", @"NukoInfos\*", "opas", LowLevelAccessType.TargetNotNecessary));
            SecondaryLookupTable.Add(new View("NukoInfos in Central", @"NukoInfos\*", @"NukoInfos", "Central", LowLevelAccessType.TargetCentralStream));

            SecondaryLookupTable.Add(new View("Options in Opas", @"Options\*", @"Options\*", "opas", LowLevelAccessType.TargetNotNecessary));
            SecondaryLookupTable.Add(new View("Options in Central", @"Options\*", @"Options", "Central", LowLevelAccessType.TargetCentralStream));

            SecondaryLookupTable.Add(new View("Properties in Opas", @"Properties\*", @"Properties\*", "opas", LowLevelAccessType.TargetNotNecessary));
            SecondaryLookupTable.Add(new View("Properties in Central", @"Properties\*", @"Properties", "Central", LowLevelAccessType.TargetCentralStream));

            SecondaryLookupTable.Add(new View("Settings in Opas", @"Settings\*", @"Settings\*", "opas", LowLevelAccessType.TargetNotNecessary));
            SecondaryLookupTable.Add(new View("Settings in Central", @"Settings\*", @"Settings", "Central", LowLevelAccessType.TargetCentralStream));

            SecondaryLookupTable.Add(new View("InstalledProducts in Opas", @"InstalledProducts\*", @"InstalledProducts\*", "opas", LowLevelAccessType.TargetNotNecessary));
            SecondaryLookupTable.Add(new View("InstalledProducts in Central", @"InstalledProducts\*", @"InstalledProducts", "Central", LowLevelAccessType.TargetCentralStream));

            SecondaryLookupTable.Add(new View("LicenseInfos in Opas", @"LicenseInfos\*", @"LicenseInfos\*", "opas", LowLevelAccessType.TargetNotNecessary));
            SecondaryLookupTable.Add(new View("LicenseInfos in Central", @"LicenseInfos\*", @"LicenseInfos", "Central", LowLevelAccessType.TargetCentralStream));

            // An empty source pattern matches only the root, which is kept in Central.
            SecondaryLookupTable.Add(new View("Root", @"", @"", "Central", LowLevelAccessType.TargetCentralStream));


            // VIEW that defines transformations for the old format, to be removed completely after build gear 09.08
            // Jeder Wert einer Componente hat eigenständige Schlüssel wie bei Compoennts: \DATEVeG\Versions\%0\Inst\Win32\Dir=6.50.000
            // Vorteil ist, wer den Wert braucht muss nicht den gesamten Baum parsen
            DefaultLookupTable.Add(new View("Aufgeteilte NODATEV-Schlüssel", @"%0\*", @"%0\*", "NODATEV", LowLevelAccessType.TargetNotNecessary));
            DefaultLookupTable.Add(new View("NODATEV-Schlüssel in Central", @"%0\*", @"%0", "Central", LowLevelAccessType.TargetCentralStream));
        }

        public override string ToString()
        {
            return "ViewManagerStream";
        }

        ///////////////////////////////////////////////////////////////////////////
        ////////  single instance exemplar implementation (singleton)  ////////////
        ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Singleton instance provider 
        /// </summary>
        public static ViewManagerStreamPartitioningServerConfigDb GetInstance()
        {
            if (instance != null)
                return instance;

            instance = new ViewManagerStreamPartitioningServerConfigDb();

            return instance;
        }   
    }
}
