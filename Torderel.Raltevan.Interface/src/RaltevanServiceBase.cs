using System;
using System.Diagnostics;

namespace Torderel.Raltevan.Interface
{
    /// <summary>
    /// Base of the Raltevan services.
    /// </summary>
    public abstract class RaltevanServiceBase
    {
        /// <summary>
        /// Writes an exception caught by a service to the trace, under the given category.
        /// </summary>
        public static void ServerTrace(string category, Exception exception)
        {
            Trace.WriteLine(exception?.ToString(), category);
        }
    }
}
