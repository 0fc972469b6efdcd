namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    public class TracePoint
    {
        /// <summary>
        /// The scope defaults to Scope. A null text means no text filter.
        /// </summary>
        public TracePoint(string opCode, ScopeType scope = ScopeType.Scope, string? text = null)
        {
            OpCode = opCode;
            Text = text;
            Scope = scope;
        }

        /// <summary>
        /// Tracepoint operation code. The name rules are defined in the <see cref="OPCodeName"/> class.
        /// </summary>
        public string OpCode { get; set; }

        /// <summary>
        /// Additional text filter for the tracepoint
        /// </summary>
        public string? Text { get; set; }

        /// <summary>
        /// Scope type shall check the scope for an applicaiton. Event shall be used for single tracepoints
        /// </summary>
        public ScopeType Scope { get; set; }
    }
}
