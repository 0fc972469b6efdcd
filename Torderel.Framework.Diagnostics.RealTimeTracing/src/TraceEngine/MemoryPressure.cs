using System;
using System.Threading;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// Tells the GC about unmanaged memory for as long as this object lives, so collection is paced
    /// to the real memory use.
    /// </summary>
    internal sealed class MemoryPressure : IDisposable
    {
        #region fields and props
        /// <summary>
        /// Bytes of physical memory to use for allocation.
        /// Never negative.
        /// </summary>
        volatile int bytesAllocated;

        internal int BytesAllocated { get { return bytesAllocated; } }
        #endregion

        #region ctor/dtor
        public MemoryPressure(int bytesAllocated)
        {
            // Negative sizes are clamped to 0 and never reported to the GC.
            this.bytesAllocated = Math.Max(bytesAllocated, 0);
            if (this.bytesAllocated > 0)
            {
                GC.AddMemoryPressure(bytesAllocated);
            }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            ReleasePressure();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region others
        private void ReleasePressure()
        {
            // Exchange to 0 ensures the pressure is removed only once even when Dispose and the
            // finalizer both run.
            int bytes = Interlocked.Exchange(ref bytesAllocated, 0);
            if (bytes > 0)
            {
                GC.RemoveMemoryPressure(bytes);
            }
        }

        ~MemoryPressure()
        {
            ReleasePressure();
        }
        #endregion
    }
}
