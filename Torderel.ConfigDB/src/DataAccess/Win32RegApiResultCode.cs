using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// used to process results for WIN32-Registry-API
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class Win32RegApiResultCode
    {
        /// <summary>
        /// Numeric results returned by the Win32 registry API functions.
        /// </summary>
        public const int Success = 0;       // ERROR_SUCCESS
        public const int FileNotFound = 2;  // ERROR_FILE_NOT_FOUND
                                            // could occur while querying for a key or value
        public const int AccessDenied = 5;
        /// <summary>
        /// ERROR_INVALID_PARAMETER.
        /// </summary>
        public const int InvalidParameter = 87;
        public const int MoreData = 234;    // ERROR_MORE_DATA: Not enough space for the value - the parameter is set to the number of chars required.
        public const int NoMoreEntries = 259; // ERROR_NO_MORE_ITEMS: Returned in the 3rd parameter of RegEnumValue: Anything found in the key?
        public const int MarkedForDeletion = 1018;  // ERROR_KEY_DELETED: key already marked for deletion.
    }
}
