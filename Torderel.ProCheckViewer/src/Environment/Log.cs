using System;
using System.Security;

namespace Torderel.ProCheckViewer.Environment
{
    /// <summary>
    /// Both methods have empty bodies, so calls neither write nor delete any file and never throw.
    /// </summary>
    internal static class Log
    {
        #region Fields

        private static bool fileAccess = true;
        private static string logFile = "assemblyresolve.txt";

        #endregion

        #region Public Methods
        /// <summary>
        /// writes a text in the logging file
        /// </summary>
        /// <param name="text"></param>
        internal static void Write(string text)
        {
        }


        /// <summary>
        /// Deletes the logging file
        /// </summary>
        internal static void Delete()
        {
        }
        #endregion
    }
}
