namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    using ExternalFunctions.NetApi32Wrapper.Interfaces;

    /// <summary>
    /// The invalid char checker.
    /// </summary>
    internal class InvalidPathCharChecker : IInvalidCharChecker
    {
        /// <summary>
        /// You can supress this because I need a variable to make a try catch block.
        /// See System.IO.Path.CheckInvalidPathChars ,System.IO.Directory.Exists,  BCLTests.IO.Directory.Exists_Legacy_AllInvalidChars.cs
        /// </summary>
        /// <param name="path">
        /// </param>
        /// <returns>
        /// The check contains invalid char.
        /// </returns>
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "fullPath")]
        public bool CheckContainsInvalidChar(string path)
        {
            // Null, empty or whitespace-only input counts as invalid, so callers get true instead
            // of an exception.
            if (string.IsNullOrWhiteSpace(path))
            {
                return true;
            }

            try
            {
                // GetFullPath throws on malformed input; the catch below turns any such failure
                // into true.
                string fullPath = Path.GetFullPath(path);
                if (IsLocalPath(fullPath))
                {
                    return false;
                }

                // A four-character device or long-path prefix is stripped, and the rest must again
                // look like a drive path. For example, \\?\C:\data is checked as C:\data.
                if (fullPath.StartsWith(@"\\.\") || fullPath.StartsWith(@"\\?\"))
                {
                    string fullPathWithoutComment = fullPath.Substring(4);
                    if (IsLocalPath(fullPathWithoutComment))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// The is local path.
        /// </summary>
        /// <param name="driveWithColon">
        /// The drive with colon.
        /// </param>
        /// <returns>
        /// </returns>
        private static bool IsLocalPath(string driveWithColon)
        {
            // Needs more than two characters, so "C:" alone fails while "C:\" passes. UNC paths
            // starting with \\ never match.
            if (driveWithColon.Length > 2 && char.IsLetter(driveWithColon[0]) && driveWithColon[1] == ':')
            {
                return true;
            }

            return false;
        }
    }
}
