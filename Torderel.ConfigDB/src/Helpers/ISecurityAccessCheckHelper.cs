using System.Collections.Generic;

using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

namespace Torderel.ConfigDB.Helpers
{
    public interface ISecurityAccessCheckHelper
    {
        ICollection<IAclShareDirectory> GetDirectorySecurity();
    }
}
