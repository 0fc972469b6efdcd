namespace Torderel.ConfigDB.Logging
{
    /// <summary>
    /// Internal extension methods for logging.
    /// </summary>
    internal static class LogExtensions
    {
        /// <summary>
        /// Sets the method return value to be traced once the method terminates.
        /// </summary>
        /// <param name="instance">The <see cref="IConfigMethodTrace"/> instance.</param>
        /// <param name="returnValue">The return value to be traced upon method termination.</param>
        public static void SetReturnValue(this IConfigMethodTrace instance, object returnValue)
        {
            // A null trace, which is returned when runtime tracing is off, is ignored instead of
            // throwing, so callers need no null check.
            if (instance != null)
            {
                instance.ReturnValue = returnValue;
            }
        }

        public static void SetMethodReturnValue(this IConfigMethodTrace instance, object returnValue)
        {
            SetReturnValue(instance, returnValue);
        }
    }
}
