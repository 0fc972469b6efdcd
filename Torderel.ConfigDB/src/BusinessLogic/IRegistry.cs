using Torderel.ConfigDB.Registry;
using Torderel.ConfigDB.Transaction;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>Access to the Windows registry outside the configuration tree, with transactions.</summary>
    internal interface IRegistry
    {
        TransactionContext TransactionContext { get; }
        IConfigKey GetKey(RegistrySection regSection);
        IConfigTransaction BeginTransaction();
    }
}
