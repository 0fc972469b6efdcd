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
    /// Implements the <see cref="ISectionHandlerSetup"/> and <see cref="INotifyPropertyChanged"/> interfaces.
    /// </summary>
    public sealed class SectionHandlerSetup : ISectionHandlerSetup, IKeyedObject, INotifyPropertyChanged {
        /// <summary>
        /// Initializes a new instance of the <see cref="SectionHandlerSetup"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="implementerTypeRef">The implementer type ref.</param>
        /// <param name="managerProtocolTypeRef">The manager protocol type ref.</param>
        public SectionHandlerSetup(string key, string implementerTypeRef, string managerProtocolTypeRef) {
            // The key is stored as given and never changes afterwards; it is the value
            // IKeyedObject exposes for lookup.
            this.key = key;
            this.implementerTypeRef = implementerTypeRef;

            // A null or empty protocol falls back to DefaultProtocol, the full name of
            // XmlProtocol. So the two-argument constructor and a caller passing "" end up with the
            // same protocol.
            if (string.IsNullOrEmpty(managerProtocolTypeRef)) {
                this.managerProtocolTypeRef = DefaultProtocol;
            } else {
                this.managerProtocolTypeRef = managerProtocolTypeRef;
            }

            // This one subscription lasts the object's lifetime because the dictionary field is
            // readonly. Any change to the custom parameters is raised as PropertyChanged for
            // "CustomParameters".
            customParameters.KeyValueDictionaryChanged += new EventHandler<KeyValueDictionaryEventArgs<string, object>>(OnCustomParametersChanged);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SectionHandlerSetup"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="implementerTypeRef">The implementer type ref.</param>
        public SectionHandlerSetup(string key, string implementerTypeRef) : this(key, implementerTypeRef, DefaultProtocol) {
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

        #region ISectionHandlerSetup Members
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        [NotNull]
        public ISectionHandlerSetup AsSectionHandlerSetup {
            // Returns this, so callers can reach the explicitly implemented interface members
            // without a cast.
            get { return this; }
        }
        /// <summary>
        /// Gets or sets the implementer type ref.
        /// </summary>
        /// <value>The implementer type ref.</value>
        string ISectionHandlerSetup.ImplementerTypeRef {
            get { return implementerTypeRef; }
            // Unlike the constructor, the setter has no default fallback, so null or empty is
            // stored as given. PropertyChanged is raised even when the value is unchanged.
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
        string ISectionHandlerSetup.ManagerProtocolTypeRef {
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
        IKeyValueDictionary<string, object> ISectionHandlerSetup.CustomParameters {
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
            // Copying the delegate to a local before the null check prevents a
            // NullReferenceException. Otherwise a handler removed on another thread between the
            // check and the call could cause one.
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
            // Every kind of dictionary change maps to the same property name, so listeners learn
            // only that the parameters changed, not which entry.
            this.PerformPropertyChangedEvent("CustomParameters");
        }
        #endregion

        /// <summary>
        /// Default protocol name.
        /// </summary>
        public static readonly string DefaultProtocol = typeof(XmlProtocol).FullName;
    }
}
