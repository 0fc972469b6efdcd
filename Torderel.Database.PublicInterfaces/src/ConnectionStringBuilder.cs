using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Security;
using Torderel.Database.PublicInterfaces;
using Torderel.Database.PublicInterfaces.DataContracts;
using Torderel.Framework.Data;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Utility;

namespace Torderel.Database.PublicInterfaces
{
    /// <summary>
    /// Represents a mutable connection string
    /// </summary>
    public class ConnectionStringBuilder
    {
        #region ODBC-Konstanten

        private const string OdbcNextProviderVersion = "17";
        private const string ProviderKey = "Provider";

        private const string DriverKey = "DRIVER";
        private const string DataSourceKey = "DATA SOURCE";
        private const string DataSourceKeyCs = "Data Source";
        private const string ServerKey = "SERVER";
        private const string DatabaseKey = "DATABASE";
        private const string TrustedConnectionKey = "Trusted_Connection";
        private const string UidKey = "UID";
        private const string ShortCredentialKey = "PWD";
        private const string UserIdKey = "USER ID";
        private const string UserIdKeyCs = "User ID";
        private const string LongCredentialKey = "PASSWORD";
        private const string LongCredentialKeyCs = "Password";
        private const string InitialCatalogKey = "INITIAL CATALOG";
        private const string InitialCatalogKeyCs = "Initial Catalog";
        private const string IntegratedSecurityKey = "Integrated Security";
        private const string ApplicationNameKey = "APPLICATION NAME";
        private const string ApplicationNameKeyCs = "Application Name";
        private const string WorkstationIdKey = "WORKSTATION ID";
        private const string WorkstationIdKeyCs = "Workstation ID";

        private const string AppKey = "APP";
        private const string WsidKey = "WSID";

        /// <summary>
        /// Builds a local named pipe path from the instance name, for example
        /// "np:\\.\pipe\SQLLOCAL\INST1" for instance INST1.
        /// </summary>
        private const string NamedPipeLowerTemplate = @"np:\\.\pipe\SQLLOCAL\{0}";

        #endregion

        /// <summary>
        /// SQLServer-Name
        /// </summary>
        private const string SqlServerText = "SqlServer";
        /// <summary>
        /// DB-Benutzer
        /// </summary>
        private const string UserText = "User";
        /// <summary>
        /// DB-Name
        /// </summary>
        private const string DatabaseNameText = "DatabaseName";
        /// <summary>
        /// Use connection pooling
        /// </summary>
        private const string PoolingKey = "Pooling";
        /// <summary>
        /// Aktiviert mehrere Ergebnismengen pro Verbindung
        /// </summary>
        private const string MultipleActiveResultSetsKey = "MultipleActiveResultSets";

        /// <summary>
        /// Computername
        /// </summary>
        private const string ComputerNameText = "ComputerName";

        /// <summary>
        /// Zweiparameter-Template mit Komma
        /// </summary>
        private const string TwoParameterCommaTemplate = "{0},{1}";

        /// <summary>
        /// Zweiparameter-Template mit Backslash
        /// </summary>
        private const string TwoParameterBackslashTemplate = "{0}\\{1}";

        /// <summary>
        /// Kästchen liefert eine sicheres Connectionstring zurück
        /// </summary>
        /// <param name="secureConnectionString">Connectionstring</param>
        /// <returns>Connectionstring mit maskiertem Kennwort</returns>
        public static string ConvertToSecurePrintable(SecureString secureConnectionString)
        {
            // The whole connection string is held as plain text here for the time it takes to mask
            // it.
            var cs = SecretsInMemoryHelpers.DangerousSecureStringToString(secureConnectionString);

            if (string.IsNullOrEmpty(cs))
                return string.Empty;

            string pwdstr = string.Empty;

            // Keys are trimmed and upper-cased so both "Password" and "PASSWORD" can be found. A
            // segment without '=' is skipped, and a repeated key makes ToDictionary throw.
            var dict = cs.Split(new[] {';'}).Where(c => c.Contains("=")).ToDictionary(c=> c.Split(new[] {'='}, 2)[0].Trim().ToUpper(CultureInfo.InvariantCulture), c => c.Split(new[] {'='}, 2)[1]);
                
            if (dict.ContainsKey(ShortCredentialKey))
                pwdstr = dict[ShortCredentialKey];
            // When both PWD and PASSWORD are present, the PASSWORD value is the one masked.
            if (dict.ContainsKey(LongCredentialKey))
                pwdstr = dict[LongCredentialKey];

            if (string.IsNullOrEmpty(pwdstr))
                return cs;

            // Every occurrence of the password text is replaced, including matches inside other
            // values, so a short password can mask parts of the server or database name.
            var ret = cs.Replace(pwdstr, "***");
            SecureStringExtension.ZeroMemory(cs);
            SecureStringExtension.ZeroMemory(pwdstr);
            return ret;
        }

