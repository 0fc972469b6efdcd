using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// This rule set matches both the Wow6432Node path and the plain SOFTWARE path, and maps each
    /// to the same configuration database key.
    /// </summary>
    internal class ViewManagerUniversal64BitPlatform: ViewManager
    {
        static ViewManagerUniversal64BitPlatform instance;

        private ViewManagerUniversal64BitPlatform()
        {
            // baut das Image fehlerhaft, DATEVeG landet im wow6432node, ist aber ein 64Bit-Image
            PrimaryLookupTable.Add(new View("Alles unterhalb von DATEVeG wenn ein x64-Image die KonfigDB 'korrekt' unter wow6432 adressiert.",
                @"SOFTWARE\Wow6432Node\DATEVeG\%0\*", @"%0\*", null, LowLevelAccessType.TargetConfigDb));
            PrimaryLookupTable.Add(new View("Alles unterhalb von DATEVeG wenn ein x64-Image die KonfigDB 'nicht ganz richtig' mit ihrem x86-Pfad adressiert.",
                @"SOFTWARE\DATEVeG\%0\*", @"%0\*", null, LowLevelAccessType.TargetConfigDb));

            // Either form of the DATEVeG key itself maps to the root of the configuration
            // database.
            SecondaryLookupTable.Add(new View("Alles auf Ebene von DATEVeG wenn ein x64-Image die KonfigDB 'korrekt' unter wow6432 adressiert.",
                @"SOFTWARE\Wow6432Node\DATEVeG", @"", null, LowLevelAccessType.TargetConfigDb));
            SecondaryLookupTable.Add(new View("Alles auf Ebene von DATEVeG wenn ein x64-Image die KonfigDB 'nicht ganz richtig' mit ihrem x86-Pfad adressiert.",
                @"SOFTWARE\DATEVeG", @"", null, LowLevelAccessType.TargetConfigDb));

            // Anything that no rule above matched falls through to the registry.
            DefaultLookupTable.Add(new View("Registry", @"%0\*", @"%0\*", null, LowLevelAccessType.TargetRegistry));
            DefaultLookupTable.Add(new View("Registry", "", "", null, LowLevelAccessType.TargetRegistry));
        }

        public override string ToString()
        {
            return "ViewManagerUniversal_64Bit";
        }

        ///////////////////////////////////////////////////////////////////////////
        ////////  single instance exemplar implementation (singleton)  ////////////
        ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Singleton instance provider 
        /// </summary>
        public static ViewManagerUniversal64BitPlatform GetTheOneAndOnlyInstance()
        {
            if (instance != null)
                return instance;

            instance = new ViewManagerUniversal64BitPlatform();

            return instance;
        }
    }
}
