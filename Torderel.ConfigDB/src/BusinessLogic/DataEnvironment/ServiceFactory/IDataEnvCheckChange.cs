using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.ServiceFactory
{
    /// <summary>Tells whether the machine's data environment storage changed since the last look.</summary>
    internal interface IDataEnvCheckChangeLocal : IDataEnvCheckChange
    {
    }

    /// <summary>Tells whether the user's data environment storage changed since the last look.</summary>
    internal interface IDataEnvCheckChangeUser : IDataEnvCheckChange
    {
    }
}