        /// <summary>
        /// Hostname (Servername)
        /// </summary>
        public string ComputerName { get; set; }
        /// <summary>
        /// SQLServer-Name (Hostname\Instanz)
        /// </summary>
        public string SqlServer { get; set; }
        /// <summary>
        /// DB-Name
        /// </summary>
        public string DatabaseName { get; set; }
        /// <summary>
        /// Verschlüsselt aber im Connectionstring klar lesbar, immer noch unsicher
        /// DB-Benutzer
        /// </summary>
        public string User { get; set; }
        /// <summary>
        /// Mit SecureString eine relativ sichere Kennwortübergabe
        /// DB-Benutzer-Kennwort
        /// </summary>
        public SecureString Password { get; set; }

        /// <summary>
        /// Yes if no username and no password should be used to connect.
        /// Does only work if IntegratedSecurity is false.
        /// </summary>
        public bool NoUserNameAndPassword { get; set; }

        /// <summary>
        /// IpAdresse
        /// </summary>
        public string IpAddress { get; set; }
        /// <summary>
        /// zu verwendender Port
        /// </summary>
        public string Port { get; set; }
        /// <summary>
        /// Anwendungsbezeichner
        /// </summary>
        public string Application { get; set; }
        /// <summary>
        /// Use connection pooling
        /// </summary>
        public bool UsePooling { get; set; }
        /// <summary>
        /// Aktiviert mehrere Ergebnismengen pro Verbindung
        /// </summary>
        public bool MultipleActiveResultSets { get; set; }
        /// <summary>
        /// Workstation
        /// </summary>
        public string WorkstationId { get; set; }
        
        /// <summary>
        /// Weiterer ConnectionStringteil für genau diese Verbindung.
        /// </summary>
        public string AdditionalConnectionString { get; set; }

        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        public ConnectionStringBuilder()
        {
        }

        /// <summary>
        /// Instantiates a ConnectionStringBuilder object.
        /// </summary>
        /// <param name="response">Result of the Connectionservice.</param>
        /// <param name="configuration">Configuration parameters.</param>
        public ConnectionStringBuilder(GetConnectionDataResponse response, ConnectionConfiguration configuration)
        {
            // When either argument is null, the builder stays empty, and the Create methods then
            // fail their Guard checks on ComputerName.
            if (response != null && configuration != null)
            {
                ComputerName = response.ComputerName;
                SqlServer = response.SqlServer;
                DatabaseName = response.DatabaseName;
                User = response.User;
                IpAddress = response.IpAddress;
                Port = response.Port;

                Application = configuration.ApplicationName;
                UsePooling = configuration.ConnectionPooling;
                MultipleActiveResultSets = configuration.MultipleActiveResultSets;
                WorkstationId = configuration.WorkstationId;

                // The SecureString is shared with the response object, not copied.
                Password = response.SecurePassword;
                AdditionalConnectionString = configuration.AdditionalConnectionString;
            }
        }

