/*
 * Keeps one configuration section in an XML file that several providers share through an
 * XmlDocumentRepository. Init must run first: it works out the full file path and the encoding,
 * and makes sure a repository exists. Read copies the section's data element, or an item's, into
 * an XmlProtocol. ReadKeys lists the item keys. Write replaces or removes the data in place, then
 * hands the repository a callback that saves the document. Every access to the document goes
 * through GetDocument under the repository's SyncRoot lock, and Dispose releases this provider's
 * hold on the shared file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ConfigurationModel
{
	/// <summary>
	/// Stores sections in an XML file (custom parameter <see cref="FileNameKey"/>, relative to the
	/// configuration context's location and the application directory) of the form
	/// <c>&lt;configuration&gt;&lt;sectionData section="key" ...&gt;data&lt;/sectionData&gt;&lt;/configuration&gt;</c>;
	/// keyed data stands in <c>&lt;sectionItem key="..."&gt;</c> elements of the section. The file is
	/// shared by all providers through the <see cref="XmlDocumentRepository"/>.
	/// </summary>
	[StorageManagement(typeof(XmlFileStorageManager))]
	public class XmlFileStorageProvider : IStorageProvider, IControlCaching, IDisposable
	{
		/// <summary>
		/// Names of the custom parameters that Init reads; only FileName is required.
		/// </summary>
		public const string FileNameKey = "FileName";
		public const string RootFolderKey = "RootFolder";
		public const string EncodingKey = "Encoding";

		private const string RootElement = "configuration";
		private const string SectionElement = "sectionData";
		private const string SectionAttribute = "section";
		private const string ItemElement = "sectionItem";
		private const string KeyAttribute = "key";

		/// <summary>
		/// Set by Init from the section key; the section's element is the root child whose section
		/// attribute equals this value.
		/// </summary>
		private string sectionName;
		private string fileName;
		private Encoding fileEncoding = Encoding.UTF8;
		/// <summary>
		/// Becomes true once GetDocument has obtained the document; it sets the flag passed to
		/// GetXmlDocument and lets Dispose release the file exactly once.
		/// </summary>
		private bool registeredInDocumentRepository;

		public event EventHandler<SectionDataChangedEventArgs> SectionDataChanged;

		/// <summary>
		/// The repository sharing the loaded files.
		/// </summary>
		public XmlDocumentRepository DocumentRepository { get; set; }

		/// <summary>
		/// The configuration context whose location the file name is relative to.
		/// </summary>
		[CanBeNull]
		public IConfigurationContext ConfigurationContext { get; set; }

		/// <summary>
		/// The full name of the file.
		/// </summary>
		public string FileName
		{
			get { return fileName; }
		}

		/// <summary>
		/// Always false; this provider never reports a lock.
		/// </summary>
		public bool IsLocked
		{
			get { return false; }
		}

		void IStorageProvider.Init(ISectionSetup section, IStorageProviderSetup setup)
		{
			Init(section, setup);
		}

		protected virtual void Init([NotNull] ISectionSetup section, [NotNull] IStorageProviderSetup setup)
		{
			Guard.ArgumentNotNull(section, "section");
			Guard.ArgumentNotNull(setup, "setup");
			sectionName = section.Key;

			// A null protocol reference is accepted; any other value than the full name of
			// XmlProtocol is rejected.
			if (setup.ManagerProtocolTypeRef != null && setup.ManagerProtocolTypeRef != typeof(XmlProtocol).FullName)
				throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.Configuration_ProtocolNotSupported, setup.ManagerProtocolTypeRef, section.Key)));

			object value;
			// A missing value, an empty string or a value that is not a string all count as no
			// data source.
			if (!setup.CustomParameters.TryGetValue(FileNameKey, out value) || string.IsNullOrEmpty(value as string))
				throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.Configuration_NoDataSource, section.Key)));
			string name = (string)value;

			if (setup.CustomParameters.TryGetValue(RootFolderKey, out value) && value is string)
			{
				System.Environment.SpecialFolder folder;
				// The value is parsed case-insensitively as an Environment.SpecialFolder name, and
				// the folder's path is put in front of the file name.
				if (!Enum.TryParse((string)value, true, out folder))
					throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.Configuration_InvalidCustomParameterValue, RootFolderKey)));
				name = Path.Combine(System.Environment.GetFolderPath(folder), name);
			}

			// Path.Combine returns its second argument when that one is rooted, so an absolute
			// name ignores the location and base directory. For example, "app.xml" with location
			// "Conf" becomes BaseDirectory\Conf\app.xml.
			if (ConfigurationContext != null && ConfigurationContext.Location != null)
				name = Path.Combine(ConfigurationContext.Location, name);
			fileName = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name));

			if (setup.CustomParameters.TryGetValue(EncodingKey, out value) && value is string)
			{
				try
				{
					// Encoding.GetEncoding throws ArgumentException for an unknown name; that case
					// is rethrown as a configuration error. Without the parameter, UTF-8 is kept.
					fileEncoding = Encoding.GetEncoding((string)value);
				}
				catch (ArgumentException ex)
				{
					throw Tracer.ErrorException(Namespace.TraceCategory, new ConfigurationException(string.Format(CultureInfo.CurrentCulture, Resources.EncodingNotSupported, value), ex));
				}
			}

			// A repository assigned before Init is kept, so providers given the same instance
			// share loaded files.
			if (DocumentRepository == null)
				DocumentRepository = new XmlDocumentRepository();
		}

		public bool Read(object protocol, object key)
		{
			var xmlProtocol = protocol as XmlProtocol;
			if (xmlProtocol == null)
				return false;

			// GetDocument(false) never creates the file, so a missing file yields null here and
			// Read returns false. A null key finds the section element itself.
			XmlElement node = FindNode(GetDocument(false), key);
			if (node == null)
				return false;

			foreach (XmlAttribute attribute in node.Attributes)
			{
				// The bookkeeping attributes are skipped; every other attribute is copied,
				// overwriting any entry of the same name.
				if (attribute.Name != SectionAttribute && attribute.Name != KeyAttribute)
					xmlProtocol.DataAttributes[attribute.Name] = attribute.Value;
			}

			XmlElement data = null;
			foreach (XmlNode child in node.ChildNodes)
			{
				// The data is the first child element that is not an item, so a section's own data
				// is found even when item elements come before it.
				if (child is XmlElement element && element.LocalName != ItemElement)
				{
					data = element;
					break;
				}
			}
			if (data == null)
				return false;

			// A copy, so the caller's navigator does not see later writes.
			var copy = new XmlDocument();
			copy.AppendChild(copy.ImportNode(data, true));
			xmlProtocol.XmlData = copy.CreateNavigator();
			// The navigator starts at the document root; moving to its first child positions it on
			// the data element.
			xmlProtocol.XmlData.MoveToFirstChild();
			return true;
		}

		public object[] ReadKeys()
		{
			XmlDocument document = GetDocument(false);
			XmlElement section = FindNode(document, null);
			// Null means no file or no section; an existing section without items gives an empty
			// array. Items lacking a key attribute are left out.
			if (section == null)
				return null;

			var keys = new ArrayList();
			foreach (XmlNode child in section.ChildNodes)
			{
				if (child is XmlElement element && element.LocalName == ItemElement && element.HasAttribute(KeyAttribute))
					keys.Add(element.GetAttribute(KeyAttribute));
			}
			return keys.ToArray();
		}

		public void Write(object protocol, object key)
		{
			var xmlProtocol = protocol as XmlProtocol;
			if (xmlProtocol == null)
				return;

			// The lookup, change and save registration all happen under one lock, so writers
			// sharing the file cannot interleave.
			lock (DocumentRepository.SyncRoot)
			{
				// The file is created only when there is data to write; removing from a missing
				// file just returns.
				XmlDocument document = GetDocument(xmlProtocol.XmlData != null);
				if (document == null)
					return;

				XmlElement root = document.DocumentElement;
				XmlElement section = FindNode(document, null);
				XmlElement target = section;
				// The target is the section for a null key and the item otherwise; it is null when
				// the section does not exist.
				if (key != null && section != null)
					target = FindItem(section, key.ToString());

				if (xmlProtocol.XmlData == null)
				{
					// No data removes the entry.
					if (target == null)
						return;
					// Removing the section element also removes every item inside it.
					target.ParentNode.RemoveChild(target);
				}
				else
				{
					if (section == null)
					{
						section = document.CreateElement(SectionElement);
						section.SetAttribute(SectionAttribute, sectionName);
						root.AppendChild(section);
					}

					XmlElement element;
					if (key == null)
					{
						element = section;
						// With keepItems false every child goes, item elements included, so
						// writing section data drops the section's items.
						RemoveChildren(element, false);
						// The attributes are copied to a list first because removing them while
						// enumerating the live collection would change it under the loop.
						foreach (XmlAttribute attribute in new List<XmlAttribute>(GetAttributes(element)))
						{
							if (attribute.Name != SectionAttribute)
								element.RemoveAttributeNode(attribute);
						}
					}
					else
					{
						element = FindItem(section, key.ToString());
						if (element == null)
						{
							element = document.CreateElement(ItemElement);
							element.SetAttribute(KeyAttribute, key.ToString());
							section.AppendChild(element);
						}
						// For an item, only the children are replaced; its key attribute and any
						// earlier data attributes stay unless DataAttributes overwrites them.
						RemoveChildren(element, false);
					}

					foreach (KeyValuePair<string, string> attribute in xmlProtocol.DataAttributes)
						element.SetAttribute(attribute.Key, attribute.Value);

					var fragment = document.CreateDocumentFragment();
					// InnerXml parses the protocol's XML in this document's context, and
					// AppendChild then moves the parsed nodes into the element.
					fragment.InnerXml = xmlProtocol.XmlData.OuterXml;
					element.AppendChild(fragment);
				}

				// The callback captures copies of the path and encoding, so it saves with the
				// values current at this write.
				string file = fileName;
				Encoding encoding = fileEncoding;
				DocumentRepository.MarkXmlDocumentAsModified(fileName, doc => Save(doc as XPathNavigator, file, encoding));
			}
			// The event is raised after the lock is released, so handlers do not run while the
			// repository is held.
			SectionDataChanged?.Invoke(this, new SectionDataChangedEventArgs(sectionName));
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// A call from the finalizer path does nothing.
			if (!disposing)
				return;
			SectionDataChanged = null;
			if (DocumentRepository != null && fileName != null && registeredInDocumentRepository)
			{
				lock (DocumentRepository.SyncRoot)
				{
					DocumentRepository.ReleaseXmlDocument(fileName);
					registeredInDocumentRepository = false;
				}
			}
		}

		[CanBeNull]
		private XmlDocument GetDocument(bool create)
		{
			lock (DocumentRepository.SyncRoot)
			{
				// The second argument is true only until this provider has obtained the document
				// once.
				var navigator = DocumentRepository.GetXmlDocument<XPathNavigator>(fileName, !registeredInDocumentRepository);
				// The repository holds the document as a navigator; its UnderlyingObject is the
				// XmlDocument that is edited in place.
				XmlDocument document = navigator?.UnderlyingObject as XmlDocument;
				if (document == null)
				{
					document = new XmlDocument { XmlResolver = null };
					if (File.Exists(fileName))
					{
						// No resolver and no DTD, so loading reads only this file. Comments and
						// whitespace are dropped, so they do not survive a later save.
						var settings = new XmlReaderSettings { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit, IgnoreComments = true, IgnoreWhitespace = true };
						using (var stream = FileHandlingHelper.GetOpenStreamForReading(fileName, false))
						{
							// A null stream returns null without registering anything with the
							// repository.
							if (stream == null)
								return null;
							using (var reader = XmlReader.Create(stream, settings))
								document.Load(reader);
						}
					}
					else if (create)
					{
						document.AppendChild(document.CreateElement(RootElement));
					}
					else
					{
						return null;
					}
					// A document loaded or created here is added so that other providers of the
					// same file get this same instance.
					DocumentRepository.AddXmlDocument(fileName, document.CreateNavigator());
				}
				registeredInDocumentRepository = true;
				return document;
			}
		}

		[CanBeNull]
		private XmlElement FindNode([CanBeNull] XmlDocument document, [CanBeNull] object key)
		{
			if (document?.DocumentElement == null)
				return null;

			XmlElement section = null;
			// Only direct children of the root are searched, and the first element whose section
			// attribute matches wins.
			foreach (XmlNode child in document.DocumentElement.ChildNodes)
			{
				if (child is XmlElement element && element.GetAttribute(SectionAttribute) == sectionName)
				{
					section = element;
					break;
				}
			}
			if (section == null || key == null)
				return section;
			return FindItem(section, key.ToString());
		}

		[CanBeNull]
		private static XmlElement FindItem([NotNull] XmlElement section, [NotNull] string key)
		{
			// Keys are compared as exact strings; the first matching item wins.
			foreach (XmlNode child in section.ChildNodes)
			{
				if (child is XmlElement element && element.LocalName == ItemElement && element.GetAttribute(KeyAttribute) == key)
					return element;
			}
			return null;
		}

		private static IEnumerable<XmlAttribute> GetAttributes(XmlElement element)
		{
			foreach (XmlAttribute attribute in element.Attributes)
				yield return attribute;
		}

		private static void RemoveChildren(XmlElement element, bool keepItems)
		{
			// The children are snapshotted into a list because removing nodes changes ChildNodes
			// during enumeration.
			foreach (XmlNode child in new List<XmlNode>(GetChildren(element)))
			{
				if (!keepItems || !(child is XmlElement e && e.LocalName == ItemElement))
					element.RemoveChild(child);
			}
		}

		private static IEnumerable<XmlNode> GetChildren(XmlElement element)
		{
			foreach (XmlNode child in element.ChildNodes)
				yield return child;
		}

		private static void Save(XPathNavigator navigator, string file, Encoding encoding)
		{
			var document = navigator?.UnderlyingObject as XmlDocument;
			if (document == null)
				return;

			string directory = Path.GetDirectoryName(file);
			// The directory of the full path is created if it is missing.
			if (!string.IsNullOrEmpty(directory))
				Directory.CreateDirectory(directory);

			// The document is written to a temporary file, which then replaces the target, so the
			// target is not overwritten with a partially written document.
			var tempFileName = FileHandlingHelper.GenerateTempFileNameForFile(file);
			using (var stream = FileHandlingHelper.GetOpenStreamForWriting(tempFileName, false))
			{
				var settings = new XmlWriterSettings { Encoding = encoding, Indent = true };
				using (var writer = XmlWriter.Create(stream, settings))
					document.Save(writer);
			}
			FileHandlingHelper.ReplaceFile(tempFileName, file);
		}
	}
}
