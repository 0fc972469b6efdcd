namespace Torderel.Framework.ConfigurationModel {
    using System;
    using System.ComponentModel;

    #region Diagnostics
    using Torderel.Framework.Diagnostics;
    #endregion

    #region Collections
    using Torderel.Framework.Collections;
    #endregion

    /// <summary>
    /// Represents the setup for configuration section.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("SectionSetup: {Key}")]
    public sealed class SectionSetup : ISectionSetup, IKeyedObject, INotifyPropertyChanged {
        /// <summary>
        /// Initializes a new instance of the <see cref="SectionSetup"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="version">The section version.</param>
        /// <param name="sectionHandlerRef">The section handler ref.</param>
        /// <param name="storageProviderRef">The storage provider ref.</param>
        public SectionSetup(Type sectionType, string version, string sectionHandlerRef, string storageProviderRef)
            : this(sectionType.FullName, version, sectionHandlerRef, storageProviderRef) {
        }

        public SectionSetup(string key, string version, string sectionHandlerRef, string storageProviderRef) {
            // Key and version are readonly and fixed here. The handler and storage refs can be
            // reassigned later through ISectionSetup.
            this.key = key;
            this.version = version;
            // The refs are stored exactly as given. A null ref is not replaced with
            // DefaultSectionHandlerKey or DefaultStorageProviderKey here.
            this.sectionHandlerRef = sectionHandlerRef;
            this.storageProviderRef = storageProviderRef;

            // Subscribing once is enough because the dictionary field is readonly. Each add,
            // remove or change becomes a PropertyChanged for "CustomParameters".
            customParameters.KeyValueDictionaryChanged += new EventHandler<KeyValueDictionaryEventArgs<string, object>>(OnCustomParametersChanged);
        }

        #region IKeyedObject Members
        /// <summary>
        /// Key of this object.
        /// </summary>
        private readonly string key;
        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>The key.</value>
        string IKeyedObject.Key {
            // The DebuggerDisplay attribute's {Key} resolves to the private Key property, not to
            // this explicit implementation.
            get { return this.Key; }
        }
        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>The key.</value>
        private string Key {
            get { return key; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public ISectionSetup AsSectionSetup {
            // Returns this, so code holding the concrete type can reach the explicitly implemented
            // ISectionSetup members without a cast.
            get { return this; }
        }
        /// <summary>
        /// Version of the section.
        /// </summary>
        private readonly string version;
        /// <summary>
        /// Gets the section version.
        /// </summary>
        /// <value>The version.</value>
        string ISectionSetup.Version {
            get { return Version; }
        }
        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        private string Version {
            get { return version; }
        }
        /// <summary>
        /// Section handler ref.
        /// </summary>
        private string sectionHandlerRef;
        /// <summary>
        /// Gets or sets the section handler ref.
        /// </summary>
        /// <value>The section handler ref.</value>
        string ISectionSetup.SectionHandlerRef {
            get { return SectionHandlerRef; }
            // Only the interface setters raise PropertyChanged. The private setters do not, so
            // assignments made directly inside the class send no notification. The event fires
            // even when the new value equals the old one.
            set {
                SectionHandlerRef = value;
                PerformPropertyChangedEvent("SectionHandlerRef");
            }
        }
        /// <summary>
        /// Gets or sets the section handler ref.
        /// </summary>
        /// <value>The section handler ref.</value>
        private string SectionHandlerRef {
            get { return sectionHandlerRef; }
            set { sectionHandlerRef = value; }
        }
        /// <summary>
        /// Storage provider ref.
        /// </summary>
        private string storageProviderRef;
        /// <summary>
        /// Gets or sets the storage provider ref.
        /// </summary>
        /// <value>The storage provider ref.</value>
        string ISectionSetup.StorageProviderRef {
            get { return StorageProviderRef; }
            set {
                StorageProviderRef = value;
                PerformPropertyChangedEvent("StorageProviderRef");
            }
        }
        /// <summary>
        /// Gets or sets the storage provider ref.
        /// </summary>
        /// <value>The storage provider ref.</value>
        private string StorageProviderRef {
            get { return storageProviderRef; }
            set { storageProviderRef = value;  }
        }
        /// <summary>
        /// Custom parameter.
        /// </summary>
        private readonly IKeyValueDictionary<string, object> customParameters = new KeyValueDictionary<string, object>();
        /// <summary>
        /// Gets the custom parameters.
        /// </summary>
        /// <value>The custom parameters.</value>
        IKeyValueDictionary<string, object> ISectionSetup.CustomParameters {
            // The same dictionary instance is returned every time. Callers change it in place, and
            // the constructor's subscription reports each change.
            get { return this.CustomParameters; }
        }
        /// <summary>
        /// Gets the custom parameters.
        /// </summary>
        /// <value>The custom parameters.</value>
        internal IKeyValueDictionary<string, object> CustomParameters {
            get { return customParameters; }
        }
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Performs the property changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void PerformPropertyChangedEvent(string propertyName ) {
            // The local copy keeps a handler removed concurrently after the null check from
            // causing a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Called when [custom parameters changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Torderel.Framework.Collections.KeyValueDictionaryEventArgs&lt;System.String, System.Object&gt;"/> instance containing the event data.</param>
        private void OnCustomParametersChanged(object sender, KeyValueDictionaryEventArgs<string, object> e) {
            // The event carries no detail of which entry changed; listeners must read the
            // dictionary again.
            this.PerformPropertyChangedEvent("CustomParameters");
        }
        #endregion

        /// <summary>
        /// Default section handler if not specified.
        /// </summary>
        [NotNull]
        public static readonly string DefaultSectionHandlerKey = "__ProfileSectionHandler";
        /// <summary>
        /// Default storage provider if not specified.
        /// </summary>
        [NotNull]
        public static readonly string DefaultStorageProviderKey = "__ProfileStorageProvider";


        /// <summary>
        /// Default section handler keys definition.
        /// </summary>
        [NotNull]
        internal const string DefaultSectionHandlerKeyConstant = "__ProfileSectionHandler";
        /// <summary>
        /// Default storage provider keys definition.
        /// </summary>
        [NotNull]
        internal const string DefaultStorageProviderKeyConstant = "__ProfileStorageProvider";
    }
}
