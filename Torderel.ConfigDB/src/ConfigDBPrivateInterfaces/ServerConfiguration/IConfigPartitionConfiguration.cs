using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

namespace Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration
{
    public interface IConfigPartitionConfiguration
    {
        /// <summary>
        /// The same database location seen locally, through the share, and over the network.
        /// </summary>
        string ConfigDBPathLocalView { get; }
        string ConfigDBPathShareLocalView { get; }
        string ConfigDBPathNetworkView { get; }

        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ShareName")
        ]
        string ConfigDBShareName { get; }

        string VirtualPathConfigDB { get; }
        string VirtualPathCentralConfiguration { get; }
        string Name { get; }
        IEnumerable<string> AlternativeConfigDBPathNetworkViews { get; }
        /// <summary>
        /// A user is granted access by these providers.
        /// </summary>
        IAccessCheckProvider[] AccessCheckProviders { get; }

        IConfigPartitionTrustee[] GetTrustees();

        /// <summary>
        /// Weight of the central configuration data held in this partition.
        /// </summary>
        int GetCentralConfigurationDataWeight();
    }

    public interface IConfigPartitionTrustee
    {
        /// <summary>
        /// A trustee with its read and write flags for the partition.
        /// </summary>
        string CdbSid { get; }
        TrusteeType TrusteeType { get; }
        string DisplayName { get; }
        string AuthSource { get; }
        string Details { get; }
        bool HasReadAccess { get; }
        bool HasWriteAccess { get; }
    }

    public enum TrusteeType
    {
        WindowsUser,
        WindowsGroup
    }
}
