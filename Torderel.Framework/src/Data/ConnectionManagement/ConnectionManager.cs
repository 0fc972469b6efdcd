/*
 * Registers database connection settings under case-insensitive keys and turns them into
 * provider-specific connection strings and connection objects. Settings come from the many AddNew
 * and AddNewGenerateKey overloads, which all lead into two private paths filling one shared
 * dictionary. When a key was never added, they come from the application's configured connection
 * strings instead. Get resolves the settings, raises the two first-use events once per key, then
 * builds the string through BuildConnectionString and wraps it with the provider factory. One lock
 * guards the dictionary and the set of keys already handed out; configuration reads, string
 * building and event handlers run outside it.
 */
namespace Torderel.Framework.Data
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.Common;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security;
    using Torderel.Framework.PlugInModel;

    /// <summary>
    /// Keeps the database connections of the application by key. A connection is described by a
    /// <see cref="ConnectionConfiguration"/>; a key not added in code is looked up among the
    /// application's configured connection strings. The ADO.NET provider is taken from the
    /// configuration's provider invariant name (System.Data.SqlClient where none is set) through
    /// <see cref="DbProviderFactories"/>.
    /// </summary>
    [Service(typeof(IConnectionManager))]
    public class ConnectionManager : IConnectionManager
    {
        /// <summary>The provider used where a configuration names none.</summary>
        public const string DefaultProviderName = "System.Data.SqlClient";

        /// <summary>
        /// The name of the configured connection string that describes the database server:
        /// connections added by database (file) name get its server, credentials and provider.
        /// </summary>
        public const string ServerConnectionName = "Torderel.Framework.Data.Server";

        /// <summary>
        /// Single lock object shared by both collections below, so adds, removals and the first-use
        /// bookkeeping of concurrent callers never interleave inside either collection.
        /// </summary>
        private readonly object sync = new object();
        /// <summary>
        /// Settings added in code, keyed without regard to case, so "Main" and "main" are one
        /// entry. Entries here take priority over a configured connection string of the same name.
        /// </summary>
        private readonly Dictionary<string, ConnectionConfiguration> connections = new Dictionary<string, ConnectionConfiguration>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Keys for which the first-use events have already been raised. Remove clears a key here
        /// too, so a key that is removed and added again raises the events on its next Get.
        /// </summary>
        private readonly HashSet<string> requestedKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Raised on the first Get of a key right after FirstGetConnectionBeforeConnecting, with
        /// the same argument object, and still before any connection object is created.
        /// </summary>
        public event EventHandler<FirstGetConnectionEventArgs> FirstGetConnection;

        public event EventHandler<FirstGetConnectionEventArgs> FirstGetConnectionBeforeConnecting;

        internal static bool IsSqlClient(string providerName)
        {
            // A null or empty name counts as SqlClient, because BuildConnectionString falls back
            // to DefaultProviderName for it; the comparison ignores case, so
            // "system.data.sqlclient" matches too.
            return string.IsNullOrEmpty(providerName) || string.Equals(providerName, DefaultProviderName, StringComparison.OrdinalIgnoreCase);
        }

        public bool ContainsKey(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            lock (this.sync)
            {
                // Only checks that some source knows the key; a configured entry can still fail
                // later in Get if its provider is not registered.
                return this.connections.ContainsKey(key) || ConfigurationManager.ConnectionStrings[key] != null;
            }
        }

        public ITorderelSqlConnection Get(string key)
        {
            // Resolved before the key is recorded, so an unknown key throws KeyNotFoundException
            // without being marked as requested.
            ConnectionConfiguration configuration = this.GetConfiguration(key);
            bool first;
            lock (this.sync)
            {
                // HashSet.Add returns true only for a key not yet present, so exactly one caller
                // per key sees first as true, even under concurrent Gets.
                first = this.requestedKeys.Add(key);
            }

            if (first)
            {
                // DatabaseFileName holds the bare database name: for "C:\Data\Sales.mdf" it is
                // "Sales", while a path that is itself a connection string is passed through
                // unchanged.
                var args = new FirstGetConnectionEventArgs
                {
                    ApplicationName = configuration.ApplicationName,
                    ConnectionKey = key,
                    DatabaseFileName = DatabaseNameOf(configuration.DatabasePathName),
                    DatabasePathName = configuration.DatabasePathName
                };
                // Handlers run synchronously outside the lock. An exception from one propagates
                // out of Get, and since the key was already recorded, the events are not raised
                // again for it.
                this.Raise(this.FirstGetConnectionBeforeConnecting, args);
                this.Raise(this.FirstGetConnection, args);
            }

            string providerName;
            string connectionString = this.BuildConnectionString(configuration, out providerName);
            // A new wrapper is made on every call; nothing here caches or reuses connection
            // objects.
            return new TorderelSqlConnection(key, providerName, connectionString, DbProviderFactories.GetFactory(providerName));
        }

        public T Get<T>(string key)
        {
            // True when T is TorderelSqlConnection or any type it derives from or implements, such
            // as ITorderelSqlConnection or object, so the wrapper itself is returned.
            if (typeof(T).IsAssignableFrom(typeof(TorderelSqlConnection)))
            {
                return (T)(object)this.Get(key);
            }

            if (typeof(DbConnection).IsAssignableFrom(typeof(T)))
            {
                // The cast holds because Get always returns a TorderelSqlConnection. The
                // provider's own connection is made through the wrapper, which the using block
                // disposes before returning. If that connection is not a T, for example a
                // SqlConnection asked for as another DbConnection subtype, control falls through
                // to the exception.
                using (var connection = (TorderelSqlConnection)this.Get(key))
                {
                    object dbConnection = connection.CreateDbConnection();
                    if (dbConnection is T)
                    {
                        return (T)dbConnection;
                    }
                }
            }

            throw new NotSupportedException("A connection cannot be handed out as " + typeof(T).FullName + ".");
        }

        public T AddAndGetConnection<T>(ConnectionConfiguration connectionConfiguration)
        {
            if (connectionConfiguration == null)
            {
                throw new ArgumentNullException("connectionConfiguration");
            }

            // A configuration without a key gets one built from its path, user and provider.
            string key = this.ConnectionKeyFromConnectionConfiguration(connectionConfiguration);
            lock (this.sync)
            {
                // The indexer replaces any existing entry, unlike AddNew, which throws on a
                // duplicate; the configuration object's own Key is left as it was.
                this.connections[key] = connectionConfiguration;
            }

            // The first-use events are raised here only if the key has not been requested before;
            // replacing the settings does not reset that.
            return this.Get<T>(key);
        }

        public string AddNew(string key, string componentId, string dataCategory, string databaseFileName, string user)
        {
            this.AddNew(new ConnectionConfiguration { Key = key, DatabasePathName = databaseFileName, User = user });
            return key;
        }

        public string AddNew(string key, string databasePath, string user)
        {
            this.AddNew(new ConnectionConfiguration { Key = key, DatabasePathName = databasePath, User = user });
            return key;
        }

        public string AddNew(string key, string componentId, string dataCategory, string databaseFileName, string user, string password, string serverVersion, bool checkDBCheck, bool checkForDatabaseLock, int conApiVersion, string genericParameter)
        {
            this.AddNew(new ConnectionConfiguration
            {
                Key = key,
                DatabasePathName = databaseFileName,
                User = user,
                Password = password,
                CheckDBCheck = checkDBCheck,
                CheckForDatabaseLock = checkForDatabaseLock,
                GenericParameter = genericParameter
            });
            return key;
        }

        public string AddNew(string key, string databasePathName, string user, string password, string serverVersion, bool checkDBCheck, bool checkForDatabaseLock, int conApiVersion, string genericParameter)
        {
            this.AddNew(new ConnectionConfiguration
            {
                Key = key,
                DatabasePathName = databasePathName,
                User = user,
                Password = password,
                CheckDBCheck = checkDBCheck,
                CheckForDatabaseLock = checkForDatabaseLock,
                GenericParameter = genericParameter
            });
            return key;
        }

        public void AddNew(string key, string databasePathName, string user, string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName)
        {
            // The overload chain fills defaults step by step: MultipleActiveResultSets false,
            // pooling true, no workstation id.
            this.AddNew(key, databasePathName, user, password, checkDBCheck, checkForDatabaseLock, genericParameter, applicationName, false, true, null);
        }

        public void AddNew(string key, string databasePathName, string user, string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName, bool mars)
        {
            this.AddNew(key, databasePathName, user, password, checkDBCheck, checkForDatabaseLock, genericParameter, applicationName, mars, true, null);
        }

        public void AddNew(string key, string databasePathName, string user, string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName, bool mars, bool pooling)
        {
            this.AddNew(key, databasePathName, user, password, checkDBCheck, checkForDatabaseLock, genericParameter, applicationName, mars, pooling, null);
        }

        public void AddNew(string key, string databasePathName, string user, string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName, bool mars, bool pooling, string workstation)
        {
            this.AddNew(new ConnectionConfiguration
            {
                Key = key,
                DatabasePathName = databasePathName,
                User = user,
                Password = password,
                CheckDBCheck = checkDBCheck,
                CheckForDatabaseLock = checkForDatabaseLock,
                GenericParameter = genericParameter,
                ApplicationName = applicationName,
                MultipleActiveResultSets = mars,
                ConnectionPooling = pooling,
                WorkstationId = workstation
            });
        }

        /// <summary>
        /// Adds a connection; a key that is already added must be removed first.
        /// </summary>
        public void AddNew(ConnectionConfiguration connectionConfiguration)
        {
            if (connectionConfiguration == null)
            {
                throw new ArgumentNullException("connectionConfiguration");
            }

            // An empty key is rejected as well as a null one, both reported as an
            // ArgumentNullException on the configuration parameter.
            if (string.IsNullOrEmpty(connectionConfiguration.Key))
            {
                throw new ArgumentNullException("connectionConfiguration", "The connection configuration has no key.");
            }

            lock (this.sync)
            {
                // Checked and added under one lock, so two threads adding the same key cannot both
                // succeed.
                if (this.connections.ContainsKey(connectionConfiguration.Key))
                {
                    throw new ArgumentException("A connection with the key " + connectionConfiguration.Key + " exists already.", "connectionConfiguration");
                }

                this.connections.Add(connectionConfiguration.Key, connectionConfiguration);
            }
        }

        public void AddNew(string key, SecureString connectionString)
        {
            // The whole plain text becomes DatabasePathName, which BuildConnectionString uses as a
            // connection string of its own only if it contains "=". A null SecureString leaves the
            // path null, which later yields an empty database name.
            this.AddNew(new ConnectionConfiguration { Key = key, DatabasePathName = ToPlainString(connectionString) });
        }

        public string AddNewGenerateKey(string componentId, string dataCategory, string databaseFileName, string user)
        {
            return this.AddWithGeneratedKey(new ConnectionConfiguration { DatabasePathName = databaseFileName, User = user });
        }

        public string AddNewGenerateKey(string databasePath, string user)
        {
            return this.AddWithGeneratedKey(new ConnectionConfiguration { DatabasePathName = databasePath, User = user });
        }

        public string AddNewGenerateKey(string componentId, string dataCategory, string databaseFileName, string user, string password, string serverVersion, bool checkDBCheck, bool checkForDatabaseLock, int conApiVersion, string genericParameter)
        {
            return this.AddWithGeneratedKey(new ConnectionConfiguration
            {
                DatabasePathName = databaseFileName,
                User = user,
                Password = password,
                CheckDBCheck = checkDBCheck,
                CheckForDatabaseLock = checkForDatabaseLock,
                GenericParameter = genericParameter
            });
        }

        public string AddNewGenerateKey(string databasePathName, string user, string password, string serverVersion, bool checkDBCheck, bool checkForDatabaseLock, int conApiVersion, string genericParameter)
        {
            return this.AddWithGeneratedKey(new ConnectionConfiguration
            {
                DatabasePathName = databasePathName,
                User = user,
                Password = password,
                CheckDBCheck = checkDBCheck,
                CheckForDatabaseLock = checkForDatabaseLock,
                GenericParameter = genericParameter
            });
        }

        public string AddNewGenerateKey(string databasePathName, string user, string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName)
        {
            // Delegates with MultipleActiveResultSets false, pooling true and no workstation id,
            // like the matching AddNew chain.
            return this.AddNewGenerateKey(databasePathName, user, password, checkDBCheck, checkForDatabaseLock, genericParameter, applicationName, false, true, null);
        }

        public string AddNewGenerateKey(string databasePathName, string user, string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName, bool mars)
        {
            return this.AddNewGenerateKey(databasePathName, user, password, checkDBCheck, checkForDatabaseLock, genericParameter, applicationName, mars, true, null);
        }

        public string AddNewGenerateKey(string databasePathName, string user, string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName, bool mars, bool pooling)
        {
            return this.AddNewGenerateKey(databasePathName, user, password, checkDBCheck, checkForDatabaseLock, genericParameter, applicationName, mars, pooling, null);
        }

        public string AddNewGenerateKey(string databasePathName, string user, string password, bool checkDBCheck, bool checkForDatabaseLock, string genericParameter, string applicationName, bool mars, bool pooling, string workstation)
        {
            return this.AddWithGeneratedKey(new ConnectionConfiguration
            {
                DatabasePathName = databasePathName,
                User = user,
                Password = password,
                CheckDBCheck = checkDBCheck,
                CheckForDatabaseLock = checkForDatabaseLock,
                GenericParameter = genericParameter,
                ApplicationName = applicationName,
                MultipleActiveResultSets = mars,
                ConnectionPooling = pooling,
                WorkstationId = workstation
            });
        }

        /// <summary>
        /// The configuration's own key, else one made of its database path and user, so equal
        /// configurations get equal keys.
        /// </summary>
        public string ConnectionKeyFromConnectionConfiguration(ConnectionConfiguration connectionConfiguration)
        {
            if (connectionConfiguration == null)
            {
                throw new ArgumentNullException("connectionConfiguration");
            }

            if (!string.IsNullOrEmpty(connectionConfiguration.Key))
            {
                return connectionConfiguration.Key;
            }

            // Example: path "C:\Data\Sales.mdf", user "reader" and no provider give
            // "C:\Data\Sales.mdf|reader|System.Data.SqlClient". Password, pooling and the other
            // settings are not part of the key, so configurations that differ only in them map to
            // the same key.
            return (connectionConfiguration.DatabasePathName ?? string.Empty) + "|" + (connectionConfiguration.User ?? string.Empty) + "|" + (connectionConfiguration.ProviderName ?? DefaultProviderName);
        }

        public void Remove(string key)
        {
            lock (this.sync)
            {
                // Removing an unknown key changes nothing, and a null key throws from the
                // dictionary. Configured connection strings are untouched, so a removed key that
                // also exists in the configuration still resolves through it.
                this.connections.Remove(key);
                this.requestedKeys.Remove(key);
            }
        }

        public SecureString GetConnectionString(ConnectionConfiguration connectionConfiguration, ConnectionStringType connectionStringType, bool getItFast)
        {
            if (connectionConfiguration == null)
            {
                // A null configuration yields null rather than an exception.
                return null;
            }

            string providerName;
            string connectionString = this.BuildConnectionString(connectionConfiguration, out providerName);
            // Copied one character at a time and then made read-only, so callers cannot append to
            // or change the returned value.
            var secure = new SecureString();
            foreach (char c in connectionString)
            {
                secure.AppendChar(c);
            }

            secure.MakeReadOnly();
            return secure;
        }

        /// <summary>
        /// Builds the connection string of a configuration. A database path holding "=" is a
        /// connection string of its own; any other path names a database (a file name's name
        /// without extension) on the server of the configured server connection.
        /// </summary>
        internal string BuildConnectionString(ConnectionConfiguration configuration, out string providerName)
        {
            string path = configuration.DatabasePathName ?? string.Empty;
            // Any "=" marks a full connection string, such as "Data Source=db1;Initial
            // Catalog=Sales"; "Sales.mdf" has none and is treated as a database name.
            bool ownConnectionString = path.IndexOf('=') >= 0;
            // The server entry is read only for database names, so an own connection string is
            // never mixed with it.
            ConnectionStringSettings server = ownConnectionString ? null : ConfigurationManager.ConnectionStrings[ServerConnectionName];
            // Provider order: the configuration's own, then the server entry's, then
            // DefaultProviderName. With an own connection string, server is null, so only the
            // first and last apply.
            providerName = !string.IsNullOrEmpty(configuration.ProviderName)
                ? configuration.ProviderName
                : (server != null && !string.IsNullOrEmpty(server.ProviderName) ? server.ProviderName : DefaultProviderName);

            // DbProviderFactories throws ArgumentException for a provider that is not registered,
            // before any string is built.
            DbProviderFactory factory = DbProviderFactories.GetFactory(providerName);
            // The base factory returns null when a provider has no builder of its own; the generic
            // builder then accepts any keyword.
            DbConnectionStringBuilder builder = factory.CreateConnectionStringBuilder() ?? new DbConnectionStringBuilder();
            bool sqlClient = IsSqlClient(providerName);

            if (ownConnectionString)
            {
                builder.ConnectionString = path;
            }
            else
            {
                // Without a configured server entry, the local default instance with Windows
                // authentication is used as the base.
                builder.ConnectionString = server != null ? server.ConnectionString : "Data Source=(local);Integrated Security=True";
                // SqlClient names the database "Initial Catalog", other providers "Database".
                // Example: server string "Data Source=db1;Integrated Security=True" and path
                // "C:\Data\Sales.mdf" give Initial Catalog=Sales on db1.
                builder[sqlClient ? "Initial Catalog" : "Database"] = DatabaseNameOf(path);
            }

            // Credentials are written only when a password is set. Otherwise whatever the base
            // string holds, such as Integrated Security, decides the login, and User alone is not
            // applied.
            if (!string.IsNullOrEmpty(configuration.Password))
            {
                builder["User ID"] = configuration.User;
                builder["Password"] = configuration.Password;
            }

            // Always written, so it overrides a Pooling value in an own or server connection
            // string; it stays true unless a caller passed false.
            builder["Pooling"] = configuration.ConnectionPooling;
            if (!string.IsNullOrEmpty(configuration.ApplicationName))
            {
                // Set through TrySet because not every provider's builder knows this keyword.
                TrySet(builder, "Application Name", configuration.ApplicationName);
            }

            // These keywords are written only for SqlClient. MARS is only ever switched on here,
            // so false keeps whatever the base string holds.
            if (sqlClient)
            {
                if (configuration.MultipleActiveResultSets)
                {
                    builder["MultipleActiveResultSets"] = true;
                }

                if (!string.IsNullOrEmpty(configuration.WorkstationId))
                {
                    builder["Workstation ID"] = configuration.WorkstationId;
                }
            }

            string connectionString = builder.ConnectionString;
            if (!string.IsNullOrEmpty(configuration.AdditionalConnectionString))
            {
                // Appended as raw text after the builder's output; trimming first avoids an empty
                // segment. Example: "Data Source=db1;Pooling=True" plus "Encrypt=True" gives "Data
                // Source=db1;Pooling=True;Encrypt=True".
                connectionString = connectionString.TrimEnd(';') + ";" + configuration.AdditionalConnectionString;
            }

            return connectionString;
        }

        private ConnectionConfiguration GetConfiguration(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            lock (this.sync)
            {
                ConnectionConfiguration configuration;
                // Settings added in code win over a configured entry with the same name.
                if (this.connections.TryGetValue(key, out configuration))
                {
                    return configuration;
                }
            }

            // Read outside the lock and never cached, so each Get builds fresh settings from the
            // current configuration.
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[key];
            if (settings == null)
            {
                throw new KeyNotFoundException("No database connection is registered under the key " + key + ".");
            }

            // The configured string goes into DatabasePathName, so BuildConnectionString uses it
            // as is when it contains "=" and as a database name on the server otherwise. An empty
            // provider becomes null so the default provider chain applies.
            return new ConnectionConfiguration
            {
                Key = key,
                DatabasePathName = settings.ConnectionString,
                ProviderName = string.IsNullOrEmpty(settings.ProviderName) ? null : settings.ProviderName
            };
        }

        private string AddWithGeneratedKey(ConnectionConfiguration configuration)
        {
            string key = this.ConnectionKeyFromConnectionConfiguration(configuration);
            // The key is written back into the caller's object, so a later
            // ConnectionKeyFromConnectionConfiguration on it returns the same key directly.
            configuration.Key = key;
            lock (this.sync)
            {
                // An existing entry is kept and the new settings are not stored. Repeated calls
                // with equal path, user and provider return the same key, and the first settings
                // stay in force.
                if (!this.connections.ContainsKey(key))
                {
                    this.connections.Add(key, configuration);
                }
            }

            return key;
        }

        private static string DatabaseNameOf(string databasePathName)
        {
            // Empty input and full connection strings pass through unchanged.
            if (string.IsNullOrEmpty(databasePathName) || databasePathName.IndexOf('=') >= 0)
            {
                return databasePathName;
            }

            // Trailing separators are removed first, so "C:\Data\Sales\" still yields "Sales";
            // both '/' and '\' count. With no separator, Max gives -1, plus 1 is 0, and the whole
            // string is used: "Reports.mdf" gives "Reports".
            string trimmed = databasePathName.TrimEnd('/', '\\');
            return Path.GetFileNameWithoutExtension(trimmed.Substring(Math.Max(trimmed.LastIndexOf('/'), trimmed.LastIndexOf('\\')) + 1));
        }

        private static void TrySet(DbConnectionStringBuilder builder, string keyword, object value)
        {
            try
            {
                builder[keyword] = value;
            }
            catch (ArgumentException)
            {
                // The provider does not know this keyword; it is left out.
            }
        }

        private static string ToPlainString(SecureString secure)
        {
            if (secure == null)
            {
                return null;
            }

            IntPtr pointer = IntPtr.Zero;
            try
            {
                // Copies the text into unmanaged memory as UTF-16. The finally block zeroes and
                // frees that memory even when the conversion to a managed string throws.
                pointer = Marshal.SecureStringToGlobalAllocUnicode(secure);
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                if (pointer != IntPtr.Zero)
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(pointer);
                }
            }
        }

        /// <summary>
        /// Takes the delegate as a parameter, so the event field is read once at the call site, and
        /// the null check and the call see the same value even if a handler unsubscribes meanwhile.
        /// </summary>
        private void Raise(EventHandler<FirstGetConnectionEventArgs> handler, FirstGetConnectionEventArgs args)
        {
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }
}
