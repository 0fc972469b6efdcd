namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    using System.Security.AccessControl;

    using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.BusinessObjects;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
    using Torderel.ConfigDB.Helpers;

    /// <summary>
    /// Konto zum Prüfen der Sicherheitsangaben am Ordner
    /// </summary>
    internal class NtfsSecurityAccessCheckAccount : ISecurityAccessCheckAccount
    {
        /// <summary>
        /// Security Identifier
        /// </summary>
        public string Sid { get; internal set; }

        /// <summary>
        /// Kontenname
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// Domain
        /// </summary>
        public string Domain { get; internal set; }

        public AccessRight AccessRight { get; internal set; }
        public AccessType AccessType { get; internal set; }

        private FileSystemRights m_FileSystemRights;

        public FileSystemRights FileSystemRights
        {
            get
            {
                return this.m_FileSystemRights;
            }
            // Setting rights recomputes AccessRight; AccessType comes from AccessControlType alone.
            internal set
            {
                this.m_FileSystemRights = value;
                this.GenerateAccessRight();
            }
        }

        private AccessControlType m_AccessControlType;

        public AccessControlType AccessControlType
        {
            get
            {
                return this.m_AccessControlType;
            }
            set
            {
                this.m_AccessControlType = value;
                this.GenerateAccessType();
            }
        }

        /// <summary>
        /// Once AccessDenied is set it is sticky: a later Allow never turns it back to allowed.
        /// Other AccessControlType values leave AccessType unchanged.
        /// </summary>
        private void GenerateAccessType()
        {
            if (this.AccessType != AccessType.AccessDenied)
            {
                switch (this.m_AccessControlType)
                {
                    case AccessControlType.Allow:
                        this.AccessType = AccessType.AccessAllowed;
                        break;
                    case AccessControlType.Deny:
                        this.AccessType = AccessType.AccessDenied;
                        break;
                }
            }
        }

        /// <summary>
        /// The three plain rights masks are mapped directly. Any other combination, for example
        /// Modify or read plus write together, is mapped by its read, write and permission bits.
        /// </summary>
        private void GenerateAccessRight()
        {
            var rights = this.m_FileSystemRights;
            switch (rights)
            {
                case FileSystemRights.FullControl:
                    this.AccessRight = AccessRight.All;
                    break;
                case FileSystemRights.ReadData | FileSystemRights.Synchronize | FileSystemRights.ReadAttributes | FileSystemRights.ReadExtendedAttributes | FileSystemRights.ReadPermissions:
                    this.AccessRight = AccessRight.Read;
                    break;
                case FileSystemRights.WriteData | FileSystemRights.Synchronize | FileSystemRights.AppendData | FileSystemRights.WriteAttributes | FileSystemRights.WriteExtendedAttributes:
                    this.AccessRight = AccessRight.Write;
                    break;
                default:
                    this.AccessRight = SecurityAccessRightHelper.ToAccessRight(rights);
                    break;
            }
        }
    }
}
