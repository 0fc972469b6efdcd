namespace Torderel.Framework.Collections
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using Diagnostics;
    using ConfigurationModel;

    /// <summary>
    /// Class representing the data structure of a type catalog 
    /// setup persisted in a XML file.
    /// </summary>
    [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes")]
    [ConfigurationSerializable(typeof(TypeCatalogSetupXml))]
    public sealed class TypeCatalogSetup : IConfigurationSerializable
    {
        /// <summary>
        /// The list of type catalog setup entries.
        /// </summary>
        private List<TypeCatalogEntrySetup> entries = new List<TypeCatalogEntrySetup>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeCatalogSetup"/> class.
        /// </summary>
        public TypeCatalogSetup()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeCatalogSetup"/> class.
        /// </summary>
        /// <remarks>
        /// This constructor is used by the <see cref="IConfigurationManager"/> to 
        /// deserialize the configuration XML data.
        /// </remarks>
        /// <param name="data">The deserialized XML container.</param>
        /// <exception cref="ConfigurationException">
        /// <paramref name="data"/> is <see langword="null"/> or no <see cref="TypeCatalogSetupXml"/> instance.
        /// </exception>
        public TypeCatalogSetup([NotNull] object data)
        {
            // Any object other than a TypeCatalogSetupXml, including null, ends in a
            // ConfigurationException; for null the message gets an empty type name instead of
            // throwing a NullReferenceException.
            TypeCatalogSetupXml setupXml = data as TypeCatalogSetupXml;
            if (setupXml != null)
            {
                LoadSetup(setupXml);
            }
            else
            {
                throw new ConfigurationException(
                    string.Format(
                        CultureInfo.CurrentCulture, 
                        Properties.Resources.Configuration_NotSupportedSerializationType,
                        data == null ? string.Empty : data.GetType().ToString()));
            }
        }

        /// <summary>
        /// Gets the type catalog entries.
        /// </summary>
        public ICollection<TypeCatalogEntrySetup> Entries
        {
            get
            {
                // The live list is returned, so callers add to and remove from this setup
                // directly.
                return this.entries;
            }
        }

        /// <summary>
        /// Initializes this instance with a persisted setup.
        /// </summary>
        /// <param name="setupXml">The persisted setup.</param>
        private void LoadSetup([NotNull] TypeCatalogSetupXml setupXml)
        {
            // A file whose typeCatalogEntries array is absent deserializes to null here, which
            // leaves an empty entry list rather than failing.
            if (setupXml.TypeCatalogEntries != null)
            {
                foreach (TypeCatalogEntrySetupXml entry in setupXml.TypeCatalogEntries)
                {
                    // Entries are copied in file order and duplicates are kept; duplicate keys
                    // only collapse later, when the catalog adds them and the last one wins.
                    this.entries.Add(new TypeCatalogEntrySetup(entry));
                }
            }
        }

        /// <summary>
        /// Gets the configuration data for serialization.
        /// </summary>
        /// <returns>
        /// Data used by <see cref="IConfigurationManager"/> to serialize custom
        /// configuration data to an configuration store, usually a XML file.
        /// </returns>
        /// <remarks>
        /// The <see cref="IConfigurationManager"/> will use a <see cref="System.Xml.Serialization.XmlSerializer"/> to serialize
        /// the returned object, so avoid sub-structures which are not supported by the <see cref="System.Xml.Serialization.XmlSerializer"/>.
        /// Also supply default values for all your setup properties, as the <see cref="IConfigurationManager"/> checks
        /// just for the presence of your custom <see cref="IConfigurationSerializable"/> object in
        /// the main <c>config</c> node and create a new instantiation of your object with this
        /// default values if it is not present!
        /// </remarks>
        public object GetConfigurationData()
        {
            return SaveSetup();
        }

        /// <summary>
        /// Saves this instance to a persistable setup.
        /// </summary>
        /// <returns>The persistable setup.</returns>
        private object SaveSetup()
        {
            var setupXml = new TypeCatalogSetupXml();
            // The array is sized once from the current count, so the list must not change while
            // this runs; with zero entries an empty array is written rather than null.
            setupXml.TypeCatalogEntries = new TypeCatalogEntrySetupXml[this.entries.Count];
            int n = 0;
            foreach (TypeCatalogEntrySetup entry in this.entries)
            {
                var entryXml = new TypeCatalogEntrySetupXml();
                // All four fields are copied by value into a fresh XML object, so later edits to
                // the setup entries do not alter data already handed to the serializer.
                entryXml.InstanceLocation = entry.InstanceLocation;
                entryXml.Key = entry.Key;
                entryXml.TypeName = entry.TypeName;
                entryXml.PlugInRef = entry.PlugInRef;
                // The index only rises by one per entry, so it ends equal to the array length and
                // no slot stays null.
                setupXml.TypeCatalogEntries[n++] = entryXml;
            }

            return setupXml;
        }
    }
}
