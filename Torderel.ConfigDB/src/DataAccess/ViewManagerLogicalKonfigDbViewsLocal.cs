using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Reads are never redirected here; the tables are used only for writes.
    /// </summary>
    internal class ViewManagerLogicalKonfigDbViewsLocal : ViewManager
    {
        static ViewManagerLogicalKonfigDbViewsLocal instance;

        public ViewManagerLogicalKonfigDbViewsLocal()
        {
            AddKonfigDBViewsIntoTheLookUpTable();
        }

        public override string ToString()
        {
            return "ViewManagerLogicalKonfigDbViewsLocal";
        }

        public override DatatypeTargetViewInfo TransformForRead(DatatypeTokenKeyPath keyToTransform)
        {
            // Returns the key unchanged, with no stream, regardless of the tables.
            return new DatatypeTargetViewInfo(keyToTransform, null, LowLevelAccessType.TargetNotNecessary);
        }

        /// <summary>
        /// These two entries come first, so on a write every key also maps to itself, and the view
        /// rules below add more targets.
        /// </summary>
        protected void AddKonfigDBViewsIntoTheLookUpTable()
        {
            // DATEVeG Einträge
            PrimaryLookupTable.Add(new View("", @"%0\*", @"%0\*", null, LowLevelAccessType.TargetNotNecessary));
            // An empty pattern matches the entries that sit directly at the root.
            PrimaryLookupTable.Add(new View("Entries direkt unter DATEVeG", "", "", null, LowLevelAccessType.TargetNotNecessary));

            // PlugIn-LoadingView
            PrimaryLookupTable.Add(new View("PlugIn-LoadingView", @"Components\%0\Versions\%1\AdditionalInfos\ConfigDB\PlugIns\%2\%3",
                @"$(Views)\View_PlugInLoading\%3\%2\%0", null, LowLevelAccessType.TargetView));

            // PlugIn-CategoryView
            PrimaryLookupTable.Add(new View("PlugIn-CategoryView", @"Components\%0\Versions\%1\AdditionalInfos\ConfigDB\PlugIns\%2\%3\%4",
                @"$(Views)\View_PlugInCategory\%3\%4\%2\%0", null, LowLevelAccessType.TargetView));
            // Gibt's nicht mehr im Datakernel
            PrimaryLookupTable.Add(new View("PlugIn-LoadingView Zusatz", @"Components\%0\Versions\%1\AdditionalInfos\ConfigDB\PlugIns\%2\%3\%4",
                @"$(Views)\View_PlugInLoading\%3\%2\%0\%4", null, LowLevelAccessType.TargetView));

            // Datenanpassung Pro
            PrimaryLookupTable.Add(new View("DatenanpassungPro-View", @"Components\%0\Versions\%1\AdditionalInfos\DTTrafoPro\*",
                @"$(Views)\View_DataAdaptation_Pro\%0\*", null, LowLevelAccessType.TargetView));

            // Datenanpassung Win32
            PrimaryLookupTable.Add(new View("DatenanpassungWin32", @"Components\%0\Versions\%1\AdditionalInfos\DTTrafo",
                @"$(Views)\View_DataAdaptation_Legacy\%0", null, LowLevelAccessType.TargetView));

            // EODB Trafocheck
            PrimaryLookupTable.Add(new View("EODB-Trafocheck", @"Components\%0\Versions\%1\AdditionalInfos\EODB",
                @"$(Views)\View_Eodb_Trafocheck\%0", null, LowLevelAccessType.TargetView));

            // Datenpfadverwaltung
            PrimaryLookupTable.Add(new View("Datenpfadverwaltung", @"Components\%0\Versions\%1\AdditionalInfos\ConfigDB\DPMan\%2",
                @"$(Views)\View_DpMan\%0\%2", null, LowLevelAccessType.TargetView));

            // DU - Light
            PrimaryLookupTable.Add(new View("DU-Light", @"Components\%0\Versions\%1\AdditionalInfos\ConfigDB\DataEnv\%2",
                @"$(Views)\View_DataEnv\%0\%2", null, LowLevelAccessType.TargetView));
        }

        ///////////////////////////////////////////////////////////////////////////
        ////////  single instance exemplar implementation (singleton)  ////////////
        ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Singleton instance provider
        /// </summary>
        public static ViewManagerLogicalKonfigDbViewsLocal GetInstance()
        {
            // The instance is not guarded by a lock, so two threads that call this at the same
            // time can each build one.
            if (instance != null)
                return instance;

            instance = new ViewManagerLogicalKonfigDbViewsLocal();

            return instance;
        }
    }
}
