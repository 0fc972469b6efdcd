/*
 * Builds the list of ConfigDB partitions from the share folder, keyed by each partition's local
 * full path. The share folder supplies the share-to-path map, the partition info for each share,
 * and the rule for choosing between two shares that point to the same local path.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

using Torderel.ConfigDB.InternalSettings;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;

namespace Torderel.ConfigDB.DataStorage {
  /// <summary>
  /// Provides a list of available partitions. Depending on the MultiTenancyMode.
  /// </summary>
  internal class MultiTenancyConfigDBPartitionsProvider : IMultiTenancyConfigDBPartitionsGetter {
    /// <summary>
    /// Needed for communication with the Network
    /// </summary>
    private readonly IShareFolder m_ShareFolder;
    
    /// <summary>
    /// Depth of recursion of the needed ConfgDBPathFiels in CDBProgrammdata folder.
    /// </summary>
    private readonly int searchDepthInDirectory = InternalSettingsTyped.GetTypedInternalSettings().CdbSearchDepthOfSearch;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="MultiTenancyConfigDBPartitionsProvider"/> class.
    /// </summary>
    /// <param name="shareFolder">The needed ConfgDBPathFiels in CDBProgrammdata folder.</param>
    public MultiTenancyConfigDBPartitionsProvider(IShareFolder shareFolder) {
      m_ShareFolder = shareFolder;
    }

    /// <summary>
    /// Determines if currently in shared Mode, Multitenancy(depending on the MultiTenancyMode)
    /// </summary>
    /// <returns>List of the partitions</returns>
    public IDictionary<string, IPartitionShareInfo> GetPartitions() {
      IDictionary<string, string> paths = m_ShareFolder.GetSharePath();
      Dictionary<string, IPartitionShareInfo> result = new Dictionary<string, IPartitionShareInfo>();
      foreach (var kv in paths) {
        // The search depth comes from the CdbSearchDepthOfSearch setting, read once when the
        // provider is constructed; a null info drops that share.
        IPartitionShareInfo info = m_ShareFolder.GetPartitionShareInfo(kv.Key, kv.Value, searchDepthInDirectory);
        if (info != null) {
          IPartitionShareInfo currentElement;
         
          string localFullPath = info.LocalFullPath;
          // Keys compare with the default case-sensitive string comparer, so paths that differ
          // only in case stay separate. If shares A and B resolve to the same local path,
          // ChoosePartitionShareInfo picks the entry to keep, and a third share with that path is
          // weighed against the current pick.
          if (result.TryGetValue(localFullPath, out currentElement)) {
            IPartitionShareInfo choosenElement = m_ShareFolder.ChoosePartitionShareInfo(currentElement, info);
            result[localFullPath] = choosenElement;
          }
          else {
            result.Add(localFullPath, info);
          }
        }
      }
      return result;     
    }
  }
}
