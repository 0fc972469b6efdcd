using System.Collections.Generic;
using System.IO;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal class PathCombiner
    {
        /// <summary>
        /// The entries are applied from the bottom of the stack to the top, so the result follows
        /// push order, e.g. base, "3", "5" gives base\3\5.
        /// </summary>
        public static string Combine(string localBasePath, Stack<string> directoryStack)
        {
            string result = localBasePath;
            string[] dirStack = directoryStack.ToArray();

            // in dirStack we have entries in reversed order so we have to iterate reversed
            for (int i = dirStack.Length - 1; i >= 0; i--)
            {
                string dirEntry = dirStack[i];
                result = Path.Combine(result, dirEntry);
            }
            return result;
        }

        private PathCombiner()
        { }
    }
}
