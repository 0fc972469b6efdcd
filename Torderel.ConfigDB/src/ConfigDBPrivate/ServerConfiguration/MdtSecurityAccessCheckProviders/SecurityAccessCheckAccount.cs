namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;

    /// <summary>
    /// Plain settable account record; unlike NtfsSecurityAccessCheckAccount it derives nothing, so
    /// AccessRight and AccessType must be set explicitly.
    /// </summary>
    internal class SecurityAccessCheckAccount : ISecurityAccessCheckAccount
    {
        /// <summary>
        /// Security Identifier
        /// </summary>
        public string Sid { get; set; }

        /// <summary>
        /// Kontenname
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Domain
        /// </summary>
        public string Domain { get; set; }

        public AccessRight AccessRight { get; set; }

        public AccessType AccessType { get; set; }

        public override string ToString()
        {
            // Produces "Domain\Name[Sid]", or "Name[Sid]" when Domain is null or empty, so no
            // leading backslash appears.
            return (string.IsNullOrEmpty(this.Domain) ? string.Empty : this.Domain + @"\")
                    + this.Name + "[" + this.Sid + "]";
        }
    }
}
