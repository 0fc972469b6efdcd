using Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath;
using Torderel.ConfigDB.Logging;
using System;
using System.Collections.Generic;
using System.IO;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class DirectoryInfoProxy : IDirectoryInfo
    {
        private readonly DirectoryInfo m_Info;
        public string Name { get; private set; }

        public DirectoryInfoProxy(DirectoryInfo info)
        {
            m_Info = info;
            Name = m_Info.Name;
        }

        /// <summary>
        /// Errors are not thrown: on failure cErr is set and the set collected so far is returned,
        /// so callers must check cErr before trusting the result.
        /// </summary>
        public HashSet<string> GetDirectories(out Error.IConfigDBError cErr)
        {
            using (var trace = ConfigLog.StartMethodTracing(this))
            {
                ConfigLog.TraceMessage(trace, "Liefert Unterverzeichnisse des Verzeichnises " + Name);
                ConfigLog.TraceMessage(trace, "Start: " + DateTime.Now.ToString("hh:mm:ss.fff"));
                DirectoryInfo[] dirs;

                var result = new HashSet<string>();
                cErr = null;
                try
                {
                    dirs = m_Info.GetDirectories();
                    foreach (DirectoryInfo dirInfo in dirs)
                    {
                        // Names are lower-cased so that Contains lookups against the search
                        // pattern ignore case.
                        result.Add(dirInfo.Name.ToLower());
                    }

                    ConfigLog.TraceMessage(trace, "Ende: " + DateTime.Now.ToString("hh:mm:ss.fff"));
                    return result;
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Missing rights are reported as a no-rights error for this path, with the
                    // exception attached as a sub-error.
                    var subDirError = new ErrorHandling.CdbErrorDirpath.CdbErrorNoRights(null, m_Info.FullName);
                    var subError = new ErrorHandling.CdbErrorFromException(null, ex);
                    subDirError.AddSubError(subError);
                    cErr = subDirError;
                }
                catch (Exception ex2)
                {
                    var subError = new ErrorHandling.CdbErrorFromException(null, ex2);
                    cErr = subError;
                }
                ConfigLog.TraceMessage(trace, "Ende: " + DateTime.Now.ToString("hh:mm:ss.fff"));
                return result;
            }
        }
    }
}
