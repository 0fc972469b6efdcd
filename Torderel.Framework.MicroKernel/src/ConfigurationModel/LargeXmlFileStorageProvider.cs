using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Properties;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.WorkItemModel.Services;

using System.Xml;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    ///     Allows access to a huge XML file without performance problems.
    /// </summary>
    [StorageManagement(typeof (XmlFileStorageManager))]
    public sealed class LargeXmlFileStorageProvider : IStorageProvider, IControlCaching, IDisposable
    {
        public const string CustomParameterNameForFileNameKey = "FileName";
        public const string CustomParameterNameForRootFolderKey = "RootFolder";
        public const string CustomParameterNameForXmlFileEncodingKey = "Encoding";

        private readonly IConfigurationContext configurationContext;

        private Encoding fileEncoding = Encoding.UTF8;

        private XmlDocumentRepository documentRepository;
        private bool registeredInDocumentRepository;
        private string sectionName;
        private string fileName;
        private Action<object> delegateToCallForWritingData;

        /// <summary>
        /// The method is looked up by its name as a string, so renaming
        /// WriteSplittedXmlDcoumentToFile breaks Init.
        /// </summary>
        private static readonly MethodInfo WriteSplittedXmlDcoumentToFileMethodInfo = typeof(LargeXmlFileStorageProvider).GetMethod("WriteSplittedXmlDcoumentToFile", BindingFlags.Static|BindingFlags.NonPublic);

        /// <summary>
        ///     Initializes a new instance of the <see cref="LargeXmlFileStorageProvider" />.
        /// </summary>
        [InjectionConstructor]
        public LargeXmlFileStorageProvider(
            [Dependency(Name = "configurationContext", NotPresentBehavior = ObjectBuilder.NotPresentBehavior.ReturnNull)] IConfigurationContext configurationContext,
            [Dependency(Name = "xmlfilestorage://xmldocumentrepository", NotPresentBehavior = ObjectBuilder.NotPresentBehavior.CreateNew, SearchMode = SearchMode.Local)] XmlDocumentRepository repository)
        {
            this.configurationContext = configurationContext;
            // The repository is shared between providers and caches one indexed document per file.
            // SyncRoot is the lock for all access to it.
            documentRepository = repository;
        }

        /// <summary>
        ///     Event raised when the actual section data has been updated.
        /// </summary>
        event EventHandler<SectionDataChangedEventArgs> IStorageProvider.SectionDataChanged
        {
            add
            {
                SectionDataChanged += value;
            }

            remove
            {
                SectionDataChanged -= value;
            }
        }

        private event EventHandler<SectionDataChangedEventArgs> SectionDataChanged;

        #region IStorageProvider Members

        /// <summary>
        ///     Initializes the configuration storage provider.
        /// </summary>
        /// <param name="section">Section the initialization refers to. MUST NOT be <c>null</c>.</param>
        /// <param name="setup">Provider setup. MUST NOT be <c>null</c>.</param>
        public void Init([NotNull] ISectionSetup section, [NotNull] IStorageProviderSetup setup)
        {
            Guard.ArgumentNotNull(section, "section");
            Guard.ArgumentNotNull(setup, "setup");

            sectionName = section.Key;
            // Only the XML protocol is accepted. Any other protocol stops initialization with a
            // ConfigurationException.
            if ((setup.ManagerProtocolTypeRef) != typeof (XmlProtocol).FullName)
            {
                throw Tracer.ErrorException(
                    Namespace.TraceCategory,
                    new ConfigurationException(
                        string.Format(
                            CultureInfo.CurrentCulture, Resources.Configuration_ProtocolNotSupported, setup.ManagerProtocolTypeRef, section.Key)));
            }

            // The file name must be resolved before the write delegate below captures it together
            // with the encoding.
            ExtractFileName(setup);
            ExtractXmlEncoding(setup);
            // This binds the static writer to a fixed ParamsForWritingData instance, giving an
            // Action<object> that receives only the document when the repository flushes.
            delegateToCallForWritingData = (Action<object>)(Delegate.CreateDelegate(typeof(Action<object>), new ParamsForWritingData(fileName, fileEncoding), WriteSplittedXmlDcoumentToFileMethodInfo));
            
            Tracer.Information(Namespace.TraceCategory, "Init done for section '{0}'", sectionName);
        }

        /// <summary>
        ///     Reads the section data from the storage provider if available.
        /// </summary>
        /// <param name="protocol">The transfering protocol. May be null.</param>
        /// <param name="key">X-Path expression. May be null.</param>
        /// <returns>Indicates if the requested data was read into the protocol.</returns>
        public bool Read([CanBeNull]object protocol, [CanBeNull] object key)
        {
            Tracer.Information(Namespace.TraceCategory, "Reading section '{0}'", sectionName);

            var indexedDocument = GetXmlDocument();
            if (indexedDocument == null)
            {
                return false;
            }

            var fragment = indexedDocument[sectionName];
            
            if (fragment == null)
            {
                return false;
            }

            // With a key, only that keyed item of the section is read. A missing item map or a
            // missing key counts as no data.
            if (key != null)
            {
                if (fragment.SubFragments == null)
                {
                    return false;
                }

                var keyString = key.ToString();
                
                if (fragment.SubFragments.ContainsKey(keyString) == false)
                {
                    return false;
                }

                fragment = fragment.SubFragments[keyString];

                if (fragment == null)
                {
                    return false;
                }
            }

            var xmlProtocol = protocol as XmlProtocol;
            if (xmlProtocol == null)
            {
                return false;
            }

            // Fragment attributes go into the protocol before the XML reader is set. A duplicate
            // key already present in DataAttributes makes Add throw.
            foreach (var attribute in fragment.Attributes)
            {
                xmlProtocol.DataAttributes.Add(attribute.Key, attribute.Value);
            } 

            // DTDs, external resolution, processing instructions, comments and whitespace are all
            // excluded from the fragment handed to the caller.
            var settings = new XmlReaderSettings
            { 
                XmlResolver = null, 
                DtdProcessing = DtdProcessing.Prohibit, 
                IgnoreProcessingInstructions = true,
                IgnoreWhitespace = true,
                IgnoreComments = true
            };

            StringReader stringReader = null;
            try
            {
                stringReader = new StringReader(fragment.Xml);
                // The reader owns the StringReader from this point on. The StringReader is
                // disposed here only if creating the reader fails.
                xmlProtocol.XmlDataAsXmlReader = XmlReader.Create(stringReader, settings);
            }
            catch
            {
                if (stringReader != null)
                {
                    stringReader.Dispose();
                }

                throw;
            }

            return true;
        }

        /// <summary>
        /// Reads all configuration values for this section name recursively from the storage provider configured for this section if available.
        /// </summary>
        /// <returns>An array of custom section keys or a list containing an empty value if no custom keys was available.</returns>
        public object[] ReadKeys()
        {
            Tracer.Information(Namespace.TraceCategory, "Reading section keys '{0}'", sectionName);
            
            var indexedDocument = GetXmlDocument();
            if (indexedDocument == null)
            {
                return null;
            }

            var fragment = indexedDocument[sectionName];
            
            if (fragment == null)
            {
                return null;
            }

            if (fragment.SubFragments == null)
            {
                return null;
            }

            // Only the keys of the first level of sub fragments are returned. A plain section with
            // no keyed items returns null.
            var keys = new ArrayList(fragment.SubFragments.Count);
            foreach (string key in fragment.SubFragments.Keys)
            {
                keys.Add(key);
            }

            return keys.ToArray();
        }

        /// <summary>
        ///     Writes the section data onto the storage provider if available.
        /// </summary>
        /// <param name="protocol">The transfering protocol. May be null.</param>
        /// <param name="key">X-Path expression. May be null.</param>
        public void Write(object protocol, object key)
        {
            Tracer.Information(Namespace.TraceCategory, "Writing section '{0}'", sectionName);

            var xmlProtocol = protocol as XmlProtocol;
            if (xmlProtocol == null)
            {
                return;
            }

            var fileExists = File.Exists(fileName);
            
            // When the file does not exist, a removal request (XmlData null) has nothing to act
            // on.
            if ((fileExists == false) && (xmlProtocol.XmlData == null))
            {
                return;
            }

            // Reading, changing and marking the document happen under one lock, so concurrent
            // writers to the same file do not lose each other's changes.
            lock (documentRepository.SyncRoot)
            {
                IndexedXmlDocument indexedDocument = null;

                if (fileExists)
                {
                    indexedDocument = GetXmlDocument();
                }

                if ((indexedDocument == null) && (xmlProtocol.XmlData == null))
                {
                    return;
                }

                if (indexedDocument == null)
                {
                    indexedDocument = new IndexedXmlDocument();
                }
                
                // A non-null XmlData adds or replaces data. A null XmlData removes the section, or
                // only the keyed item.
                if (xmlProtocol.XmlData != null)
                {
                    UpdateXmlDocument(xmlProtocol, key, indexedDocument);
                }
                else
                {
                    RemoveXmlDocument(key, indexedDocument);
                }
            }
        }

        private void ExtractFileName(IStorageProviderSetup setup)
        {
            if (setup.CustomParameters.ContainsKey(CustomParameterNameForFileNameKey) == false)
            {
                throw Tracer.ErrorException(
                    Namespace.TraceCategory,
                    new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.Configuration_NoDataSource, sectionName)));
            }

            fileName = setup.CustomParameters[CustomParameterNameForFileNameKey] as string;

            // RootFolder names an Environment.SpecialFolder case-insensitively, for example
            // "ApplicationData", and is put in front of the file name.
            if (setup.CustomParameters.ContainsKey(CustomParameterNameForRootFolderKey))
            {
                try
                {
                    var folder = setup.CustomParameters[CustomParameterNameForRootFolderKey] as string;
                    var specialFolder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), folder, true);
                    fileName = Path.Combine(Environment.GetFolderPath(specialFolder), fileName);
                }
                catch (OutOfMemoryException)
                {
                    throw;
                }
                catch (AccessViolationException)
                {
                    throw;
                }
                catch (SEHException)
                {
                    throw;
                }
                catch (Exception exception)
                {
                    if (exception.GetExceptionDisplayStyle() == Diagnostics.Exceptions.ExceptionDisplayStyle.NewStartRecommendation)
                    {
                        throw;
                    }

                    throw Tracer.ErrorException(
                        Namespace.TraceCategory,
                        new ConfigurationException(
                            string.Format(
                                CultureInfo.CurrentCulture, Resources.Configuration_InvalidCustomParameterValue, CustomParameterNameForRootFolderKey),
                            exception));
                }
            }

            // The context location and then the application base directory are combined in turn.
            // An absolute path at any stage wins, because Path.Combine drops the earlier parts.
            if (configurationContext != null && configurationContext.Location != null)
            {
                fileName = Path.Combine(configurationContext.Location, fileName);
            }

            fileName = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
        }

        private void ExtractXmlEncoding(IStorageProviderSetup setup)
        {
            if (setup.CustomParameters.ContainsKey(CustomParameterNameForXmlFileEncodingKey))
            {
                var encodingName = setup.CustomParameters[CustomParameterNameForXmlFileEncodingKey] as string;

                try
                {
                    // An unknown encoding name becomes a ConfigurationException. When the
                    // parameter is absent, UTF-8 stays the encoding.
                    fileEncoding = Encoding.GetEncoding(encodingName);
                }
                catch (NotSupportedException exception)
                {
                    throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.EncodingNotSupported, encodingName), exception));
                }
            }
        }

        private void UpdateXmlDocument(XmlProtocol data, object key, IndexedXmlDocument indexedDocument)
        {
            var fragment = new XmlFragment
            {
                Attributes = new Dictionary<string, string>(data.DataAttributes),
                Xml = data.XmlData.OuterXml
            };

            if (key != null)
            {
                // A keyed write makes a container for the section on demand. A section that holds
                // plain Xml has no item map, so indexing it throws.
                var container = indexedDocument[sectionName];
                
                if (container == null)
                {
                    container = new XmlFragment {SubFragments = new Dictionary<string, XmlFragment>()};
                }

                container.SubFragments[key.ToString()] = fragment;
                indexedDocument[sectionName] = container;
            }
            else
            {
                indexedDocument[sectionName] = fragment;
            }

            // The document is registered in the repository before it is marked modified, so a
            // newly created document is there to be written.
            documentRepository.AddXmlDocument(fileName, indexedDocument);
            documentRepository.MarkXmlDocumentAsModified(fileName, delegateToCallForWritingData);
        }

        private void RemoveXmlDocument(object key, IndexedXmlDocument indexedDocument)
        {
            var sectionFragments = indexedDocument[sectionName];
            if (sectionFragments == null)
            {
                return;
            }

            if (key != null)
            {
                // A keyed removal assumes the section has an item map. The whole section is
                // dropped when no key is given or when its last item is removed.
                sectionFragments.SubFragments.Remove(key.ToString());
            }

            if ((key == null) || (sectionFragments.SubFragments.Count == 0))
            {
                indexedDocument.Fragments.Remove(sectionName);
            }

            documentRepository.MarkXmlDocumentAsModified(fileName, delegateToCallForWritingData);
        }

        /// <summary>
        /// This method is reached only through the reflection-bound delegate, called with the
        /// document as the parameter.
        /// </summary>
        private static void WriteSplittedXmlDcoumentToFile(ParamsForWritingData fileParams, object param)
        {
            var indexedDocument = param as IndexedXmlDocument;
            if (indexedDocument == null)
            {
                return;
            }
            
            // Data is written to a temporary file next to the target and then swapped in, so
            // readers never see a half-written file.
            var tempFileName = FileHandlingHelper.GenerateTempFileNameForFile(fileParams.FileName);

            using (var stream = FileHandlingHelper.GetOpenStreamForWriting(tempFileName, false))
            {
                var settings = new XmlWriterSettings
                {
                    ConformanceLevel = ConformanceLevel.Document,
                    Encoding = fileParams.Encoding,
                    Indent = true,
                    CheckCharacters = true
                };

                using (var writer = XmlWriter.Create(stream, settings))
                {
                    WriteConfigurationElement(writer, indexedDocument);
                }
            }

            // The replace runs only after the writer and the stream are disposed, so all buffered
            // output is flushed first.
            FileHandlingHelper.ReplaceFile(tempFileName, fileParams.FileName);
        }

        private static void WriteConfigurationElement(XmlWriter writer, IndexedXmlDocument indexedDocument)
        {
            writer.WriteStartElement("configuration");
            foreach (var fragment in indexedDocument.Fragments)
            {
                WriteSectionDataElement(writer, fragment.Key, fragment.Value);
            }

            writer.WriteEndElement();
        }

        private static void WriteSectionDataElement(XmlWriter writer, string key, XmlFragment fragment)
        {
            writer.WriteStartElement("sectionData");
            writer.WriteAttributeString("section", key);
            WriteAttributes(writer, fragment);

            // A section holds either raw Xml or keyed items, and both are never written together.
            if (fragment.Xml != null)
            {
                // WriteRaw inserts the fragment text without checking it, so the stored Xml has to
                // be well formed.
                writer.WriteRaw(fragment.Xml);
            }
            else
            {
                foreach (var childFragment in fragment.SubFragments)
                {
                    WriteSectionItemElement(writer, childFragment.Key, childFragment.Value);
                }
            }

            writer.WriteEndElement();
        }

        private static void WriteAttributes(XmlWriter writer, XmlFragment fragment)
        {
            if (fragment.Attributes != null)
            {
                foreach (var attribute in fragment.Attributes)
                {
                    writer.WriteAttributeString(attribute.Key, attribute.Value);
                }
            }
        }

        private static void WriteSectionItemElement(XmlWriter writer, string key, XmlFragment fragment)
        {
            writer.WriteStartElement("sectionItem");
            writer.WriteAttributeString("key", key);
            WriteAttributes(writer, fragment);
            writer.WriteRaw(fragment.Xml);
            writer.WriteEndElement();
        }

        private IndexedXmlDocument GetXmlDocument()
        {
            lock (documentRepository.SyncRoot)
            {
                // A deleted file reads as no data, even if the repository still caches a document
                // for it.
                if (File.Exists(fileName) == false)
                {
                    return null;
                }

                // The second argument is true only on the first call for this provider, so the
                // repository registers this provider once.
                var indexedDocument = documentRepository.GetXmlDocument<IndexedXmlDocument>(fileName, !registeredInDocumentRepository);
                
                if (indexedDocument == null)
                {
                    using (var stream = FileHandlingHelper.GetOpenStreamForReading(fileName, false))
                    {
                        if (stream != null)
                        {
                            // The file is parsed as fragments, so content around the sectionData
                            // elements does not need a single document root.
                            var settings = new XmlReaderSettings { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit, IgnoreProcessingInstructions = true, IgnoreWhitespace = true, IgnoreComments = true, ConformanceLevel = ConformanceLevel.Fragment };
                            using (var reader = XmlReader.Create(stream, settings))
                            {
                                indexedDocument = IndexedXmlDocument.CreateFromXmlReader(reader);
                            }
                        }
                    }

                    if (indexedDocument != null)
                    {
                        documentRepository.AddXmlDocument(fileName, indexedDocument);
                    }
                }

                // The flag is set even when nothing was loaded, so later calls do not register
                // again.
                registeredInDocumentRepository = true;
                
                return indexedDocument;
            }
        }

        #endregion

        #region IDisposable pattern

        /// <summary>
        ///     Release unmanaged resources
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
                SectionDataChanged = null;

                // The shared document is released only when Init has set a file name. Releasing
                // sets the fields to null so a second Dispose does nothing.
                if ((documentRepository != null) && (fileName != null))
                {
                    lock (documentRepository.SyncRoot)
                    {
                        if (fileName != null)
                        {
                            documentRepository.ReleaseXmlDocument(fileName);
                        }

                        documentRepository = null;
                        fileName = null;
                        registeredInDocumentRepository = false;
                    }
                }
            }
        }

        #endregion

        #region IControlCaching implementation

        public Boolean IsLocked
        {
            get
            {
                // This provider never reports itself as locked for caching.
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// These values are fixed at Init and bound as the first argument of the static write method.
    /// </summary>
    internal sealed class ParamsForWritingData
    {
        public ParamsForWritingData(string fileName, Encoding encoding)
        {
            this.FileName = fileName;
            this.Encoding = encoding;
        }

        public string FileName
        {
            get;
            private set;
        }

        public Encoding Encoding
        {
            get;
            private set;
        }
    }
}
