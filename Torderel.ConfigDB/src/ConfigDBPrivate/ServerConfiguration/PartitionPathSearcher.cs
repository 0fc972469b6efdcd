using System.Collections.Generic;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.Logging;
using System;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class PartitionPathSearcher : IPartitionPathSearcher
    {
        private readonly ILocalDirectory m_LocalDirectory;

        public PartitionPathSearcher(ILocalDirectory localDirectory)
        {
            this.m_LocalDirectory = localDirectory;
        }

        /// <summary>
        /// We expect depth in the subdirectories where the mandant data could be placed. If the root part of the share means share 
        /// already configDB-directory so we set the subPath to null. Otherwise it should be ensemble of paths concatenated with 
        /// directory path symbol "\\".
        /// <para>
        /// For example you have the whole path \\server\configata\3\5\5350\configdb on the local base shared path 
        /// d:\configdata for this we have to set depth = 2. After calling Search(...) you will get the IPartitionShareInfo with SubPath = "\3\5\5350".
        /// And locale path d:\configdata\3\5\5350 and you will see that depth = 2, but create of .NET System.IO.DirectoryInfo for search paths
        /// will be done depth + 1 times. 1x for the configDB-directoy and 2x for shared main directory.
        /// </para>
        /// <para>
        /// For example, you set depth = 0, will you not see further subpath after main directory means after search you will have a share information
        /// with subpath = null.
        /// </para>
        /// </summary>
        public IPartitionShareInfo Search(string shareName, string localMainPath, int searchDepthInDirectory)
        {
            using (var trace = ConfigDB.Logging.ConfigLog.StartMethodTracing(this, shareName, localMainPath, searchDepthInDirectory))
            {
                ConfigLog.TraceMessage(trace, "PartitionPathSearcher Start: " + DateTime.Now.ToString("hh:mm:ss.fff"));
                var pathStackToConfigDb = GetPathStackToConfigDB(localMainPath, new Stack<string>(), searchDepthInDirectory);
                if (pathStackToConfigDb != null)
                {
                    IPartitionShareInfo result = m_LocalDirectory.GetPartitionShareInfo(shareName, localMainPath, pathStackToConfigDb);

                    ConfigLog.TraceMessage(trace, "PartitionPathSearcher Ende: " + DateTime.Now.ToString("hh:mm:ss.fff"));
                    ConfigLog.SetMethodReturnValue(trace, result);
                    return result;
                }
                ConfigLog.TraceMessage(trace, "PartitionPathSearcher Ende: " + DateTime.Now.ToString("hh:mm:ss.fff"));
                ConfigLog.SetMethodReturnValue(trace, "NULL");
                return null;
            }
        }

        internal string[] GetPathStackToConfigDBForTest(string localBasePath, Stack<string> subDirectoriesToConfigDBInStack,
            int searchDepthInDirectory)
        {
            return GetPathStackToConfigDB(localBasePath, subDirectoriesToConfigDBInStack, searchDepthInDirectory);
        }

        /// <summary>
        /// Create the path to the "configdb" folder and returns stack with relative subdirectories path 
        /// If the "configdb" directory isn't found within the search depth then returns null
        /// </summary>
        private string[] GetPathStackToConfigDB(string localBasePath, Stack<string> subDirectoriesToConfigDBInStack, int searchDepthInDirectory)
        {
            // Depth-first search: if the current folder directly contains "configdb", the stack so
            // far is the answer.
            var subDirectories = m_LocalDirectory.GetCurrentSubdirectories(localBasePath, subDirectoriesToConfigDBInStack, out var cErr);
            if (cErr == null)
            {
                if (subDirectories.Count > 0)
                {
                    if (subDirectories.Contains(m_LocalDirectory.SearchPattern.ToLower()))
                    {
                        // Stack.ToArray gives the deepest folder first; PartitionShareInfo
                        // reverses it back when it builds Subpath.
                        return subDirectoriesToConfigDBInStack.ToArray();
                    }
                }
            }

            // The depth counts the subfolder levels below localBasePath: with depth 0 only
            // localBasePath is checked, and a negative depth behaves the same.
            searchDepthInDirectory--;
            if (searchDepthInDirectory < 0)
                return null;

            // A folder that cannot be listed is not descended into, but its siblings are still
            // searched.
            if (cErr == null)
            {
                foreach (var directoryName in subDirectories)
                {
                    subDirectoriesToConfigDBInStack.Push(directoryName);
                    var pathStackToConfigDB = GetPathStackToConfigDB(localBasePath, subDirectoriesToConfigDBInStack, searchDepthInDirectory);
                    if (pathStackToConfigDB != null)
                    {
                        return pathStackToConfigDB;
                    }

                    // Pop restores the stack before the next sibling, so a failed branch leaves
                    // nothing behind.
                    subDirectoriesToConfigDBInStack.Pop();
                }
            }

            return null;
        }
    }

    internal class PartitionPathSearcherFactory
    {
        static private IPartitionPathSearcher _searcher = null;
        /// <summary>
        /// The searcher is created lazily without a lock; two threads can each build one, which
        /// does no harm because it holds no state besides the directory helper.
        /// </summary>
        public static IPartitionPathSearcher GetSearcher()
        {
            if (_searcher == null)
            {
                ILocalDirectory localDirectory = new LocalDirectory();
                _searcher = new PartitionPathSearcher(localDirectory);
            }
            return _searcher;
        }

        private PartitionPathSearcherFactory() { }
    }
}
