using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <inheritdoc />
    public static class TraceFilterExtension
    {
        /// <summary>
        /// A null argument returns the other filter itself, not a copy.
        /// </summary>
        public static TraceFilter Merge(this TraceFilter self, TraceFilter other)
        {
            if(self == null)
            {
                return other;
            }
            if(other == null)
            {
                return self;
            }
            TraceFilter result = new TraceFilter(null, null, null);

            result.IsBlacklistActive = self.IsBlacklistActive || other.IsBlacklistActive;
            if(self.IsBlacklistActive)
            {
                result.Blacklist.AddRange(self.Blacklist);
            }
            if(other.IsBlacklistActive)
            {
                result.Blacklist.AddRange(other.Blacklist);
            }

            // Merging joins the white lists, so the result allows anything either filter allows.
            // The result's list is active only when both filters' lists are active.
            result.IsWhitelistActive = self.IsWhitelistActive && other.IsWhitelistActive;
            if(self.IsWhitelistActive)
            {
                result.Whitelist.AddRange(self.Whitelist);
            }
            if(other.IsWhitelistActive)
            {
                result.Whitelist.AddRange(other.Whitelist);
            }

            AddRange(result.AllowedProcesses, self.AllowedProcesses);
            AddRange(result.AllowedProcesses, other.AllowedProcesses);

            AddRange(result.AllowedThreads, self.AllowedThreads);
            AddRange(result.AllowedThreads, other.AllowedThreads);

            // The stricter, later start position wins.
            result.MinTracePosition = Math.Max(self.MinTracePosition, other.MinTracePosition);

            return result;
        }

        private static void AddRange<T>(this HashSet<T> target, HashSet<T> source)
        {
            foreach(T item in source)
            {
                target.Add(item);
            }
        }
    }
}
