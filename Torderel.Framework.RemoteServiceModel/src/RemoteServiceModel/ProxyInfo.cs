using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Information about a proxy.
    /// </summary>
    [DataContract]
    public class ProxyInfo
    {
        /// <summary>
        /// Gets or sets the web proxy setting.
        /// </summary>
        /// <value>The web proxy setting.</value>
        [DataMember]
        public ProxySetting WebProxySetting { get; set; }

        /// <summary>
        /// Gets or sets the proxy address.
        /// </summary>
        /// <value>The proxy address.</value>
        [DataMember]
        public Uri ProxyAddress { get; set; }

        /// <summary>
        /// Gets or sets the type of the proxy authentication.
        /// </summary>
        /// <value>The type of the proxy authentication.</value>
        [DataMember]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1704:IdentifiersShouldBeSpelledCorrectly",
            MessageId = "Auth",
            Justification = "WI15430")]
        public string ProxyAuthType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use authentication].
        /// </summary>
        /// <value><c>true</c> if [use authentication]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool UseAuthentication { get; set; }

        /// <summary>
        /// Gets or sets the proxy domain.
        /// </summary>
        /// <value>The proxy domain.</value>
        [DataMember]
        public string ProxyDomain { get; set; }

        /// <summary>
        /// Gets or sets the proxy password.
        /// </summary>
        /// <value>The proxy password.</value>
        [DataMember]
        public string ProxyPassword { get; set; }

        /// <summary>
        /// Gets or sets the secure password.
        /// </summary>
        /// <value>The secure password.</value>
        public SecureString SecurePassword { get; set; }

        /// <summary>
        /// Gets or sets the name of the proxy user.
        /// </summary>
        /// <value>The name of the proxy user.</value>
        [DataMember]
        public string ProxyUserName { get; set; }
    }
}
