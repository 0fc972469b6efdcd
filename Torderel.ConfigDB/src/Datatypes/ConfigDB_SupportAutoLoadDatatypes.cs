using Torderel.Framework.MicroKernel;
using Torderel.ConfigDB.Error;
using static Torderel.ConfigDB.Datatypes.ISupportAutoLoadDatatypes;
using System.Runtime.CompilerServices;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// Contract through which a configuration key serves the autoload datatypes bound to it; it
    /// also inherits cache control from IConfigCacheControl.
    /// </summary>
    internal interface ISupportAutoLoadDatatypes : Torderel.ConfigDB.IConfigCacheControl {
        /// <summary>
        /// Any failure is returned through outConfigError; bExceptionAsError decides whether an
        /// exception counts as that error.
        /// </summary>
        IConfigKey GetBaseKey(DatatypeBaseCdbBinded autoLoadProperty, object userDefinedParam, bool bExceptionAsError, out IConfigDBError outConfigError);
        /**
         * \brief This function is not part of the public API, It is called, right after read access on any autoload datatype
         * is granted on an IConfigKey. The Configkey can decide to prefetch its childkeys and all its datatype values which maybe member of 
         * other keys which call AutoGetSetValues.
         * \remark This function may only be called by ConfigDb_DatatypeBaseCdbBinded.GetValue the autoload datatype
         * is then registered with the key. 
         * with each autoloaddatatype
         */
        void PrefetchMembers();
        /*
         * \param[in] valueToSave Because there are im- und export solution the value 
         * which was set in the member may not be the value written into the config tree.
         * So a member may not be allowed to write in valueToSave. Is will be ignored.
         */
        void PreSave(object autoLoadParam, object propertyParam, ref string valueToSave);
        /// <summary>
        /// Called when an autoload datatype is registered with this key.
        /// </summary>
        void OnRegisterAutoLoadDataType(DatatypeBaseCdbBinded autoLoadProperty2Register);
        /// <summary>
        /// Called for a bound member before its change reaches the config tree.
        /// </summary>
        void OnAutoLoadMemberPreCdbChanged(DatatypeBaseCdbBinded autoLoadPropertyChanged);
    }
    /// <summary>
    /// Storage targets a low-level access can use; the values start at 1, so 0 matches no target.
    /// </summary>
    internal enum LowLevelAccessType
    {
        TargetConfigDb = 1,
        TargetRegistry = 2,
        TargetNotNecessary = 3,
        TargetView = 4,
        TargetCentralStream = 5,
        TargetCentralConfigurationServer = 6
    }
}
