using System;
using System.Diagnostics;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Representation of a <see cref="StackTrace"/> taken at a point in time.
    /// </summary>
    public class StackTraceSnapshot
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StackTraceSnapshot"/> class with the given
        /// information.
        /// </summary>
        public StackTraceSnapshot()
            : this(DateTime.UtcNow, new StackTrace(1))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StackTraceSnapshot"/> class with the given
        /// information.
        /// </summary>
        /// <param name="fNeedFileInfo">Gibt an, ob Dateiname, Zeilen- und Spaltennummer erfasst werden sollen.</param>
        public StackTraceSnapshot(bool fNeedFileInfo)
            : this(DateTime.UtcNow, new StackTrace(1, fNeedFileInfo))
        {
        }

        /// <summary>
        /// Callers skip one frame, so the snapshot starts at the code that created it.
        /// </summary>
        private StackTraceSnapshot(DateTime utcTime, [NotNull] StackTrace callstack)
        {
            UtcCreated = utcTime;
            Callstack = callstack;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the stack trace of this snapshot.
        /// </summary>
        [NotNull]
        public StackTrace Callstack { get; }

        /// <summary>
        /// Gets the time this <see cref="StackTraceSnapshot"/> was created.
        /// </summary>
        public DateTime UtcCreated { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a <see cref="string"/> representing the value of the
        /// <see cref="StackTraceSnapshot"/> instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> representing the value of the
        /// <see cref="StackTraceSnapshot"/> instance.
        /// </returns>
        public override string ToString()
        {
            // Stored in UTC but shown as local time. "s" gives the sortable form, for example
            // 2024-01-31T14:05:00.
            return string.Format("StackTrace snapshot taken at {0:s}: {1}{2}", UtcCreated.ToLocalTime(), Environment.NewLine, Callstack);
        }

        #endregion
    }
}
