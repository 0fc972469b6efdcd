using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Collection of information associated with each user.
    /// </summary>
    public interface IUserInfo : IKeyable<Int32>
    {
        // --- Calculated by Performance Analyzer  ---

        Int32 StartTracePosition { get; }       // Identifies the first event traced for the user in the current trace.

        Int64 StartTickCount { get; }           // Timestamp referring to the moment when the user was encountered first.
        Int64 CurrentEndTickCount { get; }      // Timestamp referring to the moment when the last event has been encountered.

        Int32 CurrentEndPosition { get; }       // Identifies the last event traced for the user in the current trace.

        Int32 ManagedThreadId { get; }          // Identifies the high level .NET thread
        Int32 ProcessId { get; }                // Identifies the low level operating system thread

        String Name { get; }                    // Identifies current low level or high level thread id for e.g. general tooltips.

        // --- Calculated by Performance Analyzer - process time ---

        DateTime StartTime { get; }             // Timestamp referring to the moment when the user was encountered first.
        DateTime CurrentEndTime { get; }        // Timestamps referring to the moment when the last event has been encountered.

        // --- Calculated by Performance Analyzer - localized  ---

        Int32 CurrentTraceCount { get; }        // Number of events localized to the current filter.
        /// <summary>
        /// UserId is Int32 here, while ITraceElement.UserId is UInt16, so every UInt16 value fits.
        /// The IKeyable key is also Int32.
        /// </summary>
        Int32 UserId { get; }                   // Identifies the high level thread

        /// <summary>
        /// These take a raw ITraceElement, unlike the statistics rows, which take IUITraceElement.
        /// </summary>
        void AccountFor(ITraceElement element);
        void UnAccountFor(ITraceElement element);
        ITraceElement ToTraceElement();
    }
}
