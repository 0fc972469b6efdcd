using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Torderel.ProCheckViewer.Environment
{
    /// <summary>
    /// Hands the command line to a viewer installed in another directory.
    /// </summary>
    internal static class InstalledViewer
    {
        private const string viewerCompId = "K0000234";
        private const string viewerName = "Torderel.ProCheckViewer.exe";

        internal static bool Start(string[] args)
        {
            string progPath = new ConfigDb().GetProgPath(viewerCompId);
            string currentPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty;
            // Redirects only when the configured directory differs, ignoring case, from this
            // executable's directory, so the viewer never restarts itself.
            if (!String.IsNullOrEmpty(progPath) && String.Compare(progPath, currentPath, StringComparison.OrdinalIgnoreCase) != 0)
            {
                string fileName = Path.Combine(progPath, viewerName);
                // ToList copies the arguments, so appending "-noredirect" leaves the caller's
                // array unchanged.
                return Start(args.ToList(), fileName);
            }
            return false;
        }

        private static bool Start(ICollection<string> args, string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                // The executable is started directly, without the shell, with its own folder as
                // the working directory.
                var procInfo = new ProcessStartInfo(path) { UseShellExecute = false};
                // The started copy gets "-noredirect" so it does not redirect again.
                args.Add("-noredirect");
                string arguments = QuoteArguments(args);
                string workingDirectory = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(arguments))
                {
                    procInfo.Arguments = arguments;
                }
                if (!string.IsNullOrEmpty(workingDirectory))
                {
                    procInfo.WorkingDirectory = workingDirectory;
                }
                Process.Start(procInfo);
                return true;
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception || ex is ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps each argument in quotes by the Windows command-line rules. Backslashes before a
        /// quote are doubled and the quote is escaped, so a\"b becomes "a\\\"b".
        /// </summary>
        private static string QuoteArguments(IEnumerable<string> args)
        {
            var quotedArgs = new StringBuilder();
            foreach (string arg in args)
            {
                int i = 0;
                if (quotedArgs.Length > 0)
                {
                    quotedArgs.Append(" ");
                }
                quotedArgs.Append('"');
                foreach (char c in arg)
                {
                    if (c == '\\')
                    {
                        i++;
                    }
                    else if (c == '"')
                    {
                        quotedArgs.Append(new string('\\', i * 2));
                        i = 0;
                        quotedArgs.Append("\\\"");
                    }
                    else
                    {
                        // Backslashes that are not followed by a quote stay as they are.
                        if (i > 0)
                        {
                            quotedArgs.Append(new string('\\', i));
                            i = 0;
                        }
                        quotedArgs.Append(c);
                    }
                }
                // Trailing backslashes are written here and again below, so they end up doubled
                // and do not escape the closing quote. C:\dir\ becomes "C:\dir\\".
                if (i > 0)
                {
                    quotedArgs.Append(new string('\\', i));
                }
                quotedArgs.Append(new string('\\', i));
                quotedArgs.Append('"');
            }
            return quotedArgs.ToString();
        }
    }
}
