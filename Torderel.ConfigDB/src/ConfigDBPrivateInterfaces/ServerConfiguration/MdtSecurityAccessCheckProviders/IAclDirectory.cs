using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;

namespace Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    public interface IAclDirectory
    {
        string LocalPath { get; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        Dictionary<SecurityIdentifier, ISecurityAccessCheckAccount> Accounts { get; set; }
    }

    public interface IAclShareDirectory : IAclDirectory
    {
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ShareName")
        ]
        string ShareName { get; }
    }
}
