using System;
using System.Globalization;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    internal class  DatatypeDirPathInternalIndex : DatatypeBase
    {
        /// <summary>
        /// The inclusive lower bound enforced by Validate; 0 and negative indexes are rejected.
        /// </summary>
        private const int DirPathInternalIndexMin = 1;
        private readonly int dirPathInternalIndex;

        /// <summary>
        /// Constructor, requires string-value to provide a directory path internal index
        /// </summary>
        /// <param name="pDirPathInternalIndex">string-value for the internal index</param>
        /// <remarks>
        /// <para>Creates a datatype with the internal string-value of the given index</para>
        /// </remarks>
        public DatatypeDirPathInternalIndex(string pDirPathInternalIndex) : base(pDirPathInternalIndex)
        {
            using(ConfigLog.StartMethodTracing(null, pDirPathInternalIndex))
            {
                // The text is parsed to 16-bit range: "40000" throws OverflowException and "abc"
                // throws FormatException.
                dirPathInternalIndex=Convert.ToInt16(pDirPathInternalIndex, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Constructor, requires a numeric value to provide a directory path internal index
        /// </summary>
        /// <param name="sDirPathInternalIndex">numeric value for the internal index</param>
        /// <remarks>
        /// <para>Creates a datatype with the internal string-value of the given index</para>
        /// </remarks>
        public DatatypeDirPathInternalIndex(int sDirPathInternalIndex) : base(sDirPathInternalIndex.ToString(CultureInfo.InvariantCulture))
        {
            using(ConfigLog.StartMethodTracing(null, sDirPathInternalIndex))
            {
                // This constructor accepts any int with no range check of its own.
                dirPathInternalIndex=sDirPathInternalIndex;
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
                bool bResult;

                // Exact type match, so instances of a derived type never equal instances of this
                // type.
                if(compareObject == null || GetType() != compareObject.GetType())
                {
                    bResult=false;
                }
                else
                {
                    // Compares the string Value, not the parsed number.
                    bResult=(Value.Equals(((DatatypeDirPathInternalIndex)compareObject).Value));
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
            return (base.GetHashCode());
        }

        /// <summary>
        /// Validates the given string-value if it complies to the restrictions for directory path internal indexes.
        /// </summary>
        /// <param name="pDirPathInternalIndex">The string to validate</param>
        /// <param name="args">Not in use</param>
        /// <remarks>
        /// <para>Internal indexes have the following characteristics:</para>
        /// <para>They can not be null and must be at least 1</para>
        /// Exceptions for error handling in case errors were detected
        /// </remarks>
        protected override void Validate(string pDirPathInternalIndex, params object[] args)
        {
            using(ConfigLog.StartMethodTracing(this))
            {
                short shortDirPathInternalIndex=0;
                // Format and overflow errors from Convert.ToInt16 leave here before the range
                // check. A null string converts to 0 and is caught by the test below.
                shortDirPathInternalIndex=Convert.ToInt16(pDirPathInternalIndex, CultureInfo.InvariantCulture);
                // "0" or "-3" is rejected with the config error; "1" passes.
                if(pDirPathInternalIndex == null || shortDirPathInternalIndex < DirPathInternalIndexMin)
                {
                    CdbErrorDTDirPathInternalIndex.CdbErrorDTValueForInternalIndexNotAllowed newErr=new CdbErrorDTDirPathInternalIndex.CdbErrorDTValueForInternalIndexNotAllowed(this, pDirPathInternalIndex);
                    var getMineExc=new ConfigException(newErr);
                    ConfigLog.Tracer.Write(ConfigTraceLevel.Error, ConfigLog.DefaultTraceCategory, getMineExc);
                    throw getMineExc;
                }
            }
        }

        public short ValueAsShort
        {
            get
            {
                // An index above short.MaxValue, possible through the int constructor, makes this
                // throw OverflowException.
                return Convert.ToInt16(dirPathInternalIndex);
            }
        }
    }
}
