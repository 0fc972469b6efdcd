/*
 * Sets up and queries the test database by piping SQL into the mysql command-line client as root.
 * EnsureCreated runs once per process under a lock. It drops and recreates the database and its
 * user, runs the table script into that database, then runs the locking script and grants the user
 * access to the lock table. Mysql is the single path for this setup and for the tests' own checks,
 * and it returns the trimmed batch output. ScriptDirectory finds the SQL scripts either next to
 * the test binaries or in a parent folder.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Torderel.VGM.Data.Tests
{
    /// <summary>
    /// Creates the test database vgm_test from the data layer's script (Torderel.VGM.Data/sql/01_tables.sql),
    /// the lock table TORDEREL.u_LOCK_Sperren (02_locking.sql) and the user vgm_test of app.config's
    /// connections, once per test run. Runs the mysql client as root over the unix socket, as on a
    /// machine where only mysqld_safe was started.
    /// </summary>
    internal static class VgmDatabase
    {
        public const string Database = "vgm_test";

        /// <summary>
        /// Sync and created make the setup in EnsureCreated run only once per process, even when
        /// several test classes call it at the same time.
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
                    "CREATE USER IF NOT EXISTS 'vgm_test'@'127.0.0.1' IDENTIFIED BY 'vgm_test';" +
                    "CREATE USER IF NOT EXISTS 'vgm_test'@'localhost' IDENTIFIED BY 'vgm_test';" +
                    "GRANT ALL PRIVILEGES ON " + Database + ".* TO 'vgm_test'@'127.0.0.1', 'vgm_test'@'localhost';");
                // The table script runs with vgm_test as the default database, so its statements
                // need no database prefix.
                Mysql(Database, File.ReadAllText(Path.Combine(ScriptDirectory(), "01_tables.sql")));
                // The locking script runs without a default database. The grant names
                // TORDEREL.u_LOCK_Sperren explicitly and allows only select, insert and delete.
                Mysql(null, File.ReadAllText(Path.Combine(ScriptDirectory(), "02_locking.sql")) +
                    "GRANT SELECT, INSERT, DELETE ON TORDEREL.u_LOCK_Sperren TO 'vgm_test'@'127.0.0.1', 'vgm_test'@'localhost'; FLUSH PRIVILEGES;");
                // created is set only after all three steps succeed, so a setup that threw is
                // tried again on the next call.
                created = true;
            }
        }

        /// <summary>Runs SQL as root; used only to set up and check the tests' data.</summary>
        public static string Mysql(string database, string sql)
        {
            // --batch together with --skip-column-names makes a single-value query print just the
            // value, for example -1 for the MdtNummer check. A null database connects without a
            // default database.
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
                // Closing standard input marks the end of the script, so the client runs it and
                // exits.
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // A non-zero exit code turns the client's error text into an exception, so a
                // failed SQL step stops the test.
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("mysql failed: " + error);
                }

                return output.Trim();
            }
        }

        private static string ScriptDirectory()
        {
            // The sql folder copied into the output directory takes precedence. If it is missing,
            // the loop walks up the parent folders looking for Torderel.VGM.Data\sql.
            string copied = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql");
            if (File.Exists(Path.Combine(copied, "01_tables.sql")))
            {
                return copied;
            }

            for (var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); directory != null; directory = directory.Parent)
            {
                string candidate = Path.Combine(directory.FullName, "Torderel.VGM.Data", "sql");
                if (Directory.Exists(candidate))
                {
                    return candidate;
                }
            }

            // Reached only when neither the output folder nor any ancestor holds the scripts.
            throw new DirectoryNotFoundException("The VGM SQL scripts were not found.");
        }
    }
}