        /// <summary>
        /// Erstellt je nach Zugriffstyp und WindowsAuthentifizierung das ConnectionString
        /// </summary>
        /// <param name="connectionStringType">Zugriffstyp</param>
        /// <returns>ConnectionString</returns>
        public SecureString Get(ConnectionStringType connectionStringType)
        {
            switch (connectionStringType)
            {
                case ConnectionStringType.OleDb4SqlServer:
                    return CreateOledb4SqlServerConnectionString(false);
                case ConnectionStringType.OleDb4SqlServerIntegrataded:
                    return CreateOledb4SqlServerConnectionString(true);
                case ConnectionStringType.OleDb4Odbc:
                    return CreateOleDb4OdbcConnectionString(false);
                case ConnectionStringType.OleDb4OdbcIntegrataded:
                    return CreateOleDb4OdbcConnectionString(true);
                case ConnectionStringType.Sql:
                    return CreateSqlConnectionString(false);
                case ConnectionStringType.SqlIntegrataded:
                    return CreateSqlConnectionString(true);
                case ConnectionStringType.Odbc:
                // Odbc and OdbcNext produce the same string, both using the ODBC Driver 17 name.
                case ConnectionStringType.OdbcNext:
                    return CreateOdbcNextConnectionString(false);
                case ConnectionStringType.OdbcIntegrataded:
                case ConnectionStringType.OdbcNextIntegrataded:
                    return CreateOdbcNextConnectionString(true);
                default:
                    // An unsupported type gives null, not an exception.
                    return null;
            }
        }

        /// <summary>
        /// OdbcWin32
        /// </summary>
        /// <param name="useIntegratedSecurity">Windowsauthentifizierung</param>
        /// <returns>ConnectionString</returns>
        private SecureString CreateOdbcNextConnectionString(bool useIntegratedSecurity)
        {
            return CreateOdbcConnectionString(string.Format(CultureInfo.InvariantCulture, @"ODBC Driver {0} for SQL Server", OdbcNextProviderVersion), useIntegratedSecurity);
        }

