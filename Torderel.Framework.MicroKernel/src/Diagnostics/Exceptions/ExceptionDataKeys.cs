namespace Torderel.Framework.Diagnostics.Exceptions
{
    internal static class ExceptionDataKeys
    {
        internal const string ExceptionDisplayStyle = nameof(ExceptionDisplayStyle);
        /// <summary>
        /// Keys for entries stored in Exception.Data; most equal their own constant name, so
        /// renaming a constant changes the stored key.
        /// </summary>
        internal const string HandlesUsedByActiveProcesses = nameof(HandlesUsedByActiveProcesses);
        internal const string InstanceId = nameof(InstanceId);
        /// <summary>
        /// This key differs from its constant name, so readers must use the constant rather than
        /// the literal "StackTrace".
        /// </summary>
        internal const string StackTrace = "ExtendedStackTrace";
        internal const string ThreadId = nameof(ThreadId);
        internal const string ThreadName = nameof(ThreadName);
        internal const string RequestId = nameof(RequestId);
    }
}
