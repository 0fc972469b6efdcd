/*
 * Keeps stored procedure definitions in one process-wide registry and hands out SPId handles for
 * them. A definition is an SPInfo with the procedure name and an ordered list of SPParameterInfo,
 * each giving a direction, a name, a SqlDbType and a size; the adapter builds its commands from
 * these and turns the SqlDbType into a provider-neutral DbType. An SPId holds the index of its
 * definition in the registry's list, so a lookup is a list access and equality rests on that index
 * alone. Registering a name again, ignoring case, keeps the id and swaps in the new definition, so
 * later lookups see the new parameters.
 */
namespace Torderel.Framework.Data.DataObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Identifies a stored procedure definition registered with <see cref="SPInfoProvider"/>.
    /// </summary>
    [Serializable]
    public sealed class SPId : IEquatable<SPId>
    {
        /// <summary>
        /// Made by SPInfoProvider.AddSPInfo, where the id is the definition's index in its list.
        /// </summary>
        internal SPId(int id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        public int Id { get; private set; }

        /// <summary>The procedure name as registered.</summary>
        public string Name { get; private set; }

        public bool Equals(SPId other)
        {
            // Only Id is compared and the name is ignored; GetHashCode returns Id to match.
            return other != null && other.Id == this.Id;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as SPId);
        }

        public override int GetHashCode()
        {
            return this.Id;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }

    /// <summary>
    /// Name and parameter list of a stored procedure.
    /// </summary>
    public class SPInfo
    {
        private readonly List<SPParameterInfo> parameterList = new List<SPParameterInfo>();

        public SPInfo(string name)
        {
            // An empty name also throws, as ArgumentNullException.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            this.Name = name;
        }

        /// <summary>The procedure name, e.g. "[TORDEREL].[p_p_u_vsa_dly_Country_Select]".</summary>
        public string Name { get; private set; }

        /// <summary>The parameters in the order the values are passed.</summary>
        public IList<SPParameterInfo> ParameterList
        {
            get { return this.parameterList; }
        }
    }

    /// <summary>
    /// One parameter of a stored procedure.
    /// </summary>
    public class SPParameterInfo
    {
        public SPParameterInfo(ParameterDirection direction, string name, SqlDbType dbType)
            : this(direction, name, dbType, 0)
        {
        }

        public SPParameterInfo(ParameterDirection direction, string name, SqlDbType dbType, int size)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            this.Direction = direction;
            // Names are given without the "@" and sometimes with stray blanks.
            this.Name = name.Trim().TrimStart('@');
            this.SqlDbType = dbType;
            this.Size = size;
        }

        public ParameterDirection Direction { get; private set; }

        public string Name { get; private set; }

        public SqlDbType SqlDbType { get; private set; }

        public int Size { get; private set; }

        /// <summary>The provider-neutral type of the parameter.</summary>
        public DbType DbType
        {
            get { return ToDbType(this.SqlDbType); }
        }

        /// <summary>
        /// Maps each SqlDbType to the DbType used by provider-neutral parameters; for example,
        /// Money becomes Decimal and Timestamp becomes Binary, while NVarChar, NText and every type
        /// not listed fall to String.
        /// </summary>
        internal static DbType ToDbType(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.BigInt: return DbType.Int64;
                case SqlDbType.Binary:
                case SqlDbType.Image:
                case SqlDbType.Timestamp:
                case SqlDbType.VarBinary: return DbType.Binary;
                case SqlDbType.Bit: return DbType.Boolean;
                case SqlDbType.Char: return DbType.AnsiStringFixedLength;
                case SqlDbType.Date: return DbType.Date;
                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime:
                case SqlDbType.DateTime2: return DbType.DateTime;
                case SqlDbType.DateTimeOffset: return DbType.DateTimeOffset;
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return DbType.Decimal;
                case SqlDbType.Float: return DbType.Double;
                case SqlDbType.Int: return DbType.Int32;
                case SqlDbType.NChar: return DbType.StringFixedLength;
                case SqlDbType.Real: return DbType.Single;
                case SqlDbType.SmallInt: return DbType.Int16;
                case SqlDbType.TinyInt: return DbType.Byte;
                case SqlDbType.UniqueIdentifier: return DbType.Guid;
                case SqlDbType.VarChar:
                case SqlDbType.Text: return DbType.AnsiString;
                case SqlDbType.Time: return DbType.Time;
                case SqlDbType.Xml: return DbType.Xml;
                case SqlDbType.Variant: return DbType.Object;
                default: return DbType.String;
            }
        }
    }

    /// <summary>
    /// The shared registry of stored procedure definitions. Each generated data layer adds its
    /// definitions once and keeps the <see cref="SPId"/> it gets back.
    /// </summary>
    public sealed class SPInfoProvider
    {
        /// <summary>
        /// Created once when the class is initialized; the private constructor allows no other
        /// instance.
        /// </summary>
        private static readonly SPInfoProvider instance = new SPInfoProvider();

        private readonly object sync = new object();
        private readonly List<SPInfo> infos = new List<SPInfo>();
        /// <summary>
        /// Names are compared ignoring case, so "p_X" and "P_x" share one id.
        /// </summary>
        private readonly Dictionary<string, SPId> idsByName = new Dictionary<string, SPId>(StringComparer.OrdinalIgnoreCase);

        private SPInfoProvider()
        {
        }

        public static SPInfoProvider Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Registers a procedure definition. A name registered before keeps its id and gets the
        /// new definition.
        /// </summary>
        public SPId AddSPInfo(SPInfo info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // The lock keeps the list and the dictionary in step when several data layers register
            // at the same time.
            lock (this.sync)
            {
                SPId id;
                if (this.idsByName.TryGetValue(info.Name, out id))
                {
                    // The old definition is replaced at the same index, so SPIds already handed
                    // out now resolve to the new one.
                    this.infos[id.Id] = info;
                    return id;
                }

                // The id is the index the definition is about to take, so the third definition
                // registered gets Id 2.
                id = new SPId(this.infos.Count, info.Name);
                this.infos.Add(info);
                this.idsByName.Add(info.Name, id);
                return id;
            }
        }

        /// <summary>Returns the definition registered under the id.</summary>
        public SPInfo GetSPInfo(SPId id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id", "The stored procedure id is not set; its definition was never added.");
            }

            lock (this.sync)
            {
                // Read under the same lock as the writes in AddSPInfo.
                return this.infos[id.Id];
            }
        }
    }
}
