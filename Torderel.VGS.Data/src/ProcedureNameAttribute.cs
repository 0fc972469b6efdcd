using System;

namespace Torderel.VGS.Data
{
    /// <remarks>
    /// The actual stored procedure name in the data store.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Interface)]
    public abstract class ProcedureNameAttribute : Attribute
    {
        public string ProcedureName { get; }
        public string AlternateProcedureName { get; }

        protected ProcedureNameAttribute(string procedureName)
        {
            ProcedureName = procedureName;
        }

        /// <summary>
        /// The alternate name lets one contract be saved through a second procedure, selected by
        /// parameters marked alternate.
        /// </summary>
        protected ProcedureNameAttribute(string procedureName, string alternateProcedureName)
        {
            ProcedureName = procedureName;
            AlternateProcedureName = alternateProcedureName;
        }
    }

    /// <summary>
    /// Not multiple, so an interface names at most one read procedure.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ReadProcedureNameAttribute : ProcedureNameAttribute
    {
        public ReadProcedureNameAttribute(string procedureName)
            : base(procedureName)
        {
        }

        public ReadProcedureNameAttribute(string procedureName, string alternateProcedureName)
            : base(procedureName, alternateProcedureName)
        {
        }
    }

    /// <summary>
    /// An empty primary name with an alternate, as on IActivityState, means only the alternate path
    /// saves that contract.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class WriteProcedureNameAttribute : ProcedureNameAttribute
    {
        public WriteProcedureNameAttribute(string procedureName)
            : base(procedureName)
        {
        }

        public WriteProcedureNameAttribute(string procedureName, string alternateProcedureName)
            : base(procedureName, alternateProcedureName)
        {
        }
    }
}
