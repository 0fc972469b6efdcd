using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// Keys under SOFTWARE\DATEVeG go to the configuration database with that prefix removed; every
    /// other key goes to the registry.
    /// </summary>
    internal class ViewManagerUniversal32BitPlatform : ViewManager
    {
        static ViewManagerUniversal32BitPlatform instance;

        private ViewManagerUniversal32BitPlatform()
        {
            // Example: SOFTWARE\DATEVeG\X\Y becomes X\Y in the configuration database.
            PrimaryLookupTable.Add(new View("Alles unterhalb von DATEVeG ist KonfigDB", @"SOFTWARE\DATEVeG\%0\*", @"%0\*", null, LowLevelAccessType.TargetConfigDb));
            // The DATEVeG key itself maps to the root of the configuration database.
            SecondaryLookupTable.Add(new View("Alle Entries von DATEVeG ist KonfigDB", @"SOFTWARE\DATEVeG", "", null, LowLevelAccessType.TargetConfigDb));
            DefaultLookupTable.Add(new View("Registry", @"%0\*", @"%0\*", null, LowLevelAccessType.TargetRegistry));
            DefaultLookupTable.Add(new View("Registry", "", "", null, LowLevelAccessType.TargetRegistry));
        }

        public override string ToString()
        {
            return "ViewManagerUniversal_32Bit";
        }

        ///////////////////////////////////////////////////////////////////////////
        ////////  single instance exemplar implementation (singleton)  ////////////
        ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Singleton instance provider 
        /// </summary>
        public static ViewManagerUniversal32BitPlatform GetTheOneAndOnlyInstance()
        {
            if (instance != null)
                return instance;

            instance = new ViewManagerUniversal32BitPlatform();

            return instance;
        }

        /// <summary>
        /// Chooses the 64-bit rule set when the process image is 64-bit, and the 32-bit one
        /// otherwise.
        /// </summary>
        public static ViewManager GetPlatformDependentOneAndOnlyViewManagerUniversal()
        {
            if (SystemHelpers.Is64BitImage() == true)
                return ViewManagerUniversal64BitPlatform.GetTheOneAndOnlyInstance();

            return GetTheOneAndOnlyInstance();
            
        }   
    }
}
