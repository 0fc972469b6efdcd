using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.ConfigDBComSlim {
    [ComVisible (true)]
    [Guid ("F85ED5A1-B16A-4E40-80B2-DA02C83F3337")]
    public interface ICdbLowLevelAccessSlimAx {
        /// <summary>
        /// One of the Init methods must run before any entry access, because every subKeyPath is
        /// relative to the base they set.
        /// </summary>
        void InitAll (string serverName, string componentId, int subRegion);

        /// <summary>
        /// Inits the sub region.
        /// </summary>
        /// <param name="serverName">Name of the server.</param>
        /// <param name="subRegion">The sub region.</param>
        void InitSubRegion (string serverName, int subRegion);
        void InitComponentAndSubRegion (string serverName, string componentId, int subRegion);
        /// <summary>
        /// With ignoreNotExistence set, a missing entry or key is not treated as an error.
        /// </summary>
        void DeleteEntry (string subKeyPath, string entryName, bool ignoreNotExistence);
        void DeleteKey (string subKeyPath, bool ignoreNotExistence);
        string GetStringEntry (string subKeyPath, string entryName);
        uint GetDwordEntry (string subKeyPath, string entryName);
        object GetBinaryEntry (string subKeyPath, string entryName);
        void SetStringEntry (string subKeyPath, string entryName, string entryValue);
        void SetDwordEntry (string subKeyPath, string entryName, uint entryValue);
        void SetBinaryEntry (string subKeyPath, string entryName, object entryValue);
        bool ExistsKey (string subKeyPath);
        bool ExistsEntry (string subKeyPath, string entryName);
        int GetKeyCount (string subKeyPath);
        int GetEntryCount (string subKeyPath);
        /// <summary>
        /// The Try methods return false instead of failing when the entry is missing.
        /// </summary>
        bool TryGetStringEntry (string subKeyPath, string entryName, out string entryValue);
        bool TryGetDwordEntry (string subKeyPath, string entryName, out uint entryValue);
        bool TryGetBinaryEntry (string subKeyPath, string entryName, out byte[] entryValue);
        /// <summary>
        /// Returns the current base key, server and sub region, as set by the last Init call.
        /// </summary>
        void GetState (out string baseKey, out string serverName, out int subRegion);
        void Close ();
    }
}
