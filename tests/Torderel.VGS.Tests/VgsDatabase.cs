/*
 * Sets up the shared test database once per process and gives the tests a way to run raw SQL
 * through the mysql command-line client. EnsureCreated drops and recreates the database and grants
 * the test user on it, then runs the table script and the procedure script. Mysql pipes each SQL
 * text into a fresh client process and returns the trimmed output.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// Creates the VGS database TORDEREL on the MariaDB server of 127.0.0.1 once per test run from
    /// the data layer's scripts (Torderel.VGS.Data/sql), and the user vgs_test of app.config.
    /// Runs the mysql client as root over the unix socket, as on a machine where only mysqld_safe
    /// was started.
    /// </summary>
    internal static class VgsDatabase
    {
        public const string Database = "TORDEREL";

        /// <summary>
        /// The lock and the flag make the setup run once, even when tests running in parallel call
        /// EnsureCreated. created is set only after every script has succeeded, so a failed setup
        /// is tried again on the next call.
        /// </summary>
        private static readonly object Sync = new object();
        private static bool created;

        public static void EnsureCreated()
        {
            lock (Sync)
            {
                if (created)
                {
                    return;
                }

                Mysql(null,
                    "DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database + " CHARACTER SET utf8mb4;" +
                    "CREATE USER IF NOT EXISTS 'vgs_test'@'127.0.0.1' IDENTIFIED BY 'vgs_test';" +
                    "CREATE USER IF NOT EXISTS 'vgs_test'@'localhost' IDENTIFIED BY 'vgs_test';" +
                    "GRANT ALL PRIVILEGES ON " + Database + ".* TO 'vgs_test'@'127.0.0.1', 'vgs_test'@'localhost';" +
                    "FLUSH PRIVILEGES;");
                // The scripts run in a fixed order: tables first, then procedures.
                foreach (string script in new[] { "01_tables.sql", "02_procedures.sql" })
                {
                    Mysql(Database, File.ReadAllText(Path.Combine(ScriptDirectory(), script)));
                }

                created = true;
            }
        }

        /// <summary>Runs SQL as root; used only to set up and check the tests' data.</summary>
        public static string Mysql(string database, string sql)
        {
            // --batch with --skip-column-names returns tab-separated rows without a header line,
            // so a query for a single value returns just that value after Trim.
            var startInfo = new ProcessStartInfo("mysql", "-uroot --batch --skip-column-names" + (database == null ? string.Empty : " " + database))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            using (Process process = Process.Start(startInfo))
            {
                process.StandardInput.Write(sql);
                // Closing standard input ends the client's input, so it runs the statements and
                // exits; without this, the reads below would not finish.
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // A non-zero exit code turns the client's standard error into an
                // InvalidOperationException, and the output of the failed run is dropped.
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("mysql failed: " + error);
                }

                return output.Trim();
            }
        }

        /// <summary>
        /// Prefers an sql folder copied next to the test binaries, recognized by its 01_tables.sql.
        /// Otherwise it walks up from the binaries' folder to the first ancestor holding
        /// Torderel.VGS.Data/sql, and throws once it has passed the file system root.
        /// </summary>
        private static string ScriptDirectory()
        {
            string copied = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql");
            if (File.Exists(Path.Combine(copied, "01_tables.sql")))
            {
                return copied;
            }

            for (var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); directory != null; directory = directory.Parent)
            {
                string candidate = Path.Combine(directory.FullName, "Torderel.VGS.Data", "sql");
                if (Directory.Exists(candidate))
                {
                    return candidate;
                }
            }

            throw new DirectoryNotFoundException("The VGS SQL scripts were not found.");
        }
    }
}
