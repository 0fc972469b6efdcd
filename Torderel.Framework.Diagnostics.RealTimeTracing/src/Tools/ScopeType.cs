namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
    /// <summary>
    /// Represents the different scope types. Depending on the data representation contexts scopes are identified differently.
    /// In a process scope context objects are not supported while in an object scope context processes are not supported.
    /// The lowest common denominator is the any scope type.
    /// </summary>
    public enum ScopeType
    {
        /// <summary>
        /// Scope can be either process scope or object scope.
        /// </summary>
        Scope = 0,

        /// <summary>
        /// Scope can be either a process scope or an object scope. Additionally, the beginning of the scope is explicitly allocated in the trace.
        /// </summary>
        BeginScope = 1,

        /// <summary>
        /// Scope can be either process scope or object scope. Additionally, the end of the scope is explicitly allocated in the trace.
        /// </summary>
        EndScope = 2,

        /// <summary>
        /// Object is an object referenced in an object scope context.
        /// </summary>
        Object = 3,

        /// <summary>
        /// Object is an object referenced in an object scope context. Additionally, the beginning of the scope is explicitly allocated in the trace.
        /// </summary>
        BeginObject = 4,

        /// <summary>
        /// Object is an object referenced in an object scope context. Additionally, the end of the scope is explicitly allocated in the trace.
        /// </summary>
        EndObject = 5,

        /// <summary>
        /// Scope is derived either from process scope or object scope.
        /// </summary>
        Any = 6,

        /// <summary>
        /// Scope is a process scope, a scope that terminates because it closed (voluntarily or involuntarily).
        /// </summary>
        TraceScope = 7,

        /// <summary>
        /// Scope is an object scope, a scope that terminates because it was deleted or explicitly closed.
        /// </summary>
        TraceObject = 8
    }
}
