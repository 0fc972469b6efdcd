namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using Diagnostics;

    /// <summary>
    /// Configuration manager profile for the simplest possible case where the configuration is stored in an embeded XML resource.
    /// </summary>
    /// <remarks>This class encapsulates the steps required to auto-configure applications with the <see cref="ResourceStreamStorageProvider"/>.
    /// It's intended to replace the base class for the XmlConfigurationManagerProfile since that naming convention is highly ambiguous.</remarks>
    public sealed class ResourceStreamXmlConfigProfile : IConfigurationManagerProfile
    {
        [Obsolete("Use SectionSetup.DefaultSectionHandlerKey instead")]
        public const string DefaultSectionHandlerKey = "__ProfileSectionHandler";
        [Obsolete("Use SectionSetup.DefaultStorageProviderKey instead")]
        public const string DefaultStorageProviderKey = "__ProfileStorageProvider";

        /// <summary>
        /// Key shared by the section's handler reference and the handler setup; defaults to
        /// SectionSetup.DefaultSectionHandlerKey.
        /// </summary>
        [NotNull]
        private readonly string sectionHandlerSetupKey;
        [NotNull]
        private readonly string storageProviderSetupKey;
        [NotNull]
        private readonly string assemblyName;
        /// <summary>
        /// Optional; when null, no Path parameter is passed to the storage provider.
        /// </summary>
        [CanBeNull]
        private readonly string assemblyCodebase;
        [NotNull]
        private readonly string resourceName;
        [NotNull]
        private const string SectionVersion = "1.0";

        /// <summary>
        /// Initializes from the filename and a type.
        /// </summary>
        /// <param name="fileName">Filename of the configuration resource.</param>
        /// <param name="typeInSameNamespaceAsFile">A type whose assembly and namespace determine the assembly and namespace of the resource file. </param>
        public ResourceStreamXmlConfigProfile([NotNull] string fileName, [NotNull] Type typeInSameNamespaceAsFile)
          : this(typeInSameNamespaceAsFile.Namespace + "." + fileName, typeInSameNamespaceAsFile.Assembly.FullName, null)
        {
        }

        /// <summary>
        /// Initializizes from the resource name, and assembly name and codebase.
        /// </summary>
        /// <param name="resourceName">The name of the resource to locate.</param>
        /// <param name="assemblyName">The name of the assembly containing the resource.</param>
        /// <param name="assemblyCodebase">The code base for the assembly containing the resource (can be null).</param>
        public ResourceStreamXmlConfigProfile([NotNull] string resourceName, [NotNull] string assemblyName, [CanBeNull] string assemblyCodebase)
          : this(null, resourceName, assemblyName, assemblyCodebase)
        {
        }

        /// <summary>
        /// Initializizes from the resource name, and assembly name and codebase.
        /// </summary>
        /// <param name="key">Unique key of the configuration profile provided. This allows the user to change the sectionhandlersetupkey and storageprovidersetupkey which are hardecoded elsewhere.</param>
        /// <param name="resourceName">The name of the resource to locate.</param>
        /// <param name="assemblyName">The name of the assembly containing the resource.</param>
        /// <param name="assemblyCodebase">The code base for the assembly containing the resource (can be null).</param>
        public ResourceStreamXmlConfigProfile([CanBeNull] string key, [NotNull] string resourceName, [NotNull] string assemblyName, [CanBeNull] string assemblyCodebase)
        {
            // The name and assembly must be non-empty, while the codebase may be null.
            Guard.ArgumentNotNullOrEmptyString(resourceName, "resourceName");
            Guard.ArgumentNotNullOrEmptyString(assemblyName, "assemblyName");

            // A given key is used for both the handler and the provider. The two setups sit in
            // separate collections, so one key does not collide with itself. A null key selects
            // the shared default keys, which may collide with another profile using the defaults.
            if (key != null) {
                this.sectionHandlerSetupKey = key;
                this.storageProviderSetupKey = key;
            } else {
                this.sectionHandlerSetupKey = SectionSetup.DefaultSectionHandlerKey;
                this.storageProviderSetupKey = SectionSetup.DefaultStorageProviderKey;
            }

            this.assemblyName = assemblyName;
            this.assemblyCodebase = assemblyCodebase;
            this.resourceName = resourceName;
        }
        #region IConfigurationManagerProfile Members

        /// <summary>
        /// Populates the setup.
        /// </summary>
        /// <param name="setup">The setup.</param>
        /// <remarks>A convenient place to set up the default configuration for a new system is by implementing the
        /// <see cref="IConfigurationManagerProfile"/>. You can create your own configuration manager profile 
        /// or even subclass any of the given profiles to suit the behavior you want for your software component.
        /// </remarks>
        public void PopulateSetup([NotNull] IConfigurationManagerSetup setup)
        {
            Guard.ArgumentNotNull(setup, "setup");
            // The section, handler and provider refer to each other by the same keys, so all three
            // must be added together.
            ISectionSetup configManagerSection = new SectionSetup(typeof(ConfigurationManagerSetup), SectionVersion, this.sectionHandlerSetupKey, this.storageProviderSetupKey);
            ISectionHandlerSetup configManagerSectionHandler = new SectionHandlerSetup(this.sectionHandlerSetupKey, typeof(XmlSectionHandler).FullName);
            IStorageProviderSetup configManagerStorageProvider = new StorageProviderSetup(this.storageProviderSetupKey, typeof(ResourceStreamStorageProvider).FullName);
            // These parameter names are the keys the resource stream provider is configured with.
            configManagerStorageProvider.CustomParameters.Add("ResourceName", this.resourceName);
            configManagerStorageProvider.CustomParameters.Add("AssemblyName", this.assemblyName);
            if (this.assemblyCodebase != null) {
                configManagerStorageProvider.CustomParameters.Add("Path", this.assemblyCodebase);
            }

            // Unlike AppConfigProfile, entries are added without checking for existing keys, so a
            // setup that already holds these keys depends on how the keyed collections treat
            // duplicates.
            setup.Sections.Add(configManagerSection);
            setup.SectionHandlers.Add(configManagerSectionHandler);
            setup.StorageProviders.Add(configManagerStorageProvider);
        }

        #endregion
    }
}