        /// <summary>
        /// Erstellt den OleDb-SQLServer-ConnectionString
        /// </summary>
        /// <param name="useIntegratedSecurity">IntegritedSecurity Ja/Nein</param>
        /// <returns>ConnectionString</returns>
        private SecureString CreateOledb4SqlServerConnectionString(bool useIntegratedSecurity)
        {
            var slb = new ConnectionStringBuilderDictionary();

            slb[ProviderKey] = "MSOLEDBSQL";
            Guard.ArgumentNotNullOrEmptyString(ComputerName, ComputerNameText);

            // When the target is this machine, the local named pipe is used and IP and port are
            // ignored. The comparison uses the current culture and ignores case.
            if (string.Compare(ComputerName, Environment.MachineName, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                Guard.ArgumentNotNullOrEmptyString(SqlServer, SqlServerText);
                slb[DataSourceKey] = string.Format(CultureInfo.InvariantCulture, NamedPipeLowerTemplate, SqlServer); ;
            }
            else
            {
                // IP and port are used only when both are set. Otherwise the data source is
                // "host\instance", for example "DBHOST\INST1".
                if (!string.IsNullOrEmpty(IpAddress) && !string.IsNullOrEmpty(Port))
                {
                    slb[DataSourceKey] = string.Format(CultureInfo.InvariantCulture, TwoParameterCommaTemplate, IpAddress, Port);
                }
                else
                {
                    Guard.ArgumentNotNullOrEmptyString(SqlServer, SqlServerText);
                    slb[DataSourceKey] = string.Format(CultureInfo.InvariantCulture, TwoParameterBackslashTemplate, ComputerName, SqlServer);
                }
            }

            Guard.ArgumentNotNullOrEmptyString(DatabaseName, DatabaseNameText);
            slb[InitialCatalogKey] = DatabaseName;

            if (useIntegratedSecurity)
            {
                slb[IntegratedSecurityKey] = "SSPI";
            }
            else
            {
                // With NoUserNameAndPassword set and integrated security off, no credentials are
                // written at all.
                if (!NoUserNameAndPassword)
                {
                    Guard.ArgumentNotNullOrEmptyString(User, UserText);
                    slb[UserIdKey] = User;
                    // The password is added as plain text into the dictionary, and a null Password
                    // is passed on to the helper as it is.
                    slb[LongCredentialKey] = SecretsInMemoryHelpers.DangerousSecureStringToString(Password);
                }
            }

            if (!string.IsNullOrEmpty(Application))
                slb[ApplicationNameKey] = Application;

            if (!string.IsNullOrEmpty(WorkstationId))
                slb[WorkstationIdKey] = WorkstationId;

            // The additional string is appended without checking, so it can repeat keys that were
            // already set.
            return slb.ToSecureString(AdditionalConnectionString);
        }

        /// <summary>
        /// Erstellt den OleDb-ODBC-ConnectionString
        /// </summary>
        /// <param name="useIntegratedSecurity">Integrated Security Ja/Nein</param>
        /// <returns>Securestring</returns>
        private SecureString CreateOleDb4OdbcConnectionString(bool useIntegratedSecurity)
        {
            var slb = new ConnectionStringBuilderDictionary();

            slb[ProviderKey] = "MSDASQL";
            // The doubled braces produce a literal driver name in braces, for example "{ODBC
            // Driver 17 for SQL Server}", as the MSDASQL syntax needs.
            slb[DriverKey] = string.Format(CultureInfo.InvariantCulture, "{{ODBC Driver {0} for SQL Server}}", OdbcNextProviderVersion);

            Guard.ArgumentNotNullOrEmptyString(ComputerName, ComputerNameText);
            string serverString;
            if (string.Compare(ComputerName, Environment.MachineName, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                Guard.ArgumentNotNullOrEmptyString(SqlServer, SqlServerText);
                serverString = string.Format(CultureInfo.InvariantCulture, NamedPipeLowerTemplate, SqlServer); ;
            }
            else
            {
                if (!string.IsNullOrEmpty(IpAddress) && !string.IsNullOrEmpty(Port))
                {
                    serverString = string.Format(CultureInfo.InvariantCulture, TwoParameterCommaTemplate, IpAddress, Port);
                }
                else
                {
                    Guard.ArgumentNotNullOrEmptyString(SqlServer, SqlServerText);
                    serverString = string.Format(CultureInfo.InvariantCulture, TwoParameterBackslashTemplate, ComputerName, SqlServer);
                }
            }

            slb[ServerKey] = serverString;
            Guard.ArgumentNotNullOrEmptyString(DatabaseName, DatabaseNameText);
            slb[DatabaseKey] = DatabaseName;

            if (useIntegratedSecurity)
            {
                slb[TrustedConnectionKey] = "Yes";
            }
            else
            {
                if (!NoUserNameAndPassword)
                {
                    Guard.ArgumentNotNullOrEmptyString(User, UserText);
                    slb[UidKey] = User;
                    slb[ShortCredentialKey] = SecretsInMemoryHelpers.DangerousSecureStringToString(Password);
                }
                
            }

            if (!string.IsNullOrEmpty(Application))
                slb[ApplicationNameKey] = Application;

            if (!string.IsNullOrEmpty(WorkstationId))
                slb[WorkstationIdKey] = WorkstationId;

            return slb.ToSecureString(AdditionalConnectionString);
        }

        /// <summary>
        /// Erstellt den SQL-ConnectionString
        /// </summary>
        /// <param name="useIntegratedSecurity">IntegritedSecurity Ja/Nein</param>
        /// <returns>ConnectionString</returns>
        private SecureString CreateSqlConnectionString(bool useIntegratedSecurity)
        {
            var slb = new ConnectionStringBuilderDictionary();

            Guard.ArgumentNotNullOrEmptyString(ComputerName, ComputerNameText);

            if (string.Compare(ComputerName, Environment.MachineName, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                Guard.ArgumentNotNullOrEmptyString(SqlServer, SqlServerText);
                // This uses the same pipe path as NamedPipeLowerTemplate, but in upper case.
                slb[DataSourceKeyCs] = string.Format(CultureInfo.InvariantCulture, @"NP:\\.\PIPE\SQLLOCAL\{0}", SqlServer);
            }
            else
            {
                if (!string.IsNullOrEmpty(IpAddress) && !string.IsNullOrEmpty(Port))
                {
                    slb[DataSourceKeyCs] = string.Format(CultureInfo.InvariantCulture, TwoParameterCommaTemplate, IpAddress, Port);
                }
                else
                {
                    Guard.ArgumentNotNullOrEmptyString(SqlServer, SqlServerText);
                    slb[DataSourceKeyCs] = string.Format(CultureInfo.InvariantCulture, TwoParameterBackslashTemplate, ComputerName, SqlServer);
                }
            }

            Guard.ArgumentNotNullOrEmptyString(DatabaseName, DatabaseNameText);
            // The database name is wrapped in double quotes, so names containing ';' or spaces
            // stay one value, for example Initial Catalog="My DB".
            slb[InitialCatalogKeyCs] = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", DatabaseName);

            if (useIntegratedSecurity)
            {
                // bool.TrueString writes "True", which SqlClient accepts where the OLE DB provider
                // uses "SSPI".
                slb[IntegratedSecurityKey] = bool.TrueString;
            }
            else
            {
                if (!NoUserNameAndPassword)
                {
                    Guard.ArgumentNotNullOrEmptyString(User, UserText);
                    slb[UserIdKeyCs] = string.Format(CultureInfo.InvariantCulture, "{0}", User);
                    slb[LongCredentialKeyCs] = SecretsInMemoryHelpers.DangerousSecureStringToString(Password);
                }
            }

            // Booleans are formatted with the invariant culture, so the value is written as "True"
            // or "False". Both keys are always present in the SqlClient string.
            slb[PoolingKey] = UsePooling;
            slb[MultipleActiveResultSetsKey] = MultipleActiveResultSets;

            if (!string.IsNullOrEmpty(Application))
                slb[ApplicationNameKeyCs] = Application;

            if (!string.IsNullOrEmpty(WorkstationId))
                slb[WorkstationIdKeyCs] = WorkstationId;

            return slb.ToSecureString(AdditionalConnectionString);
        }

        /// <summary>
        /// Erstellt einen Odbc-Connectionstring auf Basis der übergebenen Parameter
        /// </summary>
        /// <param name="driver">Provider</param>
        /// <param name="useIntegratedSecurity">Windowsauthentifizierung</param>
        /// <returns>Connectionstring</returns>
        private SecureString CreateOdbcConnectionString(string driver, bool useIntegratedSecurity)
        {
            var slb = new ConnectionStringBuilderDictionary
                          {
                              [DriverKey] = driver
                          };

            Guard.ArgumentNotNullOrEmptyString(ComputerName, ComputerNameText);
            string serverString;
            if (string.Compare(ComputerName, Environment.MachineName, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                Guard.ArgumentNotNullOrEmptyString(SqlServer, SqlServerText);
                serverString = string.Format(CultureInfo.InvariantCulture, NamedPipeLowerTemplate, SqlServer); ;
            }
            else
            {
                if (!string.IsNullOrEmpty(IpAddress) && !string.IsNullOrEmpty(Port))
                {
                    serverString = string.Format(CultureInfo.InvariantCulture, TwoParameterCommaTemplate, IpAddress, Port);
                }
                else
                {
                    Guard.ArgumentNotNullOrEmptyString(SqlServer, SqlServerText);
                    serverString = string.Format(CultureInfo.InvariantCulture, TwoParameterBackslashTemplate, ComputerName, SqlServer); ;
                }
            }

            slb[ServerKey] = serverString;

            Guard.ArgumentNotNullOrEmptyString(DatabaseName, DatabaseNameText);
            slb[DatabaseKey] = DatabaseName;

            if (useIntegratedSecurity)
            {
                slb[TrustedConnectionKey] = "Yes";
            }
            else
            {
                if (!NoUserNameAndPassword)
                {
                    Guard.ArgumentNotNullOrEmptyString(User, UserText);
                    slb[UidKey] = User;
                    slb[ShortCredentialKey] = SecretsInMemoryHelpers.DangerousSecureStringToString(Password);
                }
            }

            // ODBC uses the short keys APP and WSID, not the long names used by the OLE DB
            // strings.
            if (!string.IsNullOrEmpty(Application))
                slb[AppKey] = Application;

            if (!string.IsNullOrEmpty(WorkstationId))
                slb[WsidKey] = WorkstationId;

            return slb.ToSecureString(AdditionalConnectionString);
        }
    }
}
