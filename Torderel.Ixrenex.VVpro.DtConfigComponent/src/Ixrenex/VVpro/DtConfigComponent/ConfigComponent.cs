using System;
using System.IO;
using System.Runtime.InteropServices;
using Torderel.DataAdaption.Interop;

using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.Data;

namespace Torderel.Ixrenex.VVpro.DtConfigComponent
{
    /// <summary>
    /// COM-visible entry point the transfer tool loads; initialize must run before any state query,
    /// since both rely on the host and console set there.
    /// </summary>
    [ComVisible(true)]
    public sealed class ConfigComponent : IDvDTConfig
    {   
        private SOLVERIAHost solveriaHost;
        private IDvDTConsole dataTrafoConsole;
            
        //---------------------------------------------------------------------
        // IDvDTConfig Interface implementation

        #region IDvDTConfig Interface implementation

        /// <summary>
        /// Here the config component should fire a shutdown to all resources
        /// it previously requested in initialize.
        /// Also resources that were requested during runtime.
        /// All components should shutdown their threads.
        /// </summary>
        void IDvDTConfig.destroy()
        {
            // The console is dropped before the host stops, so no later call can push a condition
            // string through a released COM object.
            this.dataTrafoConsole = null;
            solveriaHost.Stop();
        }

        /// <summary>
        /// Used to initialize the config component. This should not block forever.
        /// Long inits should be performed in their own thread.
        /// </summary>
        /// <param name="pConsole">by this object the config component can set filter criteria on the DataTrafo engine.</param>
        /// <param name="wszCompVersion">the version of the config component e.g. "1.1"</param>
        /// <param name="wszBuildnumber">the build number of the config component e.g. "1.1.123.3"</param>
        void IDvDTConfig.initialize(IDvDTConsole pConsole, string wszCompVersion, string wszBuildnumber)
        {
            this.dataTrafoConsole = pConsole;
            // A new host is built on every initialize; GetDpState resolves the connection manager
            // from this host's services.
            this.solveriaHost = new SOLVERIAHost();
            solveriaHost.Start();
        }

        /// <summary>
        /// This is used to determine the DP State DT May Process.
        /// </summary>
        /// <param name="wszWorkstation"></param>
        /// <param name="wszDatapath"></param>
        /// <param name="wszDatacategory"></param>
        /// <param name="eLocation"></param>
        /// <returns></returns>
        DPState IDvDTConfig.getDPState(string wszWorkstation, string wszDatapath, string wszDatacategory, DPLocation eLocation)
        {
            return GetDpState( wszWorkstation, wszDatapath, wszDatacategory, eLocation);
        }
        
        /// <summary>
        ///  This is used to determine the remaining runtime of the DP in minutes.
        /// </summary>
        /// <param name="wszWorkstation"></param>
        /// <param name="wszDatapath"></param>
        /// <param name="wszDatacategory"></param>
        /// <param name="eLocation"></param>
        /// <returns></returns>
        int IDvDTConfig.getDPRuntimeMinutes(string wszWorkstation, string wszDatapath, string wszDatacategory, DPLocation eLocation)
        {
            // ermittelten Wert wieder geben
            switch (GetDpState(wszWorkstation, wszDatapath, wszDatacategory, eLocation))
            {
                // Only packages that need or are undergoing conversion report a runtime of 2
                // minutes; every other state, including unlisted values, yields -1.
                case DPState.state_obsolete:                        // Datenpaket muss konvertiert werden
                case DPState.state_incomplete:                      // Restlaufzeit unbekannt
                case DPState.state_incomplete_error:                // Restlaufzeit unbekannt
                case DPState.state_incomplete_cancel:               // Restlaufzeit unbekannt
                case DPState.state_incomplete_error_notconsistent:  // Restlaufzeit unbekannt
                case DPState.state_incomplete_cancel_notconsistent: // Restlaufzeit unbekannt
                    return 2;

                case DPState.state_unknown_error:                   // kein Datenpaket vorhanden
                case DPState.state_unknown:                         // Datenpaket kann verwendet werden, Restlaufzeit unbekannt
                case DPState.state_ok:                              // Datenpaket kann verwendet werden, Restlaufzeit unbekannt
                case DPState.state_obsolete_nottransformable:                         // Neue Beo, kann nach Konvertierung aber verwendet werden
                    return -1;

                default:
                    return -1;
            }
        }
        #endregion IDvDTConfig Interface implementation

        #region Private helpers

        /// <summary>
        /// Opens the package's vvpro.mdf, reads its schema version, hands it to the console as a
        /// filter and maps it to a state. Returns state_unknown_error when no connection manager is
        /// registered.
        /// </summary>
        private DPState GetDpState(string wszWorkstation, string wszDatapath, string wszDatacategory, DPLocation eLocation)
        {
            DPState result = DPState.state_unknown;

            string connectionString;
            string filepath = Path.Combine(wszDatapath, "vvpro.mdf");                
            IConnectionManager manager = solveriaHost.RootWorkItem.Services.Get<IConnectionManager>();

            if (manager == null)
            {
                Console.WriteLine("Konfigurationsfehler: ConnectionManager nicht als Service verfügbar.");
                return DPState.state_unknown_error;
            }

            // Registers a connection for this file under a generated key; the same key must be
            // passed to Remove below.
            connectionString = manager.AddNewGenerateKey(filepath, "D_VVPRO_USER", String.Empty, false, false, String.Empty, "EU-Vorsteuervergütung");
            ITorderelSqlConnection offLineConnection = manager.Get(connectionString);                
            var dbVersion = DbVersionAccessor.SelectVersion(((ITorderelDbConnection)offLineConnection).CreateDbConnection());
            // Condition format is "<version>|vvpro", e.g. "008|vvpro"; a null version yields
            // "|vvpro".
            string c1Parameter = dbVersion + "|vvpro";
            // The condition is set before the state is computed, so it is sent even for versions
            // mapped to an error or obsolete state.
            dataTrafoConsole.setConditionString(c1Parameter);

            result = CalculateDpStateFromVersion(dbVersion);
            manager.Remove(connectionString);

            return result;
        }

        /// <summary>
        /// Versions are zero-padded three-digit strings compared ordinally, so "007" &lt; "008"
        /// holds, while an unpadded "10" would sort below "008".
        /// </summary>
        private static DPState CalculateDpStateFromVersion(string dbVersion)
        {
            // Null means the version query failed or returned no row.
            if (String.IsNullOrEmpty(dbVersion))
            {
                return DPState.state_unknown_error;
            }
            
            int lowerComparison = String.Compare(dbVersion, "008", StringComparison.OrdinalIgnoreCase);            

            if (lowerComparison < 0)
            {
                // Only 004 to 007 can be converted; any lower value, such as 001 or 003, is too
                // old.
                if (dbVersion == "004" || dbVersion == "005" || dbVersion == "006" || dbVersion == "007")
                {
                    return DPState.state_obsolete;
                }
                else
                {
                    return DPState.state_obsolete_nottransformable;
                }
            }
            else
            {
                // Any version of 008 or above, including future ones, is usable as is.
                return DPState.state_ok;
            }
        }   
    #endregion Private helpers
}
}
