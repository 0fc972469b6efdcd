namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    using System;

    /// <summary>
    /// Represents tracepoints which are defined for a RttTimer
    /// </summary>
    internal sealed class RttTracePoint : ICloneable
    {
        /// <summary>
        /// Gets the configuration trace point.
        /// </summary>
        /// <value>
        /// The configuration trace point.
        /// </value>
        internal ConfigurationTracePoint ConfigTracePoint { get; private set; }

        /// <summary>
        /// Gets or sets the found trace element.
        /// </summary>
        /// <value>
        /// The found trace element.
        /// </value>
        internal IUITraceElement FoundTraceElement { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RttTracePoint" /> class.
        /// </summary>
        /// <param name="configurationTracePoint">The configuration trace point.</param>
        /// <param name="opcodeId">The opcode identifier.</param>
        internal RttTracePoint(ConfigurationTracePoint configurationTracePoint, uint opcodeId = default(uint))
        {
            // The configuration trace point is shared, not copied; only the found element differs
            // between instances.
            ConfigTracePoint = configurationTracePoint;
            codeId = opcodeId;
        }

        /// <summary>
        /// Gets the OpcodeId
        /// </summary>
        internal uint OpcodeID { get { return codeId; } }

        /// <summary>
        /// Creates a clone
        /// </summary>
        /// <returns>clone</returns>
        public object Clone()
        {
            // FoundTraceElement is carried over by reference, so the clone starts with the same
            // match state as the source.
            return new RttTracePoint(ConfigTracePoint, OpcodeID) { FoundTraceElement = FoundTraceElement };
        }

        /// <summary>
        /// The Opcode of a tracepoint
        /// </summary>
        private uint codeId;
    }
}
