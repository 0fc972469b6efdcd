namespace Torderel.Framework.ConfigurationModel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml.Serialization;
    using Collections;
    using Diagnostics;
    using Properties;

    /// <summary>
    /// Default implemenation of the <see cref="IConfigurationManagerSetup"/>.
    /// The client should use this class by himself, because he can validate the 
    /// settings in his own way.
    /// </summary>
    [ConfigurationSerializable(typeof(ConfigurationManagerSetupXml), UseTokenReplacer = false)]
    public sealed class ConfigurationManagerSetup : IConfigurationManagerSetup, IConfigurationSerializable
    {
        bool cleanupCache;
        readonly IKeyedObjectCollection<ISectionSetup> sections = new KeyedObjectCollection<ISectionSetup>();
        readonly IKeyedObjectCollection<ISectionHandlerSetup> sectionHandlers = new KeyedObjectCollection<ISectionHandlerSetup>();
        readonly IKeyedObjectCollection<IStorageProviderSetup> storageProviders = new KeyedObjectCollection<IStorageProviderSetup>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationManagerSetup"/> class.
        /// </summary>
        public ConfigurationManagerSetup()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationManagerSetup"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public ConfigurationManagerSetup([NotNull] object data)
        {
            Guard.ArgumentNotNull(data, nameof(data));

            if (data.GetType() == typeof(ConfigurationManagerSetupXml))
            {
                LoadSetup((ConfigurationManagerSetupXml)data);
            }
            else
            {
                throw Tracer.ErrorException(Namespace.TraceCategory,
                    new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    Resources.Configuration_InvalidArgument, (data != null) ? data.GetType() : data)));
            }
        }

        /// <summary>
        /// Gets the flag if the cache should be cleaned up. This is important if properties
        /// changed, for instance. This can be triggered by the <see cref="ServicePulse"/> mechanism.
        /// </summary>
        /// <value><c>true</c> if cache is to be cleaned up; otherwise, <c>false</c>.</value>
        public bool CleanupCache {
            get => cleanupCache;
            set => cleanupCache = value;
        }

        /// <summary>
        /// Gets the collection of all section setup objects.
        /// </summary>
        /// <value>The sections.</value>
        public IKeyedObjectCollection<ISectionSetup> Sections => sections;

        /// <summary>
        /// Gets the collection of all section handler setup objects.
        /// </summary>
        /// <value>The sectionHandlers.</value>
        public IKeyedObjectCollection<ISectionHandlerSetup> SectionHandlers => sectionHandlers;

        /// <summary>
        /// Gets the collection of all storage provider setup objects.
        /// </summary>
        /// <value>The storageProviders.</value>
        public IKeyedObjectCollection<IStorageProviderSetup> StorageProviders => storageProviders;

        public object GetConfigurationData() {
            var config = new ConfigurationManagerSetupXml();
            SaveSetup(config);
            return config;
        }

        void LoadSetup(ConfigurationManagerSetupXml setupXml)
        {
            sections.Clear();
            sectionHandlers.Clear();
            storageProviders.Clear();
            cleanupCache = setupXml.CleanupCache;

            if (setupXml.Sections != null)
            {
                foreach (SectionSetupXml data in setupXml.Sections)
                {
                    var section = new SectionSetup(data.TypeName, data.Version, data.SectionHandlerRef, data.StorageProviderRef);
                    if (data.CustomParameters != null)
                    {
                        foreach (CustomParameterXml row in data.CustomParameters)
                        {
                            section.CustomParameters.Add(row.Key, row.Value);
                        }
                    }
                    sections.Add(section);
                }
            }

            if (setupXml.SectionHandlers != null)
            {
                foreach (SectionHandlerSetupXml data in setupXml.SectionHandlers)
                {
                    var sectionHandler = new SectionHandlerSetup(data.Key, data.TypeKeyRef, data.ProtocolTypeKeyRef);
                    if (data.CustomParameters != null)
                    {
                        foreach (CustomParameterXml row in data.CustomParameters)
                        {
                            sectionHandler.CustomParameters.Add(row.Key, row.Value);
                        }
                    }
                    sectionHandlers.Add(sectionHandler);
                }
            }

            if (setupXml.StorageProviders != null)
            {
                foreach (StorageProviderSetupXml data in setupXml.StorageProviders)
                {
                    var storageProvider = new StorageProviderSetup(data.Key, data.TypeKeyRef, data.ProtocolTypeKeyRef);
                    if (data.CustomParameters != null)
                    {
                        foreach (CustomParameterXml row in data.CustomParameters)
                        {
                            storageProvider.CustomParameters.Add(row.Key, row.Value);
                        }
                    }
                    storageProviders.Add(storageProvider);
                }
            }
        }

        void SaveSetup(ConfigurationManagerSetupXml setupXml)
        {
            setupXml.CleanupCache = cleanupCache;

            setupXml.Sections = new SectionSetupXml[sections.Count];
            {
                int counter = 0;
                SectionSetupXml setupRow;
                foreach (ISectionSetup section in sections)
                {
                    setupRow = new SectionSetupXml();
                    setupRow.TypeName = section.Key;
                    setupRow.Version = section.Version;
                    setupRow.SectionHandlerRef = section.SectionHandlerRef;
                    setupRow.StorageProviderRef = section.StorageProviderRef;
                    setupRow.CustomParameters = new CustomParameterXml[section.CustomParameters.Count];
                    {
                        int counter2 = 0;
                        foreach (KeyValuePair<string, object> customParameter in section.CustomParameters)
                        {
                            setupRow.CustomParameters[counter2] = new CustomParameterXml();
                            setupRow.CustomParameters[counter2].Key = customParameter.Key;
                            setupRow.CustomParameters[counter2].Value = customParameter.Value.ToString();
                            counter2++;
                        }
                    }
                    setupXml.Sections[counter] = setupRow;
                    counter++;
                }
            }

            setupXml.SectionHandlers = new SectionHandlerSetupXml[sectionHandlers.Count];
            {
                int counter = 0;
                SectionHandlerSetupXml setupRow;
                foreach (ISectionHandlerSetup sectionHandler in sectionHandlers)
                {
                    setupRow = new SectionHandlerSetupXml();
                    setupRow.Key = sectionHandler.Key;
                    setupRow.TypeKeyRef = sectionHandler.ImplementerTypeRef != null ? sectionHandler.ImplementerTypeRef : string.Empty;
                    setupRow.ProtocolTypeKeyRef = sectionHandler.ManagerProtocolTypeRef != null ? sectionHandler.ManagerProtocolTypeRef : string.Empty;
                    setupRow.CustomParameters = new CustomParameterXml[sectionHandler.CustomParameters.Count];
                    {
                        int counter2 = 0;
                        foreach (KeyValuePair<string, object> customParameter in sectionHandler.CustomParameters)
                        {
                            setupRow.CustomParameters[counter2] = new CustomParameterXml();
                            setupRow.CustomParameters[counter2].Key = customParameter.Key;
                            setupRow.CustomParameters[counter2].Value = customParameter.Value.ToString();
                            counter2++;
                        }
                    }
                    setupXml.SectionHandlers[counter] = setupRow;
                    counter++;
                }
            }

            setupXml.StorageProviders = new StorageProviderSetupXml[storageProviders.Count];
            {
                int counter = 0;
                StorageProviderSetupXml setupRow;
                foreach (IStorageProviderSetup storageProvider in storageProviders)
                {
                    setupRow = new StorageProviderSetupXml();
                    setupRow.Key = storageProvider.Key;
                    setupRow.TypeKeyRef = storageProvider.ImplementerTypeRef != null ? storageProvider.ImplementerTypeRef : string.Empty;
                    setupRow.ProtocolTypeKeyRef = storageProvider.ManagerProtocolTypeRef != null ? storageProvider.ManagerProtocolTypeRef : string.Empty;
                    setupRow.CustomParameters = new CustomParameterXml[storageProvider.CustomParameters.Count];
                    {
                        int counter2 = 0;
                        foreach (KeyValuePair<string, object> customParameter in storageProvider.CustomParameters)
                        {
                            setupRow.CustomParameters[counter2] = new CustomParameterXml();
                            setupRow.CustomParameters[counter2].Key = customParameter.Key;
                            setupRow.CustomParameters[counter2].Value = customParameter.Value.ToString();
                            counter2++;
                        }
                    }
                    setupXml.StorageProviders[counter] = setupRow;
                    counter++;
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
    [Serializable]
    [XmlRootAttribute("configurationManager")]
    [XmlSerializerAssemblyAttribute()]
    public class ConfigurationManagerSetupXml
    {
		
        /// <remarks/>
        [XmlArray("sections")]
        [XmlArrayItem("section")]
        public SectionSetupXml[] Sections
        {
            get
            {
                return this.sections;
            }
            set
            {
                this.sections = value;
            }
        }
		
        /// <remarks/>
        [XmlArray("sectionHandlers")]
        [XmlArrayItem("sectionHandler")]
        public SectionHandlerSetupXml[] SectionHandlers
        {
            get
            {
                return this.sectionHandlers;
            }
            set
            {
                this.sectionHandlers = value;
            }
        }
		
        /// <remarks/>
        [XmlArrayItem("storageProvider")]
        [XmlArray("storageProviders")]
        public StorageProviderSetupXml[] StorageProviders
        {
            get
            {
                return this.storageProviders;
            }
            set
            {
                this.storageProviders = value;
            }
        }
		
        /// <remarks/>
        [XmlAttribute("cleanupCache")]
        public bool CleanupCache {
            get => cleanupCache;
            set => cleanupCache = value;
        }

        private SectionSetupXml[] sections;
		
        private SectionHandlerSetupXml[] sectionHandlers;
		
        private StorageProviderSetupXml[] storageProviders;
		
        private bool cleanupCache = true;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
    [Serializable]
    public class SectionSetupXml
    {
		
        /// <remarks/>
        [XmlAttribute("typeName")]
        public string TypeName {
            get => typeName;
            set => typeName = value;
        }
		
        /// <remarks/>
        [XmlAttribute("version")]
        public string Version {
            get => version;
            set => version = value;
        }
		
        /// <remarks/>
        [XmlAttribute("sectionHandlerRef")]
        public string SectionHandlerRef {
            get => sectionHandlerRef;
            set => sectionHandlerRef = value;
        }
		
        /// <remarks/>
        [XmlAttribute("storageProviderRef")]
        public string StorageProviderRef {
            get => storageProviderRef;
            set => storageProviderRef = value;
        }
		
        /// <remarks/>
        [XmlArray("customParameters")]
        [XmlArrayItem("customParameter")]
        public CustomParameterXml[] CustomParameters
        {
            get
            {
                return this.customParameters;
            }
            set
            {
                this.customParameters = value;
            }
        }
		
        private string typeName;
		
        private string version;
		
        private string sectionHandlerRef = SectionSetup.DefaultSectionHandlerKey;
		
        private string storageProviderRef = SectionSetup.DefaultStorageProviderKey;
		
        private CustomParameterXml[] customParameters;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
    [Serializable]
    public class SectionHandlerSetupXml
    {
		
        /// <remarks/>
        [XmlAttribute("key")]
        public string Key {
            get => key;
            set => key = value;
        }
		
        /// <remarks/>
        [XmlAttribute("typeKeyRef")]
        public string TypeKeyRef {
            get => typeKeyRef;
            set => typeKeyRef = value;
        }
		
        /// <remarks/>
        [XmlAttribute("protocolTypeKeyRef")]
        public string ProtocolTypeKeyRef {
            get => protocolTypeKeyRef;
            set => protocolTypeKeyRef = value;
        }
		
        /// <remarks/>
        [XmlArray("customParameters")]
        [XmlArrayItem("customParameter")]
        public CustomParameterXml[] CustomParameters
        {
            get
            {
                return this.customParameters;
            }
            set
            {
                this.customParameters = value;
            }
        }
		
        private string key;
		
        private string typeKeyRef;
		
        private string protocolTypeKeyRef;
		
        private CustomParameterXml[] customParameters;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
    [Serializable]
    public class StorageProviderSetupXml
    {
		
        /// <remarks/>
        [XmlAttribute("key")]
        public string Key {
            get => key;
            set => key = value;
        }
		
        /// <remarks/>
        [XmlAttribute("typeKeyRef")]
        public string TypeKeyRef {
            get => typeKeyRef;
            set => typeKeyRef = value;
        }
		
        /// <remarks/>
        [XmlAttribute("protocolTypeKeyRef")]
        public string ProtocolTypeKeyRef {
            get => protocolTypeKeyRef;
            set => protocolTypeKeyRef = value;
        }
		
        /// <remarks/>
        [XmlArray("customParameters")]
        [XmlArrayItem("customParameter")]
        public CustomParameterXml[] CustomParameters
        {
            get
            {
                return this.customParameters;
            }
            set
            {
                this.customParameters = value;
            }
        }
		
        private string key;
		
        private string typeKeyRef;
		
        private string protocolTypeKeyRef;
		
        private CustomParameterXml[] customParameters;
    }

    /// <remarks/>
    [XmlRootAttribute(Namespace="urn:Torderel/Framework/ConfigurationModel")]
    [Serializable]
    public class CustomParameterXml
    {
		
        /// <remarks/>
        [XmlAttribute("key")]
        public string Key {
            get => paramKey;
            set => paramKey = value;
        }
		
        /// <remarks/>
        [XmlAttribute("value")]
        public string Value {
            get => paramValue;
            set => paramValue = value;
        }
		
        private string paramKey;
        
        private string paramValue;
    }
}
