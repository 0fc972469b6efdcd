namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using Diagnostics;
    using Properties;

    /// <summary>
    /// <see cref="AppConfigProfile"/> is the default setup configuration which is used
    /// when the application is powered up.
    /// </summary>
    public sealed class AppConfigProfile : IConfigurationManagerProfile
    {
        [Obsolete("Use SectionSetup.DefaultSectionHandlerKey instead")]
        public const string DefaultSectionHandlerKey = "__ProfileSectionHandler";
        [Obsolete("Use SectionSetup.DefaultStorageProviderKey instead")]
        public const string DefaultStorageProviderKey = "__ProfileStorageProvider";

        /// <summary>
        /// Version given to the configuration manager's own section.
        /// </summary>
        private const string SectionVersion = "1.0";

        void IConfigurationManagerProfile.PopulateSetup(IConfigurationManagerSetup setup)
        {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Populating configuration manager settings.");

            // The guard runs after the trace call, so a null setup is still logged as a populate
            // attempt.
            Guard.ArgumentNotNull(setup, "setup");

            ISectionSetup section = new SectionSetup(typeof(ConfigurationManagerSetup), SectionVersion, SectionSetup.DefaultSectionHandlerKey, SectionSetup.DefaultStorageProviderKey);
            // Each entry is added only if missing, so any section, handler or provider the setup
            // already has is kept and this profile fills in only the gaps.
            if (!setup.Sections.Contains(section))
            {
                setup.Sections.Add(section);
            }
            if (!setup.SectionHandlers.Contains(SectionSetup.DefaultSectionHandlerKey))
            {
                setup.SectionHandlers.Add(new SectionHandlerSetup(SectionSetup.DefaultSectionHandlerKey, typeof(XmlSectionHandler).FullName));
            }
            if (!setup.StorageProviders.Contains(SectionSetup.DefaultStorageProviderKey))
            {
                setup.StorageProviders.Add(new StorageProviderSetup(SectionSetup.DefaultStorageProviderKey, typeof(AppConfigStorageProvider).FullName));
            }
        }
    }
}
