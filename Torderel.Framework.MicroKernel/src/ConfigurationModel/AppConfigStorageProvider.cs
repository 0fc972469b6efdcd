using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    ///   Provides an implementation of a storage provider for reading a <see cref="RootFrameworkConfigurationSection"/> from a .NET
    ///   configuration file (app.config or web.config).
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public sealed class AppConfigStorageProvider :
        IStorageProvider,
        IControlCaching,
        IDisposable
    {
        #region Fields

        private const string RootSectionKey = "RootSection";
        private const string DefaultRootSectionName = "frameworkConfiguration";

        private const string SectionDataXPath = "./*[@section=\"{0}\"]";
        /// <summary>
        /// {0} is either "solveria:" or empty, depending on whether the section element has a namespace.
        /// </summary>
        private const string SectionItemsXPath = "./{0}sectionItem";
        private const string KeyedSectionItemXPath = "./{0}sectionItem[@key=\"{1}\"]";

        private const string SectionNameAttribute = "section";
        private const string KeyAttribute = "key";

        private string sectionName;
        private event EventHandler<SectionDataChangedEventArgs> onSectionDataChanged;
        private string rootSectionName;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the storage provider.
        /// </summary>
        /// <value>
        /// The storage provider.
        /// </value>
        [NotNull]
        public IStorageProvider AsStorageProvider
        {
            get { return this; }
        }

        #endregion

        #region IStorageProvider Implementation

        event EventHandler<SectionDataChangedEventArgs> IStorageProvider.SectionDataChanged
        {
            add { onSectionDataChanged += value; }
            remove { onSectionDataChanged -= value; }
        }

        /// <summary>
        ///   Initializes the XmlSectionProvider.
        /// </summary>
        /// <param name="section">
        ///   The <see cref="ISectionSetup"/> instance which defines a configuration section
        ///   and provides basic information this provider to work with.
        /// </param>
        /// <param name="setup">
        ///   The configured <see cref="IStorageProviderSetup"/>.
        /// </param>
        void IStorageProvider.Init([NotNull] ISectionSetup section, [NotNull] IStorageProviderSetup setup)
        {
            Guard.ArgumentNotNull(setup, "setup");
            Guard.ArgumentNotNull(section, "section");

            // Only XmlProtocol is supported, because Read fills XmlProtocol members.
            if (setup.ManagerProtocolTypeRef != typeof (XmlProtocol).FullName)
            {
                throw Tracer.ErrorException(Namespace.TraceCategory,
                                            new ConfigurationException(
                                                    String.Format(CultureInfo.CurrentCulture,
                                                                  Resources.Configuration_ProtocolNotSupported,
                                                                  setup.ManagerProtocolTypeRef, section.Key))
                    );
            }

            sectionName = section.Key;
            // If RootSection is present but not a string, the root name becomes null.
            rootSectionName = setup.CustomParameters.ContainsKey(RootSectionKey) 
                ? setup.CustomParameters[RootSectionKey] as string
                : DefaultRootSectionName;

            Tracer.Write(Level.Information, Namespace.TraceCategory, "Init done for section '{0}'", sectionName);
        }

        /// <summary>
        ///   Reads the specified section data in the specified protocol.
        /// </summary>
        /// <param name="protocol">
        ///   The <see cref="XmlProtocol"/> to write to.
        /// </param>
        /// <param name="key">
        ///   The key to read the section data for.
        /// </param>
        /// <returns>
        ///   <see langword="true"/> if data has been read, otherwise <see langword="false"/>.
        /// </returns>
        /// <exception cref="RuntimeException">
        ///   if reading failed.
        /// </exception>
        bool IStorageProvider.Read(object protocol, object key)
        {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Reading section '{0}'", sectionName);
            FrameworkConfigurationSection section;

            XPathNavigator navigator;
            XmlProtocol xmlProtocol;

            try
            {
                // GetSection may cache its result, so edits to the config file do not show up
                // here.
                object config = System.Configuration.ConfigurationManager.GetSection(rootSectionName);

                section = config as FrameworkConfigurationSection;

                // Always check the type
                if ((config != null) && (section == null))
                {
                    // A wrong section type is only logged. Section stays null and Read returns
                    // false.
                    Tracer.Write(Level.Error, Namespace.TraceCategory,
                                 "Root section '{0}' has wrong type.\nExpected: '{1}'\nActual: '{2}'", rootSectionName,
                                 typeof (FrameworkConfigurationSection).AssemblyQualifiedName,
                                 config.GetType().AssemblyQualifiedName);
                }
            }
            catch (ConfigurationErrorsException e)
            {
                // Config file errors are rethrown as a ConfigurationException that wraps the
                // original.
                throw new ConfigurationException(MessageIds.SOLVERIA00011, LocalizableResources.SOLVERIA00011, ExceptionMessagePriority.High, e);
            }

            navigator = null;
            // Select section's data in xml
            if (section != null && section.XmlData != null && section.XmlData.NameTable != null)
            {
                XmlNamespaceManager namespaceManager = new XmlNamespaceManager(section.XmlData.NameTable);
                string xPath = string.Format(CultureInfo.InvariantCulture, SectionDataXPath, sectionName);
                navigator = section.XmlData.SelectSingleNode(xPath, namespaceManager);

                if (navigator != null && key != null)
                {
                    // XPath 1.0 matches unprefixed names only in no namespace, so a prefix is
                    // bound to the section's namespace before selecting items.
                    namespaceManager.AddNamespace("solveria", navigator.NamespaceURI);

                    // Select section's items xml data
                    xPath = string.Format(CultureInfo.InvariantCulture, KeyedSectionItemXPath,
                                          (string.IsNullOrEmpty(navigator.NamespaceURI) ? string.Empty : "solveria:"),
                                          key);
                    // Example: key "a" in a namespaced section gives ./solveria:sectionItem[@key="a"].
                    // If no such item exists, the navigator is null and Read returns false.
                    navigator = navigator.SelectSingleNode(xPath, namespaceManager);
                }
            }

            if (navigator == null)
            {
                return false;
            }

            xmlProtocol = protocol as XmlProtocol;

            // Transfer attributes of section into xml protocol, except of "section"-attribute
            if (navigator.MoveToFirstAttribute())
            {
                do
                {
                    // The section and key attributes identify the node, so they are not copied as
                    // data.
                    if (!(navigator.Name.Equals(SectionNameAttribute) || navigator.Name.Equals(KeyAttribute))
                        && xmlProtocol != null)
                    {
                        xmlProtocol.DataAttributes.Add(navigator.Name, navigator.Value);
                    }
                } while (navigator.MoveToNextAttribute());

                // Move back to element
                navigator.MoveToParent();
            }

            // Move to sectionItems container element beside giving back the namespace. Always exists because of it is ensured 
            // by validation that each section has a sectionItems container.
            navigator.MoveToChild(XPathNodeType.Element);

            // At this point the navigator is on the first child element, the sectionItems
            // container, not on the section element itself.
            if (xmlProtocol != null)
            {
                xmlProtocol.XmlData = navigator;
            }

            return true;
        }

        /// <summary>
        ///   Reads all section keys from this provider.
        /// </summary>
        /// <returns>
        ///   A string array containing all section keys.
        /// </returns>
        object[] IStorageProvider.ReadKeys()
        {
            Tracer.Write(Level.Information, Namespace.TraceCategory, "Reading section keys '{0}'", sectionName);

            FrameworkConfigurationSection section =
                System.Configuration.ConfigurationManager.GetSection(rootSectionName) as FrameworkConfigurationSection;

            if (section == null || section.XmlData == null)
            {
                // A missing or wrong-typed root section yields null, not an empty array.
                return null;
            }

            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(section.XmlData.NameTable);

            // Select section's data in xml
            string xPath = string.Format(CultureInfo.InvariantCulture, SectionDataXPath, sectionName);
            XPathNavigator xpn = section.XmlData.SelectSingleNode(xPath, namespaceManager);

            XPathNodeIterator xpnIterator = null;

            if (xpn != null)
            {
                namespaceManager.AddNamespace("solveria", xpn.NamespaceURI);

                // Select section's items xml data
                xPath = string.Format(CultureInfo.InvariantCulture, SectionItemsXPath,
                                      (string.IsNullOrEmpty(xpn.NamespaceURI) ? string.Empty : "solveria:"));
                xpnIterator = xpn.Select(xPath, namespaceManager);
            }

            if (xpnIterator == null)
            {
                return null;
            }

            // The Count property evaluates the selection separately from the foreach enumeration
            // that follows.
            ArrayList keys = new ArrayList(xpnIterator.Count);
            foreach (XPathNavigator newXpn in xpnIterator)
            {
                string key = newXpn.GetAttribute(KeyAttribute, string.Empty);
                if (!string.IsNullOrEmpty(key))
                {
                    keys.Add(key);
                }
            }
            return keys.ToArray();
        }

        void IStorageProvider.Write(object protocol, object key)
        {
            // This provider is read-only; every write attempt throws.
            throw
                Tracer.WarningException(Namespace.TraceCategory,
                                        new ConfigurationException(String.Format(CultureInfo.CurrentCulture, Resources.Configuration_WriteNotSupported,
                                                      GetType().FullName)));
        }

        #endregion

        #region IControlCaching Implementation

        /// <summary>
        ///   Locks the caching strategy of this provider during read operations.
        ///   A locked provider will not invalidate its internal cache on
        ///   read operations.
        /// </summary>
        public bool IsLocked
        {
            // The cache is never locked by this provider.
            get { return false; }
        }
        #endregion

        #region Disposing

        /// <summary>
        ///   Disposes instances related to this class (Calls Dispose(true)).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///   Frees both managed and unmanaged resources used by this Object.
        /// </summary>
        /// <param name="disposing">
        ///   A value that is <see langword="true" /> when invoked by
        ///   an explicitly call of <see langword="Dispose()" />.
        /// </param>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dropping the subscribers releases their references to this provider.
                onSectionDataChanged = null;
            }
        }

        #endregion

    }
}
