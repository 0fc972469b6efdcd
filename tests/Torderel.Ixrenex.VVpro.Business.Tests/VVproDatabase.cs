/*
 * Builds the test schema once per process and runs ad-hoc SQL by piping it into the mysql
 * command-line client. EnsureCreated drops and recreates both databases, reapplies the test user's
 * grants, then feeds the three scripts in order into each database. Mysql carries all of this and
 * also the tests' own checks, while ScriptDirectory decides where the scripts are read from. The
 * static flag under a lock means the first caller pays for the setup and every later caller, on
 * any thread, returns at once.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Torderel.Ixrenex.VVpro.Business.Tests
{
    /// <summary>
    /// Creates the test databases on the MariaDB server of 127.0.0.1 once per test run: the main
    /// database vvpro_biz_test and the archive database vvpro_biz_test_archiv, both from the data layer's
    /// scripts (Torderel.Ixrenex.VVpro.Data/sql), and the user vvpro_biz_test the connections of
    /// app.config use. Runs the mysql client as root (unix socket), as on a machine where only
    /// mysqld_safe was started.
    /// </summary>
    internal static class VVproDatabase
    {
        public const string MainDatabase = "vvpro_biz_test";
        public const string ArchiveDatabase = "vvpro_biz_test_archiv";

        /// <summary>
        /// Sync guards created, so parallel test classes cannot run the drop-and-create twice or
        /// see the flag before the scripts have finished.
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

                // Dropping first gives each run empty databases whatever an earlier run left.
                // CREATE USER IF NOT EXISTS lets the user survive between runs while the grants
                // are reapplied. No database argument is passed because the databases do not exist
                // yet.
                Mysql(null,
                    "DROP DATABASE IF EXISTS " + MainDatabase + "; CREATE DATABASE " + MainDatabase + " CHARACTER SET utf8mb4;" +
                    "DROP DATABASE IF EXISTS " + ArchiveDatabase + "; CREATE DATABASE " + ArchiveDatabase + " CHARACTER SET utf8mb4;" +
                    "CREATE USER IF NOT EXISTS 'vvpro_biz_test'@'127.0.0.1' IDENTIFIED BY 'vvpro_biz_test';" +
                    "CREATE USER IF NOT EXISTS 'vvpro_biz_test'@'localhost' IDENTIFIED BY 'vvpro_biz_test';" +
                    "GRANT ALL PRIVILEGES ON " + MainDatabase + ".* TO 'vvpro_biz_test'@'127.0.0.1', 'vvpro_biz_test'@'localhost';" +
                    "GRANT ALL PRIVILEGES ON " + ArchiveDatabase + ".* TO 'vvpro_biz_test'@'127.0.0.1', 'vvpro_biz_test'@'localhost';" +
                    "GRANT PROCESS ON *.* TO 'vvpro_biz_test'@'127.0.0.1', 'vvpro_biz_test'@'localhost';" +
                    "FLUSH PRIVILEGES;");

                foreach (string database in new[] { MainDatabase, ArchiveDatabase })
                {
                    // The tables script must run before the procedure scripts, and the archive
                    // database receives exactly the same schema as the main one.
                    foreach (string script in new[] { "01_tables.sql", "02_crud_procedures.sql", "03_custom_procedures.sql" })
                    {
                        Mysql(database, File.ReadAllText(Path.Combine(ScriptDirectory(), script)));
                    }
                }

                // Set only after every script succeeded; if any Mysql call throws, the flag stays
                // false and the next caller starts again from the drop.
                created = true;
            }
        }

        /// <summary>Runs SQL as root in the database; used only to set up and check the tests' data.</summary>
        public static string Mysql(string database, string sql)
        {
            // With --batch and --skip-column-names the output is bare tab-separated rows with no
            // header, so a COUNT query returns just "1" and a two-column row returns value, tab,
            // value.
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
                // Closing stdin ends the client's input so it runs the SQL and exits; without it
                // the reads below would never reach end of stream.
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("mysql failed: " + error);
                }

                // Trim drops the trailing newline so callers can compare or parse the value
                // directly; a statement with no result set yields an empty string.
                return output.Trim();
            }
        }

        private static string ScriptDirectory()
        {
            // A sql folder copied next to the binaries wins, recognised by its 01_tables.sql.
            // Otherwise each ancestor of the base directory is tried for the data project's sql
            // folder, up to the filesystem root.
            string copied = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql");
            if (File.Exists(Path.Combine(copied, "01_tables.sql")))
            {
                return copied;
            }

            for (var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); directory != null; directory = directory.Parent)
            {
                string candidate = Path.Combine(directory.FullName, "Torderel.Ixrenex.VVpro.Data", "sql");
                if (Directory.Exists(candidate))
                {
                    return candidate;
                }
            }

            throw new DirectoryNotFoundException("The VVpro SQL scripts were not found.");
        }
    }
}
