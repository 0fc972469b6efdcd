using System;
using System.Diagnostics;
using System.IO;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>
    /// The database of the launcher's configuration (bin/Torderel.Ixrenex.VVpro.Launcher.exe.config): database
    /// vvpro and user vvpro on the MariaDB server of 127.0.0.1, with the data layer's tables, procedures, business activity and goods description codes
    /// (Torderel.Ixrenex.VVpro.Data/sql) loaded when the database is new, and the lock table of the locking manager
    /// (Torderel.VGM.Data/sql/02_locking.sql). Runs the mysql client as root (unix
    /// socket), as on a machine where only mysqld_safe was started.
    /// </summary>
    internal static class VVproDatabase
    {
        private static readonly object Sync = new object();
        private static bool created;

        public static void EnsureCreated()
        {
            lock (Sync)
            {
                Mysql(null,
                    "CREATE DATABASE IF NOT EXISTS vvpro CHARACTER SET utf8mb4;" +
                    "CREATE USER IF NOT EXISTS 'vvpro'@'127.0.0.1' IDENTIFIED BY 'vvpro';" +
                    "CREATE USER IF NOT EXISTS 'vvpro'@'localhost' IDENTIFIED BY 'vvpro';" +
                    "GRANT ALL PRIVILEGES ON vvpro.* TO 'vvpro'@'127.0.0.1', 'vvpro'@'localhost';" +
                    // the lock table lies in the database TORDEREL, which the VGS tests drop: made again for each test
                    File.ReadAllText(Path.Combine(ScriptDirectory(), "..", "..", "Torderel.VGM.Data", "sql", "02_locking.sql")) +
                    "GRANT SELECT, INSERT, DELETE ON TORDEREL.u_LOCK_Sperren TO 'vvpro'@'127.0.0.1', 'vvpro'@'localhost';" +
                    // a lock that a program left as it ended abruptly keeps each next program off the locked page: none at a test's start
                    "DELETE FROM TORDEREL.u_LOCK_Sperren;" +
                    "FLUSH PRIVILEGES;");
                if (created)
                {
                    return;
                }

                if (Mysql(null, "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'vvpro'") == "0")
                {
                    foreach (string script in new[] { "01_tables.sql", "02_crud_procedures.sql", "03_custom_procedures.sql", "04_business_descriptions.sql", "05_countries.sql", "06_goods_description_codes.sql" })
                    {
                        Mysql("vvpro", File.ReadAllText(Path.Combine(ScriptDirectory(), script)));
                    }
                }

                created = true;
            }
        }

        /// <summary>Runs SQL as root in the vvpro database; the rows come back tab-separated.</summary>
        public static string Mysql(string sql) => Mysql("vvpro", sql);

        /// <summary>The rows of the query once it gives any (asked again for at most 5 s, as the program writes them).</summary>
        public static string Awaited(string sql)
        {
            string result = Mysql(sql);
            for (int i = 0; i < 25 && (string.IsNullOrEmpty(result) || result == "NULL"); i++)
            {
                System.Threading.Thread.Sleep(200);
                result = Mysql(sql);
            }

            return result;
        }

        private static string Mysql(string database, string sql)
        {
            // read by the client from a file: from a pipe it was seen once to lose the start of a statement
            string file = Path.GetTempFileName();
            File.WriteAllText(file, sql);
            var startInfo = new ProcessStartInfo("mysql", "-uroot --batch --skip-column-names" + (database == null ? string.Empty : " " + database) + " -e \"source " + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                File.Delete(file);
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("mysql failed: " + error);
                }

                return output.Trim();
            }
        }

        private static string ScriptDirectory()
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            while (directory != null && !Directory.Exists(Path.Combine(directory, "Torderel.Ixrenex.VVpro.Data", "sql")))
            {
                directory = Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar));
            }

            if (directory == null)
            {
                throw new DirectoryNotFoundException("Torderel.Ixrenex.VVpro.Data/sql not found above " + AppDomain.CurrentDomain.BaseDirectory);
            }

            return Path.Combine(directory, "Torderel.Ixrenex.VVpro.Data", "sql");
        }
    }
}
