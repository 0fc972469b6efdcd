using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Torderel.ConfigDB.Logging.AccessControl
{
    /// <summary>
    /// Collects the steps of the access checks of the current thread (which account, which ACE,
    /// which result) so that a refused access can report how the decision came about.
    /// </summary>
    internal static class AccessControlLogging
    {
        [ThreadStatic]
        private static List<string> lines;

        private static List<string> Lines
        {
            get { return lines ?? (lines = new List<string>()); }
        }

        public static void Add(string format, params object[] args)
        {
            string line = args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            Lines.Add(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + line);
        }

        public static string Get()
        {
            var sb = new StringBuilder();
            foreach (string line in Lines)
            {
                sb.AppendLine(line);
            }
            return sb.ToString();
        }

        public static void Clear()
        {
            Lines.Clear();
        }
    }

    /// <summary>Accounts whose lookup failed during the access checks of the current thread.</summary>
    internal static class CollectErrorAccount
    {
        [ThreadStatic]
        private static List<string> accounts;

        public static void Add(string account)
        {
            (accounts ?? (accounts = new List<string>())).Add(account);
        }

        public static string GetAll()
        {
            return accounts == null ? string.Empty : string.Join(Environment.NewLine, accounts);
        }

        public static void Clear()
        {
            if (accounts != null)
            {
                accounts.Clear();
            }
        }
    }
}
