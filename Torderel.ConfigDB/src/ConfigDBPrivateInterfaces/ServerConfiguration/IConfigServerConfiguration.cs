namespace Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration
{
    public interface IConfigServerConfiguration
    {
        IConfigPartitionConfiguration[] GetPartitionConfigurations();
        /// <summary>
        /// Multi, single or no partition server: these properties describe how the server is set
        /// up.
        /// </summary>
        bool IsMultiPartitionConfigDBServer { get; }
        bool IsSinglePartitionConfigDBServer { get; }
        bool IsConfigDBServer { get; }
        void CheckConsistence();
        bool IsAutoConfiguration { get; }

        /// <summary>
        /// Separate lookups for read and write, since a user's access may differ between them.
        /// </summary>
        IConfigPartitionConfiguration GetPartitionForUser(string userSid);
        IConfigPartitionConfiguration GetPartitionForUserReadAccess(string userSid);
        IConfigPartitionConfiguration GetPartitionForUserWriteAccess(string userSid);
    }
}
