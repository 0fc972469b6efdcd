using Torderel.Framework.Data;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// Interface to datapath setup
    /// </summary>
    public interface IDataPathManager
    {
        #region Public Methods

        /// <summary>
        /// Method to do the datapath setup
        /// </summary>
        void ExecuteDataPathSetup(string dataPath, string CompVersion, string ProgrammNameWithVersion);
        /// <summary>
        /// Runs the schema transformations against the given database; the result tells whether
        /// they went through.
        /// </summary>
        bool ExecuteDatabaseTrafos(string dataBasePath, string programmPath, IConnectionManager connectionManager, string connectionKeys, string mdfName);
        DatabaseCompatibilityLevel CheckDatabaseCompatibilityLevel(string connectionKey);
        /// <summary>
        /// Checks the database version for the given connection key and brings it to the expected
        /// one when needed.
        /// </summary>
        bool EnsureDatabaseHasCorrectVersion(string compId, string datapath, IConnectionManager paramConnectionManager, string connectionKey, string mdfName);

        #endregion
    }
}
