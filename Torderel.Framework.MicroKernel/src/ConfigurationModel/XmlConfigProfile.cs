namespace Torderel.Framework.ConfigurationModel {
    using System;
    using System.IO;
    using System.Globalization;

    #region Diagnostics
    using Torderel.Framework.Diagnostics;
    #endregion

    #region Resources
    using Torderel.Framework.Properties;
    #endregion

    /// <summary>
    /// Implements the <see cref="IConfigurationManagerProfile"/> interface.
    /// </summary>
    public sealed class XmlConfigProfile : IConfigurationManagerProfile {
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlConfigProfile"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public XmlConfigProfile([NotNull]string fileName) : this(null, fileName) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlConfigProfile"/> class.
        /// Both setups (SectionSetup, SectionHandlerSetup) and the storage provider 
        /// will be created with the key passed or with default keys if it is null.
        /// </summary>
        /// <param name="key">The key to be used for setup instances creation.</param>
        /// <param name="fileName">Name of the file.</param>
        public XmlConfigProfile([CanBeNull]string key, [NotNull]string fileName) {
            // A non-null key names both the section handler setup and the storage provider setup.
            // An empty string is not null, so "" is used as the key as well.
            if (key != null) {
                this.sectionHandlerSetupKey = key;
                this.storageProviderSetupKey = key;
            } else {
                // With null, the defaults come from SectionSetup. They hold the same strings as
                // this class's obsolete constants.
                this.sectionHandlerSetupKey = SectionSetup.DefaultSectionHandlerKey;
                this.storageProviderSetupKey = SectionSetup.DefaultStorageProviderKey;
            }
            this.fileName = fileName;
            // File.Exists returns false for a null or unreadable path, so a null fileName also
            // ends here. The check runs only once, so a file deleted later goes unnoticed by this
            // object.
            if (!File.Exists(this.fileName)) {
                throw Tracer.ErrorException(Namespace.TraceCategory,
                        new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Configuration_ConfigFileNotExist, this.fileName), "fileName"));
            }
        }

        /// <summary>
        /// Gets the name of the file that store the configuration section.
        /// </summary>
        /// <value>The name of the file.</value>
        [NotNull]
        public string FileName {
            // Returns the path exactly as passed to the constructor; it is not made absolute or
            // normalized.
            get { return fileName; }
        }
        /// <summary>
        /// Name of file that stores configurations.
        /// </summary>
        private readonly string fileName;

        /// <summary>
        /// Gets the default section handler setup key used by this object.
        /// </summary>
        /// <value>The default section handler setup key.</value>
        [NotNull]
        public string SectionHandlerSetupKey {
            // Equals StorageProviderSetupKey whenever a key was supplied. The two differ only
            // under the defaults.
            get { return sectionHandlerSetupKey;  }
        }

        /// <summary>
        /// Gets the storage provider setup key used by this object.
        /// </summary>
        /// <value>The storage provider setup key.</value>
        [NotNull]
        public string StorageProviderSetupKey {
            get { return storageProviderSetupKey; }
        }

        ///<summary>
        ///Populates the specified setup.
        ///</summary>
        ///<param name="setup">The setup.</param>
        /// <example>
        /// Suppose we have a configuration XML Profile, with the file containing the section configuration (named CurrentProcessFilePath.config, in the home directory).
        /// <code>
        /// public void PopulateSetup(IConfigurationManagerSetup setup) {
        ///     if (setup == null) {
        ///         throw new ArgumentNullException("setup");
        ///     }
        /// 
        ///     ISectionSetup result = new SectionSetup(typeof(ConfigurationManagerSetup), millestoneVersion,
        ///                                             DefaultSectionHandlerKey, DefaultStorageProviderKey);
        ///     ISectionHandlerSetup handlerSetup = new SectionHandlerSetup(DefaultSectionHandlerKey,
        ///                                                                 typeof(XmlSectionHandler).FullName);
        ///     IStorageProviderSetup storageSetup = new StorageProviderSetup(DefaultStorageProviderKey,
        ///                                                                   typeof(XmlFileStorageProvider).FullName);
        ///     storageSetup.CustomParameters.Add("FileName", fileName);
        /// 
        ///     setup.Sections.Add(result);
        ///     setup.SectionHandlers.Add(handlerSetup);
        ///     setup.StorageProviders.Add(storageSetup);
        /// }
        /// </code>
        /// </example>
        public void PopulateSetup(IConfigurationManagerSetup setup) {
            // Checked before anything is added, so a null setup leaves nothing half populated.
            Guard.ArgumentNotNull(setup, "setup");

            // The section's refs are the same keys given to the two setups built next. All three
            // must share them for the section to find its handler and provider.
            ISectionSetup configSectionSetup = new SectionSetup(typeof(ConfigurationManagerSetup), SectionVersion,
                                                    this.sectionHandlerSetupKey, this.storageProviderSetupKey);
            ISectionHandlerSetup sectionHandlerSetup = new SectionHandlerSetup(this.sectionHandlerSetupKey,
                                                                        typeof(XmlSectionHandler).FullName);
            IStorageProviderSetup storageProviderSetup = new StorageProviderSetup(this.storageProviderSetupKey,
                                                                          typeof(XmlFileStorageProvider).FullName);
            // The file path reaches the storage provider setup only through this "FileName" custom
            // parameter.
            storageProviderSetup.CustomParameters.Add("FileName", this.fileName);

            // Each call adds three new entries with the same keys. Calling it twice on one setup
            // adds them again; what happens with the duplicates depends on those collections.
            setup.Sections.Add(configSectionSetup);
            setup.SectionHandlers.Add(sectionHandlerSetup);
            setup.StorageProviders.Add(storageProviderSetup);
        }

        /// <summary>
        /// Default section handler key to bind to for Xml based configuration sections.
        /// </summary>
        /// <remarks>
        /// This constant is obsolete. Use <see cref="SectionSetup.DefaultSectionHandlerKey"/> instead.
        /// </remarks>
        [System.Obsolete("Use SectionSetup.DefaultSectionHandlerKey instead")]
        public const string DefaultSectionHandlerKey = "__ProfileSectionHandler";
        /// <summary>
        /// Default storage provider key to bind to for Xml based files.
        /// </summary>
        /// <remarks>
        /// This constant is obsolete. Use <see cref="SectionSetup.DefaultStorageProviderKey"/> instead.
        /// </remarks>
        [System.Obsolete("Use SectionSetup.DefaultStorageProviderKey instead")]
        public const string DefaultStorageProviderKey = "__ProfileStorageProvider";
       
        /// <summary>
        /// Used as section version for Xml based setups.
        /// </summary>
        private const string SectionVersion = "1.0";

        /// <summary>
        /// Section handler setup key.
        /// </summary>
        private readonly string sectionHandlerSetupKey;
        /// <summary>
        /// Storage provifder setup key.
        /// </summary>
        private readonly string storageProviderSetupKey;

    }
}
