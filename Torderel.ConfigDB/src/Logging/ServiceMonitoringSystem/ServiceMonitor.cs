/*
 * Collects monitoring packages in one process-wide in-memory list. Logger returns a fresh unscoped
 * logger on every access. EnterScope writes an ":Enter" package with the arguments and returns a
 * child logger whose keys carry the scope path; disposing that child writes the matching ":Leave"
 * package. LoadPackages returns a filtered copy by time and process. Flush empties the list only
 * after AblaufDatum has passed and then starts a new one-day period. All list access is locked on
 * the list itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace Torderel.ConfigDB.Logging.ServiceMonitoringSystem
{
    /// <summary>
    /// Service monitoring of the configuration database service: the logger records scopes
    /// (call and arguments), values and exceptions as packages; the system keeps the packages
    /// until their expiry (default one day) and hands them out by time and process.
    /// </summary>
    internal static class ServiceMonitor
    {
        /// <summary>
        /// The single store shared by every logger handed out here.
        /// </summary>
        private static readonly SmsSystem system = new SmsSystem();

        public static ISmsLogger Logger
        {
            // Each get creates a new root logger with no scope, so disposing it writes nothing.
            get { return new SmsLogger(system, null); }
        }

        public static ISmsSystem System
        {
            get { return system; }
        }

        private sealed class SmsSystem : ISmsSystem
        {
            private readonly List<SmsDataPackage> packages = new List<SmsDataPackage>();

            public SmsSystem()
            {
                // The first period ends one day after the store is created, in local time.
                AblaufDatum = DateTime.Now.AddDays(1);
            }

            public DateTime AblaufDatum { get; set; }

            public bool IsExpired
            {
                // Uses local time, the same clock as the package timestamps.
                get { return DateTime.Now > AblaufDatum; }
            }

            public void Add(string key, string data)
            {
                lock (packages)
                {
                    // Every package added here carries the id of the running process.
                    packages.Add(new SmsDataPackage
                    {
                        TimeStamp = DateTime.Now,
                        ProcessId = Process.GetCurrentProcess().Id,
                        Key = key,
                        Data = data,
                    });
                }
            }

            public List<SmsDataPackage> LoadPackages(DateTime begin, int procId = -1)
            {
                lock (packages)
                {
                    // A procId of -1 matches any process, and begin is inclusive. The result is a
                    // new list built under the lock, so the caller can iterate it without holding
                    // the lock.
                    return packages.Where(p => p.TimeStamp >= begin && (procId == -1 || p.ProcessId == procId)).ToList();
                }
            }

            /// <summary>Drops the packages once the monitoring period is over and starts a new one.</summary>
            public void Flush()
            {
                // Calling Flush before expiry does nothing; the packages stay.
                if (!IsExpired)
                {
                    return;
                }
                lock (packages)
                {
                    packages.Clear();
                }
                // The new period counts from the time of the flush, not from the old end.
                AblaufDatum = DateTime.Now.AddDays(1);
            }
        }

        private sealed class SmsLogger : ISmsLogger
        {
            private readonly SmsSystem system;
            private readonly string scope;

            public SmsLogger(SmsSystem system, string scope)
            {
                this.system = system;
                this.scope = scope;
            }

            public ISmsLogger EnterScope(string key, params object[] args)
            {
                // Scope names nest with "/". A root EnterScope("Load") gives "Load", and inside it
                // EnterScope("File") gives "Load/File", whose first package key is
                // "Load/File:Enter".
                string name = scope == null ? key : scope + "/" + key;
                // Arguments are joined with ", ", null items become "null", and a null array gives
                // empty data.
                system.Add(name + ":Enter", args == null ? string.Empty : string.Join(", ", args.Select(a => a == null ? "null" : a.ToString())));
                return new SmsLogger(system, name);
            }

            public void Write(string key)
            {
                system.Add(Name(key), string.Empty);
            }

            public void Write(string key, object data)
            {
                system.Add(Name(key), data == null ? "null" : data.ToString());
            }

            public void WriteDataAsString(string key, object data)
            {
                // Converts with the invariant culture, so 1.5 is written as "1.5" on every
                // machine; a null value gives an empty string.
                system.Add(Name(key), Convert.ToString(data, CultureInfo.InvariantCulture));
            }

            public void Write(Exception exception)
            {
                system.Add(Name("Exception"), exception == null ? "null" : exception.ToString());
            }

            public void Dispose()
            {
                // Only scoped loggers write ":Leave", with the same full name as their ":Enter"
                // package, so each scope appears as a pair.
                if (scope != null)
                {
                    system.Add(scope + ":Leave", string.Empty);
                }
            }

            private string Name(string key)
            {
                return scope == null ? key : scope + "/" + key;
            }
        }
    }
}
