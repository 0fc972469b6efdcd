using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Defines the public interface for objects that communicate with a <see cref="CaptureEngine"/> object.
    /// </summary>
    public interface ICaptureContext
    {
        /// <summary>
        /// Gets and sets a value indicating which data ought to be displayed.
        /// </summary>
        TraceFilter Filter { get; set; }

        /// <summary>
        /// When set trace data are captured and dumped to the screen.
        /// When reset the screen is frozen and the incoming traffic is dropped.
        /// </summary>
        /// <remarks>
        /// This setting does not affect the operation of the camera - need to stop camera separately.
        /// </remarks>
        Boolean Capturing { get; set; }

        /// <summary>
        /// Refreshes the screen dump of the current trace.
        /// </summary>
        void Refresh();
    }
}
