using System;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Autoload datatype for a Machine name
    /// </summary>
    /// <remarks>For a more detailed description see DatatypeMachineName and DatatypeAutoLoad</remarks>
    internal class DatatypeMachineNameAutoLoad : DatatypeBaseAutoLoad
    {
        /// <summary>
        /// Built lazily from ValueUnvalidated; null after a clear until GetMachineName rebuilds it.
        /// </summary>
        DatatypeMachineName m_MachineName;

        #region --- Object Creation / Destruction
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="sender">The sender implements the interface <see cref="ISupportAutoLoadDatatypes"/></param>
        /// <param name="relativeKeyPath">The relative key path of the value holding the machines name</param>
        /// <param name="entryName">The entry name of the value holding the machines name</param>
        /// <param name="PropertyParam">Usually null</param>
        public DatatypeMachineNameAutoLoad(ISupportAutoLoadDatatypes sender, string relativeKeyPath, string entryName, object PropertyParam) : base(sender, relativeKeyPath, entryName, PropertyParam)
        {
        }

        /// <summary>Callers that hold the owner as object and pass no property parameter.</summary>
        public DatatypeMachineNameAutoLoad(object sender, string relativeKeyPath, string entryName)
            : this((ISupportAutoLoadDatatypes)sender, relativeKeyPath, entryName, null)
        {
        }

        #endregion
        #region --- Datatype Access

        public override String ValueValidated
        {
            get
            {
                // An uncached instance throws instead of returning an empty or default name.
                if(!Cached)
                {
                    throw new InvalidOperationException("DatatypeMachineNameAutoLoad: Invalid state");
                }
                return GetMachineName().Value;
            }
            set
            {
                // The raw value is stored first, then wrapped and marked valid.
                ValueUnvalidated=value;
                SetAndValidate(value);
            }
        }

        #endregion
        #region --- Abstract Class Implementations

        /// <summary>
        /// Clears all class members to derive a new cached state
        /// </summary>
        protected override void InternalClearMembers()
        {
            m_MachineName=null;
            SetValid(false); // member is no longer valid
        }

        private void SetAndValidate(string sMachineName2Set)
        {
            // Validity is dropped before the new instance is built. If the DatatypeMachineName
            // constructor throws, this object stays invalid with no machine name.
            m_MachineName=null;
            SetValid(false); // member is no longer valid

            m_MachineName=new DatatypeMachineName(sMachineName2Set);
            SetValid(true);
        }
        #endregion
        #region --- Worker

        /// <summary>
        /// Returns a datatype containing the machine name. The datatype will always be valid.
        /// </summary>
        public DatatypeMachineName GetMachineName()
        {
            if(!Cached)
            {
                throw new InvalidOperationException("DatatypeMachineNameAutoLoad: Invalid state");
            }
            // Built on the first access after a clear; later calls return the same instance.
            if(m_MachineName==null)
            {
                SetAndValidate(ValueUnvalidated);
            }
            return m_MachineName;
        }

        #endregion

    }
}
