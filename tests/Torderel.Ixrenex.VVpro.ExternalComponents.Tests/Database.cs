using System;
using System.Diagnostics;

namespace Torderel.Ixrenex.VVpro.ExternalComponents.Tests
{
    /// <summary>
    /// The MariaDB of 127.0.0.1 for the version checks: the user vvpro_ext (app.config), the data path
    /// database vvpro (a data path's vvpro.mdf names the database vvpro on the server) and the
    /// version table TORDEREL.u_dgp_verwaltung_komponente that the version query reads (the database
    /// TORDEREL; in SQL Server the schema of the data path database). Runs the mysql client as root over
    /// the unix socket, as on a machine where only mysqld_safe was started.
    /// </summary>
    internal static class Database
    {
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

                Mysql(
                    "CREATE DATABASE IF NOT EXISTS TORDEREL CHARACTER SET utf8mb4;" +
                    "CREATE DATABASE IF NOT EXISTS vvpro CHARACTER SET utf8mb4;" +
                    "CREATE TABLE IF NOT EXISTS TORDEREL.u_dgp_verwaltung_komponente (name VARCHAR(64) NOT NULL, version VARCHAR(16) NOT NULL);" +
                    "CREATE USER IF NOT EXISTS 'vvpro_ext'@'127.0.0.1' IDENTIFIED BY 'vvpro_ext';" +
                    "CREATE USER IF NOT EXISTS 'vvpro_ext'@'localhost' IDENTIFIED BY 'vvpro_ext';" +
                    "GRANT ALL PRIVILEGES ON TORDEREL.* TO 'vvpro_ext'@'127.0.0.1', 'vvpro_ext'@'localhost';" +
                    "GRANT ALL PRIVILEGES ON vvpro.* TO 'vvpro_ext'@'127.0.0.1', 'vvpro_ext'@'localhost';" +
                    "FLUSH PRIVILEGES;");
                created = true;
            }
        }

        /// <summary>Stores the data version of VVpro in the version table.</summary>
        public static void SetVersion(string version)
        {
            EnsureCreated();
            Mysql("DELETE FROM TORDEREL.u_dgp_verwaltung_komponente WHERE name = 'VVPRO_Version';" +
                  (version == null ? string.Empty : "INSERT INTO TORDEREL.u_dgp_verwaltung_komponente (name, version) VALUES ('VVPRO_Version', '" + version + "');"));
        }

        public static string GetVersion()
        {
            return Mysql("SELECT version FROM TORDEREL.u_dgp_verwaltung_komponente WHERE name = 'VVPRO_Version';");
        }

        public static string Mysql(string sql)
        {
            var startInfo = new ProcessStartInfo("mysql", "-uroot --batch --skip-column-names")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            using (Process process = Process.Start(startInfo))
            {
                process.StandardInput.Write(sql);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("mysql failed: " + error);
                }

                return output.Trim();
            }
        }
    }
}
