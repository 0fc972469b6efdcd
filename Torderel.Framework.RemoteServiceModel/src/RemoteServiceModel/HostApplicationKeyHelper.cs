using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Helper to get the host application key of the current process. 
    /// This only works for services and web servers.
    /// </summary>
    public static class HostApplicationKeyHelper
    {
        /// <summary>
        /// Null means not yet computed; once computed it holds the key or an empty string and is
        /// never reset.
        /// </summary>
        [CanBeNull]
        private static string hostApplicationKey;

        /// <summary>
        /// Gets the host application key of the current process. 
        /// </summary>
        [NotNull]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "WI15374")]
        public static string HostApplicationKey
        {
            get
            {
                if (HostApplicationKeyHelper.hostApplicationKey != null)
                {
                    return HostApplicationKeyHelper.hostApplicationKey;
                }

                // Empty string is the result when there is no second argument, when it looks like
                // a switch, or when reading the command line throws.
                string result = string.Empty;
                try
                {
                    string[] commandLineArguments = Environment.GetCommandLineArgs();

                    // the first CommandLineArgument is the name of the executable. 
                    // The second argument is expected to be the HostApplicationKey
                    // for the current process.
                    if (commandLineArguments.Length > 1)
                    {
                        string candidate = commandLineArguments[1];
                        // An argument starting with "-", "\" or "/" is treated as an option or a
                        // path, not as the key; for example "MyApp.exe /debug" gives an empty key.
                        if (!candidate.StartsWith("-", System.StringComparison.Ordinal) &&
                            !candidate.StartsWith(@"\", System.StringComparison.Ordinal) &&
                            !candidate.StartsWith(@"/", System.StringComparison.Ordinal))
                        {
                            result = candidate;
                        }
                    }
                }
                catch
                {
                    // ignored
                }
                finally
                {
                    // Caching in finally stores the empty string even after a failure, so the
                    // command line is read at most once per successful store and later calls
                    // return the cached value.
                    HostApplicationKeyHelper.hostApplicationKey = result;
                }

                return HostApplicationKeyHelper.hostApplicationKey;
            }
        }
    }
}
