using System;
using System.Diagnostics;
using System.Globalization;

namespace Torderel.ConfigDB.Helpers
{
    /// <summary>
    /// Diagnostic lines for an attached debugger or debug viewer (the managed OutputDebugString):
    /// "tag message", with the message formatted from its arguments.
    /// </summary>
    internal static class OutputDebugStr
    {
        public static void OutputVarArg(string tag, string format, params object[] args)
        {
            if (!Debugger.IsLogging())
            {
                return;
            }

            string message = format;
            if (args != null && args.Length > 0)
            {
                try
                {
                    message = string.Format(CultureInfo.InvariantCulture, format, args);
                }
                catch (FormatException)
                {
                    message = format + " " + string.Join(", ", args);
                }
            }

            Debugger.Log(0, tag, tag + " " + message + Environment.NewLine);
        }
    }
}
