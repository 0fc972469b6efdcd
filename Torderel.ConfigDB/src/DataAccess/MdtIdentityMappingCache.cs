using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.DataAccess
{
    /// <summary>
    /// caches a current mapping of SID to targetpath
    /// </summary>
    internal class MdtIdentityMappingCache
    {
        /// <summary>
        /// Static and shared by all instances. If an extraction yields no SID before any SID was ever
        /// acquired, it is cleared and every later call on every instance returns the empty key without
        /// trying again.
        /// </summary>
        private static volatile bool haveToExtractSid = true;

        /// <summary>
        /// Set once any extraction has yielded a SID; the host then supports SIDs.
        /// </summary>
        private static volatile bool sidEverExtracted;

        private readonly ConcurrentDictionary<string, string> cache
            = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// adds a mapping for the current identity
        /// </summary>
        /// <param name="mdtPath">the target path for the current identity</param>
        public void Add(string mdtPath)
        {
            string sid = ExtractSidFromRequest();

            // GetOrAdd keeps the first path stored for a SID; a later Add with a different path
            // for the same caller is ignored until ClearCache.
            this.cache.GetOrAdd(sid, mdtPath);

            return;
        }

        /// <summary>
        /// Retrieves MdtMapping for the current identity
        /// </summary>
        /// <returns>
        /// the target path of the current identity (SID)
        /// If the identity wasn't mapped, null will be returend.
        /// </returns>
        public string GetMdtMapping()
        {
            string resultPath;

            string sid = ExtractSidFromRequest();

            // Returns null when the caller has no mapping; the bool result is not needed because a
            // failed lookup leaves resultPath null.
            this.cache.TryGetValue(sid, out resultPath);

            return resultPath;
        }

        /// <summary>
        /// clears the stored cache
        /// </summary>
        public void ClearCache()
        {
            this.cache.Clear();
            return;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static string ExtractSidFromRequest()
        {
            string sid = string.Empty;

            if (haveToExtractSid)
            {
                try
                {
                    sid = HostingSidExtracter.ExtractSidFromRequest();
                    if (!string.IsNullOrEmpty(sid))
                    {
                        sidEverExtracted = true;
                    }
                }
                catch
                {
                    // this mapper is also used, when the extracter does not support the current host (e.g. ConfigDB hosted in console instances)
                    // this exception must not cancel the calling context! => just neglect all exceptions here during first time extraction!
                }

                // if no SID could be acquired and none ever was, no further extraction is tried
                if (string.IsNullOrEmpty(sid) && !sidEverExtracted)
                {
                    // Failure is treated as permanent for this process, so a host that cannot
                    // supply SIDs pays the extraction cost only once.
                    haveToExtractSid = false;
                }
            }

            return sid;
        }
    }
}
