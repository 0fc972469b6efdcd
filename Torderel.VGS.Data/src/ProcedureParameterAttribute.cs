using System;
using System.Data;
using Torderel.VGS.Core;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Maps one stored procedure parameter to the SQL type and to the parameter key whose value
    /// fills it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public abstract class ProcedureParameterAttribute : Attribute
    {
        public string Name { get; private set; }
        public SqlDbType SqlDbType { get; private set; }
        public VGSParameterKeys VgsParameterKey { get; private set; }
        /// <summary>
        /// Set only through the four-argument constructor; otherwise false, binding the parameter
        /// to the primary procedure.
        /// </summary>
        public bool Alternate { get; }

        protected ProcedureParameterAttribute(
            string name,
            SqlDbType sqlDbType,
            VGSParameterKeys vgsParameterKey)
        {
            Initialize(name, sqlDbType, vgsParameterKey);
        }

        protected ProcedureParameterAttribute(
            string name,
            SqlDbType sqlDbType,
            VGSParameterKeys vgsParameterKey,
            bool alternate)
        {
            Initialize(name, sqlDbType, vgsParameterKey);

            Alternate = alternate;
        }

        /// <summary>
        /// Shared by both constructors so both overloads assign the same three fields.
        /// </summary>
        private void Initialize(string name, SqlDbType sqlDbType, VGSParameterKeys vgsParameterKey)
        {
            Name = name;
            SqlDbType = sqlDbType;
            VgsParameterKey = vgsParameterKey;
        }
    }

    /// <summary>
    /// Multiple allowed: each attribute adds one read parameter, as IActivityInstance lists four.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = true)]
    public sealed class ReadProcedureParameterAttribute : ProcedureParameterAttribute
    {
        public ReadProcedureParameterAttribute(
            string name,
            SqlDbType sqlDbType,
            VGSParameterKeys vgsParameterKey)
            : base(name, sqlDbType, vgsParameterKey)
        {
        }

        public ReadProcedureParameterAttribute(
            string name,
            SqlDbType sqlDbType,
            VGSParameterKeys vgsParameterKey,
            bool alternate)
            : base(name, sqlDbType, vgsParameterKey, alternate)
        {
        }
    }

    /// <summary>
    /// Multiple allowed; ICallingFunction declares three write parameters this way.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = true)]
    public sealed class WriteProcedureParameterAttribute : ProcedureParameterAttribute
    {
        public WriteProcedureParameterAttribute(
            string name,
            SqlDbType sqlDbType,
            VGSParameterKeys vgsParameterKey)
            : base(name, sqlDbType, vgsParameterKey)
        {
        }

        public WriteProcedureParameterAttribute(
            string name,
            SqlDbType sqlDbType,
            VGSParameterKeys vgsParameterKey,
            bool alternate)
            : base(name, sqlDbType, vgsParameterKey, alternate)
        {
        }
    }
}
