using System.Collections.Concurrent;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging.AccessControl;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.ConfigPartitionConfigurations
{
    internal class SelectPartitionTrustedEnvironment : ISelectPartition
    {
        public CdbAccessMode AccessMode { get; private set; }

        /// <summary>
        /// Maps a SID to a one-shot flag set by GetPartition and consumed by SuspendNextOperations.
        /// </summary>
        private readonly ConcurrentDictionary<string, bool> _suspendNextOperations = new ConcurrentDictionary<string, bool>();

        public SelectPartitionTrustedEnvironment(CdbAccessMode accessMode)
        {
            this.AccessMode = accessMode;
        }

        /// <summary>
        /// The flag is removed as it is read, so each suspension applies only to the first call
        /// after GetPartition.
        /// </summary>
        public bool SuspendNextOperations(string sid)
        {
            bool suspend;

            if (this._suspendNextOperations.TryRemove(sid, out suspend))
            {
                return suspend;
            }

            return false;
        }

        public IConfigPartitionConfiguration GetPartition(
            IConfigPartitionConfiguration[] allPartitions, string sid)
        {
            // This check works only when exactly one partition exists; otherwise it returns null
            // and does not suspend.
            if (allPartitions.Length != 1)
            {
                return null;
            }

            IConfigPartitionConfiguration result = null;
            bool suspend = false;

            // Only SIDs that resolve to a computer account are handled here; other SIDs return
            // null with no suspension.
            string computeraccount = CheckComputerAccountFactory.GetChecker().GetComputerAccountBySid(sid);

            if (!string.IsNullOrEmpty(computeraccount))
            {
                // A computer account blocks later checks whether it is trusted or not, except for
                // HomeGroupUser below.
                suspend = true;

                if (CheckComputerAccountFactory.GetChecker().IsMachineTrusted(computeraccount))
                {
                    // Trusted machines get the single partition without any ACL check.
                    result = allPartitions[0];
                }
                else if (string.Equals("HomeGroupUser", computeraccount, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    suspend = false; // das erlauft es einer anderen Rechteprüfung festzustellen, ob auf partition zugegriffen werden darf
                    AccessControlLogging.Add("'HomeGroupUser$'-Konto gefunden in Heimnetzwerk, in nächste Rechtepruefung uebergeben");
                }
            }

            // A flag still set from an earlier unconsumed call is kept, so only one flag exists
            // per SID.
            if (suspend && (!this._suspendNextOperations.ContainsKey(sid)))
            {
                this._suspendNextOperations.TryAdd(sid, true);
            }

            return result;
        }
    }
}
