using System;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    internal class DatatypeMachineName : DatatypeBase
    {
        /// <summary>
        /// Inclusive maximum: 31 characters pass and 32 are rejected.
        /// </summary>
        const int MachineNameLength = 31;

        /// <summary>
        /// Constructor, requires string-value to provide a machine name
        /// </summary>
        /// <param name="pMachineName">string-value for the Machine Name</param>
        /// <remarks>
        /// <para>Creates a datatype with the internal string-value of the given machine name</para>
        /// <para>Machine Names cannot be null in any case</para>
        /// </remarks>
        public DatatypeMachineName(string pMachineName) : base(pMachineName)
        {
            using(ConfigLog.StartMethodTracing(null, pMachineName))
            {
            }
        }

        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns>Cloned object of this type</returns>
        public DatatypeMachineName Clone()
        {
            using(var methodTrace=ConfigLog.StartMethodTracing(this))
            {
                // The clone is built through the public constructor from Value, so it takes the
                // same construction path as a new instance.
                DatatypeMachineName newClone=new DatatypeMachineName(Value);
                ConfigLog.SetMethodReturnValue(methodTrace, newClone);
                return newClone;
            }
        }

        /// <summary>
        /// Equal to operator for the object
        /// </summary>
        /// <param name="compareObject">object to compare with</param>
        /// <returns>true if both objects are equal, false otherwise</returns>
        /// <remarks>
        ///<para>Compares the types and the string-value</para>
        /// </remarks>
        public override bool Equals(Object compareObject)
        {
            using(var methodTrace=ConfigLog.StartMethodTracing(this))
            {
                bool bResult=false;

                // Exact type match, so a derived type never equals this type.
                if(compareObject == null || GetType() != compareObject.GetType())
                {
                    bResult=false;
                }
                else
                {
                    // String.Equals is ordinal and case-sensitive, so "PC01" and "pc01" are not
                    // equal.
                    bResult=(Value.Equals(((DatatypeMachineName)compareObject).Value));
                }

                ConfigLog.SetMethodReturnValue(methodTrace, bResult);
                return bResult;
            }
        }

        /// <summary>
        /// Generates a hash code of this type
        /// </summary>
        /// <returns>Hash Code</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region --- IDatatypeValidate Member

        /// <summary>
        /// Validates the given string-value if it complies to the restrictions for Machine Names.
        /// </summary>
        /// <param name="pMachineName">The string to validate</param>
        /// <param name="args">Not in use</param>
        /// <remarks>
        /// <para>Machine names have the following characteristics:</para>
        /// <para>They can not be null and not be longer than 31 characters</para>
        /// Exceptions for error handling in case errors were detected
        /// </remarks>
        protected override void Validate(string pMachineName, params object[] args)
        {
            using(ConfigLog.StartMethodTracing(this))
            {
                // Null is reported with the same WrongLength error as a name that is too long. An
                // empty name passes.
                if(pMachineName != null)
                {
                    if((pMachineName.Length < 0) || (pMachineName.Length > MachineNameLength))
                    {
                        CdbErrorDTMachinename.CdbErrorDTMachineNameWrongLength newErr=new CdbErrorDTMachinename.CdbErrorDTMachineNameWrongLength(this, pMachineName);
                        var getMineExc=new ConfigException(newErr);
                        // The error is traced before it is thrown, so it reaches the log even if a
                        // caller catches it.
                        ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, getMineExc);
                        throw getMineExc;
                    }
                }
                else
                {
                    CdbErrorDTMachinename.CdbErrorDTMachineNameWrongLength newErr=new CdbErrorDTMachinename.CdbErrorDTMachineNameWrongLength(this, pMachineName);
                    var getMineExc=new ConfigException(newErr);
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, getMineExc);
                    throw getMineExc;
                }
            }
        }
        #endregion
    }
}
