namespace Torderel.VGS.Core
{
    using System.Collections.Generic;

    /// <summary>
    ///     Gives Instruction for full or partial Refresh of Tree Data
    /// </summary>
    public class RefreshData
    {
        /// <summary>
        /// The set is stored as given and not copied, so the caller and this object share it.
        /// </summary>
        public RefreshData(string actionCode, HashSet<int> instanceIds)
        {
            this.ActionCode = actionCode;
            this.InstanceIDs = instanceIds;
        }

        public string ActionCode { get; set; }

        /// <summary>
        ///     Gets ID list- Liste <see cref="HashSet{T}" /> der Instanzdaten
        /// </summary>
        public HashSet<int> InstanceIDs { get; }

        /// <summary>
        ///     Gets RefreshData for reloading the instance for all supplied instance ids
        /// </summary>
        /// <param name="instanceIds">List of instanceIds which should be reloaded</param>
        /// <returns>RefreshData which has the specified instanceIds filled</returns>
        public static RefreshData GetReloadRefreshData(IEnumerable<int> instanceIds)
        {
            var set = new HashSet<int>(instanceIds);
            // Tags the refresh with the action code "Reload", which consumers compare against.
            return new RefreshData("Reload", set);
        }
    }
}
