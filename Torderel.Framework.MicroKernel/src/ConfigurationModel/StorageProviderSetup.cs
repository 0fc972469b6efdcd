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
    /// Implements <see cref="IStorageProviderSetup"/> and <see cref="INotifyPropertyChanged"/> interface members.
    /// </summary>
    public sealed class StorageProviderSetup : IStorageProviderSetup, IKeyedObject, INotifyPropertyChanged {
        /// <summary>
        /// Initializes a new instance of the <see cref="StorageProviderSetup"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="implementerTypeRef">The implementer type ref.</param>
        /// <param name="managerProtocolTypeRef">The manager protocol type ref.</param>
        public StorageProviderSetup(string key, string implementerTypeRef, [CanBeNull]string managerProtocolTypeRef) {
            // The key is fixed at construction and is the value IKeyedObject exposes.
            this.key = key;
            this.implementerTypeRef = implementerTypeRef;

            // Null or empty falls back to DefaultProtocol, the full name of XmlProtocol, matching
            // what the two-argument constructor passes.
            if (string.IsNullOrEmpty(managerProtocolTypeRef)) {
                this.managerProtocolTypeRef = DefaultProtocol;
            } else {
                this.managerProtocolTypeRef = managerProtocolTypeRef;
            }

            // The readonly dictionary is subscribed once, so any parameter change raises
            // PropertyChanged for "CustomParameters".
            customParameters.KeyValueDictionaryChanged += new EventHandler<KeyValueDictionaryEventArgs<string, object>>(OnCustomParametersChanged);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StorageProviderSetup"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="implementerTypeRef">The implementer type ref.</param>
        public StorageProviderSetup(string key, string implementerTypeRef) : this(key, implementerTypeRef, DefaultProtocol) {
        }

        #region IKeyedObject Members
        /// <summary>
        /// Key.
        /// </summary>
        private readonly string key;
        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>The key.</value>
        string IKeyedObject.Key {
            get { return key; }
        }
        #endregion

        #region IStorageProviderSetup Members
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        [NotNull]
        public IStorageProviderSetup AsStorageProviderSetup {
            // Returns this, giving access to the explicitly implemented interface members without
            // a cast.
            get { return this; }
        }
        /// <summary>
        /// Gets or sets the implementer type ref.
        /// </summary>
        /// <value>The implementer type ref.</value>
        string IStorageProviderSetup.ImplementerTypeRef {
            get { return implementerTypeRef; }
            // The setter applies no default, so null or empty is stored as given. The event is
            // raised even when the value does not change.
            set {
                implementerTypeRef = value;
                PerformPropertyChangedEvent("ImplementerTypeRef");
            }
        }
        /// <summary>
        /// Implementer type ref.
        /// </summary>
        private string implementerTypeRef;
        /// <summary>
        /// Gets or sets the manager protocol type ref.
        /// </summary>
        /// <value>The manager protocol type ref.</value>
        string IStorageProviderSetup.ManagerProtocolTypeRef {
            get { return managerProtocolTypeRef; }
            set {
                managerProtocolTypeRef = value;
                PerformPropertyChangedEvent("ManagerProtocolTypeRef");
            }
        }
        /// <summary>
        /// Manager protocol type ref.
        /// </summary>
        private string managerProtocolTypeRef;
        /// <summary>
        /// Custom parameters.
        /// </summary>
        private readonly IKeyValueDictionary<string, object> customParameters = new KeyValueDictionary<string, object>();
        /// <summary>
        /// Gets the custom parameters.
        /// </summary>
        /// <value>The custom parameters.</value>
        IKeyValueDictionary<string, object> IStorageProviderSetup.CustomParameters {
            get { return customParameters; }
        }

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
        private void PerformPropertyChangedEvent(string propertyName) {
            // Reading the delegate into a local first prevents a NullReferenceException if the
            // last handler is removed after the check.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Called when [custom parameters changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Torderel.Framework.Collections.KeyValueDictionaryEventArgs&lt;System.String, System.Object&gt;"/> instance containing the event data.</param>
        private void OnCustomParametersChanged(object sender, KeyValueDictionaryEventArgs<string, object> e) {
            // One property name covers every dictionary change; listeners are not told which entry
            // changed.
            this.PerformPropertyChangedEvent("CustomParameters");
        }
        #endregion

        /// <summary>
        /// Default protocol name.
        /// </summary>
        public static readonly string DefaultProtocol = typeof(XmlProtocol).FullName;
    }
}
