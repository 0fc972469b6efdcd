/*
 * Each request opens its own connection to the lock connection and queries the lock table for rows
 * on the same component, application part and four terms. It either returns those rows as
 * conflicts or writes a new row and records the lock in an in-memory list of held locks. Removing
 * a lock deletes its row by id and component and drops it from that list. Dispose walks a copy of
 * the list and removes every entry still in it. All database work of one manager instance runs
 * under a single monitor.
 */
namespace Torderel.Framework.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Globalization;
    using System.Linq;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;

    /// <summary>
    /// Keeps the locks of the application, per component (locking namespace), in the lock table
    /// TORDEREL.u_LOCK_Sperren on the database of the connection <see cref="ConnectionKeys.LockKey"/>,
    /// so every program and workstation on that database sees them. A lock is held on its constraints
    /// (application part and the additional constraints "Begriff1" to "Begriff4", the table's columns);
    /// a request on the same constraints in the same component conflicts with every lock already held
    /// on them, the caller's own included, until that lock is removed. A lock records the user and
    /// workstation of the process that holds it; the locks still held are removed when the manager is
    /// disposed with the application's root work item.
    /// </summary>
    public class LockingManager<TConnection> : ILockingManager<TConnection>, IDisposable
    {
        private const string Table = "TORDEREL.u_LOCK_Sperren";
        /// <summary>
        /// The only additional constraint keys a request may carry. Each name is at once a column
        /// name and, with a leading @, a parameter name. The array's order fixes the columns 4 to 7
        /// of the conflict select.
        /// </summary>
        private static readonly string[] Terms = { "Begriff1", "Begriff2", "Begriff3", "Begriff4" };

        private readonly object sync = new object();
        /// <summary>
        /// Locks this instance has added and not yet removed, each paired with its component, so
        /// Dispose can remove what remains.
        /// </summary>
        private readonly List<KeyValuePair<string, ILock>> held = new List<KeyValuePair<string, ILock>>();

        [ServiceDependency]
        public IConnectionManager ConnectionManager { get; set; }

        public ILockingResult AddLock(string componentName, LockingConstraints lockingConstraints)
        {
            if (componentName == null)
            {
                throw new ArgumentNullException("componentName");
            }

            // A null constraints object, or any additional key outside Terms, is refused before
            // the database is touched. For example, a key "Begriff5" yields ValidationFailed with
            // no lock and an empty conflict list.
            if (lockingConstraints == null || lockingConstraints.AdditionalConstraints.Keys.Any(key => !Terms.Contains(key)))
            {
                return new LockingResult(LockingResultType.ValidationFailed, null, new List<ILock>());
            }

            // Requests of one manager run one at a time, so the select, the id computation and the
            // insert of one request are never interleaved with another request of the same
            // instance.
            lock (this.sync)
            {
                using (DbConnection connection = this.OpenConnection())
                {
                    var conflicts = new List<ILock>();
                    // A term matches when both values are equal or both are null, because SQL's =
                    // never holds between nulls. So a request without Begriff2 meets only locks
                    // whose Begriff2 column is NULL, and a lock without Begriff2 never conflicts
                    // with a request that has one.
                    using (DbCommand select = Command(connection, componentName, lockingConstraints,
                        "SELECT SperrID, Benutzer, Arbeitsplatz, AnwendTeilID, " + string.Join(", ", Terms) + " FROM " + Table +
                        " WHERE Komponente = @Komponente AND AnwendTeilID = @AnwendTeilID" +
                        string.Concat(Terms.Select(term => " AND (" + term + " = @" + term + " OR (" + term + " IS NULL AND @" + term + " IS NULL))"))))
                    using (DbDataReader reader = select.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rebuilds the existing lock's constraints from its row. Columns 0 to
                            // 3 are id, user, workstation and application part, and 4 to 7 are the
                            // terms in Terms order. A NULL column leaves that term out.
                            var heldOn = new LockingConstraints { ApplicationPartId = Convert.ToInt32(reader[3]) };
                            for (int i = 0; i < Terms.Length; i++)
                            {
                                if (!reader.IsDBNull(4 + i))
                                {
                                    heldOn.AdditionalConstraints.Add(Terms[i], reader.GetString(4 + i));
                                }
                            }

                            conflicts.Add(new Lock(Convert.ToInt64(reader[0]), reader[1] as string, reader[2] as string, heldOn));
                        }
                    }

                    // Any matching row turns the request into a conflict, the caller's own earlier
                    // lock included, and nothing is written.
                    if (conflicts.Count > 0)
                    {
                        return new LockingResult(LockingResultType.Conflict, null, conflicts);
                    }

                    long lockId;
                    using (DbCommand next = connection.CreateCommand())
                    {
                        next.CommandText = "SELECT MAX(SperrID) FROM " + Table;
                        object max = next.ExecuteScalar();
                        // The new id is one above the highest id in the whole table, across all
                        // components. A maximum of 41 gives 42, and an empty table, where MAX
                        // returns DBNull, gives 1.
                        lockId = (max == null || max is DBNull ? 0 : Convert.ToInt64(max)) + 1;
                    }

                    // The lock is stamped with the current process's user and machine names and
                    // keeps a reference to the caller's constraints object.
                    var newLock = new Lock(lockId, System.Environment.UserName, System.Environment.MachineName, lockingConstraints);
                    using (DbCommand insert = Command(connection, componentName, lockingConstraints,
                        "INSERT INTO " + Table + " (SperrID, AnwendTeilID, Komponente, " + string.Join(", ", Terms) + ", Benutzer, Arbeitsplatz, Angelegt)" +
                        " VALUES (@SperrID, @AnwendTeilID, @Komponente, @" + string.Join(", @", Terms) + ", @Benutzer, @Arbeitsplatz, @Angelegt)"))
                    {
                        // Command already bound the component, the application part and the terms;
                        // only the id, the holder and the creation time are added here.
                        AddParameter(insert, "@SperrID", lockId);
                        AddParameter(insert, "@Benutzer", newLock.UserName);
                        AddParameter(insert, "@Arbeitsplatz", newLock.WorkStationName);
                        AddParameter(insert, "@Angelegt", DateTime.Now);
                        insert.ExecuteNonQuery();
                    }

                    // The lock is recorded only after the insert has run, so a failing insert
                    // leaves no entry for Dispose.
                    this.held.Add(new KeyValuePair<string, ILock>(componentName, newLock));

                    return new LockingResult(LockingResultType.Success, newLock, new List<ILock>());
                }
            }
        }

        public int RemoveLock(string componentName, ILock lockToRemove)
        {
            // Null arguments delete nothing and report 0 rows.
            if (componentName == null || lockToRemove == null)
            {
                return 0;
            }

            lock (this.sync)
            {
                using (DbConnection connection = this.OpenConnection())
                using (DbCommand delete = connection.CreateCommand())
                {
                    // Both the id and the component must match, so an id passed with another
                    // component deletes no row and the call returns 0.
                    delete.CommandText = "DELETE FROM " + Table + " WHERE SperrID = @SperrID AND Komponente = @Komponente";
                    AddParameter(delete, "@SperrID", lockToRemove.LockId);
                    AddParameter(delete, "@Komponente", componentName);
                    // The held list is matched on the id alone, and its entry is dropped before
                    // the delete executes.
                    this.held.RemoveAll(h => h.Value.LockId == lockToRemove.LockId);
                    return delete.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            // Iterates a copy because RemoveLock takes entries out of held, and enumerating the
            // list itself while it changes would throw.
            foreach (KeyValuePair<string, ILock> heldLock in this.held.ToArray())
            {
                this.RemoveLock(heldLock.Key, heldLock.Value);
            }
        }

        private DbConnection OpenConnection()
        {
            // Every call creates and opens a new connection from the one registered under the lock
            // key; the caller must dispose it. The registered object must implement
            // ITorderelDbConnection, or the cast throws.
            var lockConnection = (ITorderelDbConnection)this.ConnectionManager.Get<TConnection>(ConnectionKeys.LockKey);
            DbConnection connection = lockConnection.CreateDbConnection();
            connection.Open();
            return connection;
        }

        /// <summary>A command with the component, the application part and the four terms as parameters.</summary>
        private static DbCommand Command(DbConnection connection, string componentName, LockingConstraints constraints, string sql)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            AddParameter(command, "@Komponente", componentName);
            AddParameter(command, "@AnwendTeilID", constraints.ApplicationPartId);
            foreach (string term in Terms)
            {
                object value;
                // A term that is absent or null is sent as DBNull. Any other value is sent as
                // invariant-culture text, so 1.5 becomes "1.5" on every locale.
                AddParameter(command, "@" + term, constraints.AdditionalConstraints.TryGetValue(term, out value) && value != null
                    ? Convert.ToString(value, CultureInfo.InvariantCulture)
                    : null);
            }

            return command;
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Null becomes DBNull.Value, because ADO.NET providers send SQL NULL only for DBNull.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Holds one lock row's values; it is set once in the constructor and read-only to callers.
        /// </summary>
        private sealed class Lock : ILock
        {
            public Lock(long lockId, string userName, string workStationName, LockingConstraints lockingConstraints)
            {
                this.LockId = lockId;
                this.UserName = userName;
                this.WorkStationName = workStationName;
                this.LockingConstraints = lockingConstraints;
            }

            public long LockId { get; private set; }

            public string UserName { get; private set; }

            public string WorkStationName { get; private set; }

            public LockingConstraints LockingConstraints { get; private set; }
        }

        /// <summary>
        /// Success carries the new lock, Conflict carries the matching locks, and every result has
        /// a non-null conflict list, empty where nothing conflicts.
        /// </summary>
        private sealed class LockingResult : ILockingResult
        {
            public LockingResult(LockingResultType resultType, ILock assignedLock, IList<ILock> conflictingLocks)
            {
                this.ResultType = resultType;
                this.AssignedLock = assignedLock;
                this.ConflictingLocks = conflictingLocks;
            }

            public LockingResultType ResultType { get; private set; }

            public ILock AssignedLock { get; private set; }

            public IList<ILock> ConflictingLocks { get; private set; }
        }
    }

    /// <summary>
    /// The locking manager of the application's database connections.
    /// </summary>
    [Service(typeof(ILockingManager<ITorderelSqlConnection>))]
    public class LockingManager : LockingManager<ITorderelSqlConnection>
    {
    }
}
