using System;
using System.Security.Principal;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// Describes a NUKO-Identity
    /// </summary>
    [Serializable]
    public sealed class NukoIdentity : System.Security.Principal.IIdentity
    {
        private readonly string userId;
        private readonly string firstName;
        private readonly string lastName;
        private readonly string shortIdentifier;
        private readonly string userNumber;
        /// <summary>
        /// The Unknown initializer only applies to the private parameterless constructor; the
        /// public one always sets the role.
        /// </summary>
        private readonly NukoBuiltInRole userRole = NukoBuiltInRole.Unknown;
        private readonly bool nukoActive;
        private IIdentity windowsIdentity;

        /// <summary>
        /// Lets the type be created without running the Windows identity lookup.
        /// </summary>
        private NukoIdentity() { }

        /// <summary>
        /// The first name of the NUKO-User.
        /// </summary>
        public string FirstName
        {
            get
            {
                // While a Windows identity stands in, the NUKO fields are hidden even though they
                // were stored.
                if (this.windowsIdentity != null)
                    return string.Empty;

                return this.firstName;
            }
        }

        /// <summary>
        /// The last name of the NUKO-User.
        /// </summary>
        public string LastName
        {
            get
            {
                if (this.windowsIdentity != null)
                    return string.Empty;

                return this.lastName;
            }
        }

        /// <summary>
        /// The short identifier of the NUKO-User.
        /// </summary>
        public string ShortIdentifier
        {
            get
            {
                if (this.windowsIdentity != null)
                    return string.Empty;

                return this.shortIdentifier;
            }
        }

        /// <summary>
        /// The number of the NUKO-User.
        /// </summary>
        public string UserNumber
        {
            get
            {
                if (this.windowsIdentity != null)
                    return string.Empty;

                return this.userNumber;
            }
        }

        /// <summary>
        /// The role of the NUKO-User.
        /// </summary>
        public NukoBuiltInRole UserRole
        {
            get
            {
                if (this.windowsIdentity != null)
                    return NukoBuiltInRole.Unknown;

                return this.userRole;
            }
        }

        /// <summary>
        /// Initializes an instance with the specified NUKO user data.
        /// </summary>
        /// <param name="userId">Id of the NUKO-User (mandatory).</param>
        /// <param name="firstName">First name of the NUKO-User (optional). </param>
        /// <param name="lastName">Last name of the NUKO-User (optional).</param>
        /// <param name="shortIdentifier">Short identifier of the NUKO-User (optional).</param>
        /// <param name="userNumber">Number of the NUKO-User (optional).</param>
        /// <param name="userRole">NukoBuiltInRole of the NUKO-User.</param>
        public NukoIdentity(string userId, string firstName, string lastName, string shortIdentifier, string userNumber, NukoBuiltInRole userRole)
        {
            this.userId = userId;
            this.firstName = firstName;
            this.lastName = lastName;
            this.shortIdentifier = shortIdentifier;
            this.userNumber = userNumber;
            this.userRole = userRole;

            // A non-empty user id switches to NUKO mode, and the Windows fallback is skipped.
            this.nukoActive = !string.IsNullOrEmpty(this.userId);

            if (this.nukoActive)
                return;

            // Without permission to read the current Windows identity, windowsIdentity stays null
            // and the identity is anonymous.
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    this.windowsIdentity = WindowsIdentity.GetCurrent();
            }
            catch (System.Security.SecurityException)
            {
            }
        }

        /// <summary>
        /// Creates an instance of NukoIdentity in the NUKO list role context.
        /// </summary>
        /// <returns>The "empty" NukoIdentity object.</returns>
        public static NukoIdentity CreateNukoIdentityForList(string userId, string firstName, string lastName, string shortIdentifier, string userNumber, NukoBuiltInRole userRole)
        {
            // Clearing the fallback makes the NUKO fields readable even when the user id is empty.
            return new NukoIdentity(userId, firstName, lastName, shortIdentifier, userNumber, userRole)
            {
                windowsIdentity = null
            };
        }

        bool System.Security.Principal.IIdentity.IsAuthenticated
        {
            get
            {
                if (this.nukoActive)
                    return true;

                if (this.windowsIdentity != null)
                    return this.windowsIdentity.IsAuthenticated;

                // With neither identity present, only the Win32Windows platform is treated as
                // authenticated.
                if (Environment.OSVersion.Platform == PlatformID.Win32Windows)
                    return true;

                return false;
            }
        }


        string System.Security.Principal.IIdentity.Name
        {
            get
            {
                if (this.nukoActive)
                    return this.userId;

                if (this.windowsIdentity != null)
                    return this.windowsIdentity.Name;

                return string.Empty;
            }
        }

        string System.Security.Principal.IIdentity.AuthenticationType
        {
            get
            {
                // A fixed authentication type identifies NUKO logins to IIdentity consumers.
                if (this.nukoActive)
                    return "TORDEREL NUKO";

                if (this.windowsIdentity != null)
                    return this.windowsIdentity.AuthenticationType;

                return string.Empty;
            }
        }
    }
}
