using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Utility;
using Torderel.Framework.WorkItemModel;
using System.Xml.XPath;
using System.Xml;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Implementation of <see cref="IStorageProvider"/> to read configuration from an XML resource stream.
    /// </summary>
    public sealed class ResourceStreamStorageProvider
        : IStorageProvider, IControlCaching
    {
        /// <summary>
        /// Custom parameter key name to specify XML resource name.
        /// </summary>
        public const string ResourceNameKey = "ResourceName";

        /// <summary>
        /// Custom parameter key name to specify assembly name.
        /// </summary>
        public const string AssemblyNameKey = "AssemblyName";

        private const string AssemblyCodebaseKey = "Path";

        /// <summary>
        /// Custom parameter key name to specify whether XML content should be cached or not.
        /// </summary>
        public const string CustomParameterNameForNoXmlCachingKey = "NoXmlCaching";


        /// <summary>
        /// Sections are found by their "section" attribute on any direct child of the configuration
        /// root, not by element name.
        /// </summary>
        private const string SectionDataXPath = @"/configuration/*[@section=""{0}""]";

        private const string SectionItemsXPath = "./{0}sectionItem";

        /// <summary>
        /// The "{0}" prefix is "solveria:" when the section has a namespace, because XPath does not
        /// match unprefixed names against a default namespace.
        /// </summary>
        private const string KeyedSectionItemXPath = "./{0}sectionItem[@key=\"{1}\"]";

        private const string SectionNameAttribute = "section";

        private const string KeyAttribute = "key";

        private string sectionName;

        private string resourceName;

        private string assemblyName;

        private string assemblyCodebase;

        /// <summary>
        /// Used only to find the assembly loader service on first load.
        /// </summary>
        private readonly WorkItem workItem;

        private DefaultAssemblyLoadingStrategy loadingStrategy;

        private XmlDocumentRepository documentRepository;

        /// <summary>
        /// Tracks whether this instance already holds a reference in the shared repository, so only
        /// the first lookup counts one.
        /// </summary>
        private bool registeredInDocumentRepository;

        private bool noXmlCaching;

        private string resourceIdentifier;

        #region IStoreageProvider Members

        /// <summary>
        /// Occurs when the section data was changed by this provider.
        /// </summary>
        private event EventHandler<SectionDataChangedEventArgs> SectionDataChanged;

        event EventHandler<SectionDataChangedEventArgs> IStorageProvider.SectionDataChanged
        {
            add { SectionDataChanged += value; }
            remove { SectionDataChanged -= value; }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceStreamStorageProvider"/> class.
        /// </summary>
        [InjectionConstructor]
        public ResourceStreamStorageProvider(
            [ServiceDependency] WorkItem workItem,
            [Dependency(Name = "xmlfilestorage://xmldocumentrepository",
                        NotPresentBehavior = ObjectBuilder.NotPresentBehavior.CreateNew,
                        SearchMode = SearchMode.Local)]
            XmlDocumentRepository repository)
        {
            this.workItem = workItem;
            documentRepository = repository;
        }

        /// <summary>
        /// Configures the instance with the specified setup.
        /// </summary>
        /// <param name="section">The section setup whose entries are handled by this instance.</param>
        /// <param name="setup">The storage provider setup.</param>
        /// <exception cref="ConfigurationException">Setup incompleted.</exception>
        public void Init(ISectionSetup section, IStorageProviderSetup setup)
        {
            // The parameter name passed is the "section" constant string.
            Guard.ArgumentNotNull(section, SectionNameAttribute);
            Guard.ArgumentNotNull(setup, "setup");

            sectionName = section.Key;

            // Resource name
            object parmObj;
            if (!setup.CustomParameters.TryGetValue(ResourceNameKey, out parmObj))
            {
                throw Tracer.ErrorException(Namespace.TraceCategory,
                    new ConfigurationException(
                        string.Format(CultureInfo.CurrentCulture, Resources.Configuration_NoDataSource, section.Key)));
            }
            // A value that is not a string becomes null, and the AssemblyName constructor below
            // then fails.
            resourceName = parmObj as string;

            // Assembly name
            if (!setup.CustomParameters.TryGetValue(AssemblyNameKey, out parmObj))
            {
                throw Tracer.ErrorException(Namespace.TraceCategory,
                    new ConfigurationException(
                        string.Format(CultureInfo.CurrentCulture, Resources.Configuration_NoDataSource, section.Key)));
            }
            assemblyName = parmObj as string;

            // Assembly codebase
            if (setup.CustomParameters.TryGetValue(AssemblyCodebaseKey, out parmObj))
            {
                assemblyCodebase = parmObj as string;
            }

            var assembly = new AssemblyName(assemblyName);
            // The key joins the resource and the full assembly name, so providers reading the same
            // resource share one cached document.
            resourceIdentifier = resourceName + '&' + assembly.FullName;

            // Flag to avoid caching and unnecessary locks since resource may be reloaded
            noXmlCaching = setup.CustomParameters.TryGetValue(CustomParameterNameForNoXmlCachingKey, out parmObj)
                && "true".Equals(parmObj as string, StringComparison.OrdinalIgnoreCase);

            Tracer.Write(Level.Information, Namespace.TraceCategory,
                "Init done for section '{0}'", sectionName);
        }

        /// <summary>
        /// Reads the specified section/key data from an XML resource (with caching).
        /// </summary>
        /// <param name="protocol">The embedded protocol.</param>
        /// <param name="key">The key of the section to read.</param>
        /// <returns>
        /// Returns <c>true</c> if specified section/key was found; otherwise <c>false</c>.
        /// </returns>
        public bool Read(object protocol, object key)
        {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Reading section '{0}'", sectionName);

            XPathNavigator xmlDoc = GetXmlDocument();

            var nsm = new XmlNamespaceManager(xmlDoc.NameTable);

            string xpath = string.Format(CultureInfo.InvariantCulture, SectionDataXPath, sectionName);
            XPathNavigator sectionNode = xmlDoc.SelectSingleNode(xpath, nsm);
            // A null key reads the whole section element; with a key, one sectionItem whose key
            // attribute matches is selected.
            if (sectionNode != null && key != null)
            {
                nsm.AddNamespace("solveria", sectionNode.NamespaceURI);
                xpath = string.Format(CultureInfo.InvariantCulture, KeyedSectionItemXPath,
                    (!string.IsNullOrEmpty(sectionNode.NamespaceURI) ? "solveria:" : string.Empty), key.ToString());
                sectionNode = sectionNode.SelectSingleNode(xpath, nsm);
            }

            // Return if no nodes could be read
            if (sectionNode == null)
            {
                return false;
            }

            // The protocol must be an XmlProtocol; any other type causes a null reference when it
            // is filled below.
            var xmlProtocol = protocol as XmlProtocol;

            // Read non-built-in attributes
            if (sectionNode.MoveToFirstAttribute())
            {
                do
                {
                    // The section and key attributes only locate the data and are not copied into
                    // the protocol.
                    if (!sectionNode.Name.Equals(SectionNameAttribute, StringComparison.Ordinal)
                        && !sectionNode.Name.Equals(KeyAttribute, StringComparison.Ordinal))
                    {
                        xmlProtocol.DataAttributes.Add(sectionNode.Name, sectionNode.Value);
                    }
                }
                while (sectionNode.MoveToNextAttribute());
                // Attribute iteration moves the navigator off the element, so it must return
                // before moving to the child.
                sectionNode.MoveToParent();
            }

            // Read content (first child node should be the content node)
            sectionNode.MoveToChild(XPathNodeType.Element);
            xmlProtocol.XmlData = sectionNode;

            return true;
        }

        /// <summary>
        /// Reads all previously stored section keys from an XML resource (with caching).
        /// </summary>
        /// <returns>
        /// Array of stored keys or <c>null</c> if there are no sections.
        /// </returns>
        public object[] ReadKeys()
        {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Reading section keys '{0}'", sectionName);

            XPathNavigator xmlDoc = GetXmlDocument();
            var nsm = new XmlNamespaceManager(xmlDoc.NameTable);

            string xpath = string.Format(CultureInfo.InvariantCulture, SectionDataXPath, sectionName);
            XPathNavigator sectionNode = xmlDoc.SelectSingleNode(xpath, nsm);
            XPathNodeIterator secItNodes = null;
            if (sectionNode != null)
            {
                nsm.AddNamespace("solveria", sectionNode.NamespaceURI);
                xpath = string.Format(CultureInfo.InvariantCulture, SectionItemsXPath,
                    (!string.IsNullOrEmpty(sectionNode.NamespaceURI) ? "solveria:" : string.Empty));
                secItNodes = sectionNode.Select(xpath, nsm);
            }

            // Return no nodes could be read
            if (secItNodes == null)
            {
                // Null only when the section is missing; a section without items gives an empty
                // array.
                return null;
            }

            // Read all items
            var keyList = new ArrayList(secItNodes.Count);
            foreach (XPathNavigator node in secItNodes)
            {
                // Items without a key attribute are skipped.
                string key = node.GetAttribute(KeyAttribute, string.Empty);
                if (!string.IsNullOrEmpty(key))
                {
                    keyList.Add(key);
                }
            }

            return keyList.ToArray();
        }

        /// <summary>
        /// Not implemented since XML resources are read-only.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <param name="key">The key of the section to write.</param>
        /// <exception cref="ConfigurationException">Not implemented.</exception>
        public void Write(object protocol, object key)
        {
            throw Tracer.WarningException(Namespace.TraceCategory, new ConfigurationException(
                string.Format(CultureInfo.CurrentCulture, Resources.Configuration_WriteNotSupported, GetType().FullName)));
        }

        /// <summary>
        /// This provider is acting weak which tells the manager that this instance could ever change the section data.
        /// </summary>
        public bool IsLocked
        {
            get { return false; }
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Reset event handlers when this instance will be disposed, otherwise the eventhandler could not
                // be called because the provider would become stale.
                SectionDataChanged = null;

                if (documentRepository != null && resourceIdentifier != null)
                {
                    // The repeated check inside the lock guards against another thread changing
                    // the shared repository between the check and the release.
                    lock (documentRepository.SyncRoot)
                    {
                        if (registeredInDocumentRepository && documentRepository != null && resourceIdentifier != null)
                        {
                            // Releases this provider's reference so the shared document can be
                            // freed once all users have let go.
                            documentRepository.ReleaseXmlDocument(resourceIdentifier);
                        }

                        documentRepository = null;
                        resourceIdentifier = null;
                        registeredInDocumentRepository = false;
                    }
                }
            }
        }

        private XPathNavigator GetXmlDocument()
        {
            XPathNavigator docNav = null;
            // With caching turned off, the resource is parsed again on every read and the shared
            // repository is never locked.
            if (documentRepository != null && !noXmlCaching)
            {
                // Get document from document repository (zero count referencing if it's not the first time)
                lock (documentRepository.SyncRoot)
                {
                    docNav = documentRepository.GetXmlDocument<XPathNavigator>(
                        resourceIdentifier, !registeredInDocumentRepository);
                    if (docNav == null)
                    {
                        docNav = GetDocumentFromResourceStream();
                        // The document is parsed and added under the lock, so concurrent providers
                        // for the same resource parse it only once.
                        documentRepository.AddXmlDocument(resourceIdentifier, docNav);
                    }
                    registeredInDocumentRepository = true;
                }
            }
            else
            {
                docNav = GetDocumentFromResourceStream();
            }

            return docNav;
        }

        private XPathNavigator GetDocumentFromResourceStream()
        {
            Assembly assembly = LoadAssembly();
            // The resource name is case-sensitive; a missing resource gives a null stream, and the
            // XPathDocument constructor then fails.
            Stream resourceStream = assembly.GetManifestResourceStream(resourceName);

            return new XPathDocument(resourceStream).CreateNavigator();
        }

        private Assembly LoadAssembly()
        {
            // We need a load strategy
            if (loadingStrategy == null)
            {
                IAssemblyLoaderService loaderService = workItem.Services.Get<IAssemblyLoaderService>();
                if (loaderService != null)
                {
                    loadingStrategy = new DefaultAssemblyLoadingStrategy(loaderService);
                }
            }

            if (loadingStrategy != null)
            {
                Tracer.Information(Namespace.TraceCategory,
                    "Try loading assembly '{0}' using default loading strategy.", assemblyName);

                return loadingStrategy.LoadAssembly(assemblyName, assemblyCodebase);
            }

            Assembly assembly;
            // From code base path (no loader service specified)
            if (assemblyCodebase != null)
            {
                Tracer.Information(
                    Namespace.TraceCategory, "Try loading assembly '{0}' from codebase '{1}'.", assemblyName,
                    assemblyCodebase);

                var assemblyNameInfo = new AssemblyName(assemblyName);
                // A .dll is tried first, then a .exe with the same simple name in the codebase
                // directory.
                string assemblyPath = Path.Combine(assemblyCodebase, assemblyNameInfo.Name + ".dll");

                if (!File.Exists(assemblyPath))
                {
                    assemblyPath = Path.Combine(assemblyCodebase, assemblyNameInfo.Name + ".exe");
                    if (!File.Exists(assemblyPath))
                    {
                        throw new ConfigurationException(
                            string.Format(
                                CultureInfo.CurrentCulture, Resources.FileNotFoundInSearchPath, assemblyNameInfo.FullName,
                                assemblyCodebase));
                    }
                }

                assembly = Assembly.LoadFrom(assemblyPath);
            }
                // Probing privatePath
            else
            {
                Tracer.Information(Namespace.TraceCategory, "Probing for assembly '{0}'.", assemblyName);
                assembly = Assembly.Load(assemblyName);
                if (assembly == null)
                {
                    throw new ConfigurationException(
                        string.Format(
                            CultureInfo.CurrentCulture, Resources.FileNotFoundInSearchPath, assemblyName, string.Empty));
                }
            }

            return assembly;
        }
    }
}
