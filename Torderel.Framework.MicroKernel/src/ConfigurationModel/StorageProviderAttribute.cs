namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using Collections;

    /// <summary>
    /// Defines an attribute to mark a type being a configuration manager storage provider.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class StorageProviderAttribute : TypeCatalogEntryAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StorageProviderAttribute"/> class.
        /// </summary>
        /// <param name="registrationKey">The registration key.</param>
        public StorageProviderAttribute(string registrationKey) : base(registrationKey)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StorageProviderAttribute"/> class.
        /// </summary>
        /// <param name="registrationType">Type of the registration.</param>
        public StorageProviderAttribute(Type registrationType) : base(registrationType)
        {
        }
    }
}
