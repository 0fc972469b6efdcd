/*
 * Names seven kinds of data environment for internal use. Adding or moving a member changes the
 * numeric value of every member declared after it.
 */
using Torderel.ConfigDB.DataEnvironment;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    #region DataEnvironmentType

    /// <summary>
    /// Member order sets the numeric values. ENoServiceEnvironment is 0.
    /// </summary>
    internal enum DataEnvironmentType
    {
        ENoServiceEnvironment,
        EGenericEnvironment,
        EInstallEnvironment,
        EActiveEnvironment,
        ENetworkPartEnvironment,
        ELocalPartEnvironment,
        EDefaultEnvironment
    }

    #endregion DataEnvironmentType
}
