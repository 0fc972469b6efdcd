namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using System.Globalization;
    using System.IO;
    using Diagnostics;
    using Properties;

    /// <summary>
    ///  This <see cref="IConfigurationManagerProfile"/> is used to read a plain XML config file.
    /// </summary>
    /// <remarks>This profile provides a mechanism to read xml config files for [link SectionHandlerWithCode]. Previously there was no
    /// resonable mechanism provided in the framework. XmlConfigProfile allowed to read a config section from code.
    /// A developer could serialize a type to a section element. Up to now, this mechanism was also possible for
    /// SectionHandlerWithCode but it was required to complie and (azure load) a dll file. With the new
    /// implementation it is now easy to provide the following simple .xml file:   <source>
    /// <![CDATA[<?xml version="1.0" encoding="utf-8" ?>
    ///
    /// <TORDEREL>
    ///   <ConfigurationManagerSetup version="1.0" storageProvider="WCF-services" sectionHandler="WCF-services">
    ///     <SectionHandler name="WCF-services" type="Torderel.Framework.ConfigurationModel.XmlSectionHandler" />
    ///     <StorageProvider name="WCF-services" type="Torderel.Framework.ConfigurationModel.DefaultStorageProvider">
    ///       <Parameter name="FileName" value="application.WCF.config" />
    ///     </StorageProvider>
    ///
    ///     <Section version="1.0" type="[link ServiceRegistry]">
    ///       <ServiceRegistry>
    ///         <ClientRegistry>
    ///           <ClientComponent Registration="BillingServices-AdditionalBilling">
    ///             <Correlation Key="Torderel.Kernel.ServiceExplorer.Services.BillingService" />
    ///             <Correlation Key="Torderel.Kernel.Services.BillingService" />
    ///           </ClientComponent>
    ///           ............
    ///           </ClientRegistry>
    ///           <ServiceProviderRegistry>
    ///             <LocalEndpointRegistration EndpointId="BillingServices-AdditionalBilling" AuthorizeAccess="true">
    ///               <Types Client="0" Normal="1">
    ///                 <Contract Type="Torderel.Framework.ServiceModel.WorkspaceServiceRegistry" />
    ///                 <BindingContract Type="Torderel.Framework.ServiceModel.WorkspaceServiceRegistry" />
    ///               </Types>
    ///             </LocalEndpointRegistration>
    ///             ......
    ///           </ServiceProviderRegistry>
    ///       </ServiceRegistry>
    ///     </Section>
    ///   </ConfigurationManagerSetup>
    /// </TORDEREL>]]>
    /// </source> This simple config file allows to read serialized types that are stored in an ordinary xml
    /// file.</remarks>
    /// <seealso cref="IConfigurationManagerProfile"/>
    public sealed class LargeXmlConfigProfile : IConfigurationManagerProfile
    {
        [Obsolete("Use SectionSetup.DefaultSectionHandlerKey instead")]
        public const string DefaultSectionHandlerKey = "__ProfileSectionHandler";
        [Obsolete("Use SectionSetup.DefaultStorageProviderKey instead")]
        public const string DefaultStorageProviderKey = "__ProfileStorageProvider";
        /// <summary>
        /// The version string recorded in the section setup this profile adds.
        /// </summary>
        private const string SectionVersion = "1.0";

        private readonly string fileName;
        private readonly string sectionHandlerSetupKey;
        private readonly string storageProviderSetupKey;

        /// <summary>
        /// Initializes a new instance of the <see cref="LargeXmlConfigProfile"/> class.
        /// </summary>
        /// <param name="fileName">Path of the configuration file.</param>
        public LargeXmlConfigProfile
        (
            [NotNull] string fileName
        )
            : this(null, fileName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LargeXmlConfigProfile"/> class.
        /// </summary>
        /// <param name="key">The <see cref="SectionSetup.DefinitionKey"/>, which will be generated for this instance.
        /// In case of <c>null</c> <see cref="SectionSetup.DefaultStorageProviderKey"/> and
        /// <see cref="SectionSetup.DefaultSectionHandlerKey"/> will be used.</param>
        /// <param name="fileName">Path to the configuration file.</param>
        /// <exception cref="ArgumentException">If the provided <paramref name="fileName"/> does not exist.</exception>
        public LargeXmlConfigProfile(string key, [NotNull] string fileName)
        {
            // One key names both the handler setup and the provider setup; null falls back to the
            // two separate default keys.
            if (key != null)
            {
                this.sectionHandlerSetupKey = key;
                this.storageProviderSetupKey = key;
            }
            else
            {
                this.sectionHandlerSetupKey = SectionSetup.DefaultSectionHandlerKey;
                this.storageProviderSetupKey = SectionSetup.DefaultStorageProviderKey;
            }
            this.fileName = fileName;

            // The existence check runs once, at construction; a file deleted later is not detected
            // here.
            if (!File.Exists(fileName))
            {
                throw Tracer.ErrorException(
                    Namespace.TraceCategory,
                    new ArgumentException(
                            string.Format(CultureInfo.CurrentCulture, Resources.Configuration_ConfigFileNotExist, fileName), "fileName"));
            }
        }

        /// <summary>
        /// Gets the path to the custom configuration file.
        /// </summary>
        [NotNull]
        public string FileName
        {
            get { return this.fileName; }
        }

        /// <summary>
        /// Gets the setup key for section handler.
        /// </summary>
        [NotNull]
        public string SectionHandlerSetupKey
        {
            get { return this.sectionHandlerSetupKey; }
        }

        /// <summary>
        /// Gets the setup key for storage provider.
        /// </summary>
        [NotNull]
        public string StorageProviderSetupKey
        {
            get { return this.storageProviderSetupKey; }
        }

        /// <summary>
        /// Populates configuration setup with setup information needed by profile.
        /// </summary>
        /// <param name="setup">The configuration setup applying this profile.</param>
        public void PopulateSetup(IConfigurationManagerSetup setup)
        {
            // Adds one section, one handler setup and one provider setup, all linked by the setup
            // keys; calling it twice adds duplicates.
            Guard.ArgumentNotNull(setup, nameof(setup));

            ISectionSetup sectionSetup = new SectionSetup(typeof(ConfigurationManagerSetup), SectionVersion, this.sectionHandlerSetupKey, this.storageProviderSetupKey);
            ISectionHandlerSetup sectionHandlerSetup = new SectionHandlerSetup(this.sectionHandlerSetupKey, typeof(XmlSectionHandler).FullName);
            // LargeXmlFileStorageProvider reads its path from the FileName custom parameter added
            // below.
            IStorageProviderSetup storageProviderSetup = new StorageProviderSetup(this.storageProviderSetupKey, typeof(LargeXmlFileStorageProvider).FullName);

            storageProviderSetup.CustomParameters.Add("FileName", this.fileName);

            setup.Sections.Add(sectionSetup);
            setup.SectionHandlers.Add(sectionHandlerSetup);
            setup.StorageProviders.Add(storageProviderSetup);
        }
    }
}
