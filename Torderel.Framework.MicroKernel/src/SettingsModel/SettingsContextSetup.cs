using System.Collections.Generic;
using System.Globalization;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Properties;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Eine Datenhalteklasse für die Daten eines <see cref="ISettingsContext"/>.
    /// </summary>
    public sealed class SettingsContextSetup
    {
        /// <summary>
        /// Defaults to the full name of ISettingsContext. LoadSetup keeps this default when the XML
        /// has no typeKeyRef attribute.
        /// </summary>
        private string typeKeyRef = typeof(ISettingsContext).FullName;
        private readonly Dictionary<string, string> customParameters = new Dictionary<string, string>();
        private string key;
        private string name;
        private string description;
        private string fallbackSettingsContextKey;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SettingsContextSetup"/> Klasse.
        /// </summary>
        public SettingsContextSetup()
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SettingsContextSetup"/> mithilfe von
        /// Konfigurationsdaten.
        /// </summary>
        /// <param name="data">Ein Objekt, das die entsprechenden Konfigurationsdaten für diese Initialisierung enthält.</param>
        public SettingsContextSetup(object data)
        {
            // A null argument is accepted and leaves an empty setup with only the default
            // TypeKeyRef. Any other type that is not SettingsContextSetupXml throws.
            var setupXml = data as SettingsContextSetupXml;
            if (setupXml != null)
            {
                LoadSetup(setupXml);
            }
            else
            {
                if (data != null)
                {
                    throw new ConfigurationException(string.Format(CultureInfo.CurrentCulture,
                        Resources.Configuration_NotSupportedSerializationType, data.GetType()));
                }
            }
        }

        /// <summary>
        /// Ruft die Kontextschlüsselbeziehung ab oder legt sie fest.
        /// </summary>
        /// <value>
        /// Die Kontextschlüsselbeziehung.
        /// </value>
        public string FallbackSettingsContextKey
        {
            get { return fallbackSettingsContextKey; }
            set { fallbackSettingsContextKey = value; }
        }

        /// <summary>
        /// Ruft die Beschreibung ab oder legt sie fest.
        /// </summary>
        /// <value>
        /// Die Beschreibung.
        /// </value>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Ruft den Namen ab oder legt ihn fest.
        /// </summary>
        /// <value>
        /// Der Name.
        /// </value>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Ruft den Schlüssel ab oder legt ihn fest.
        /// </summary>
        /// <value>
        /// Der Schlüssel.
        /// </value>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Ruft die Kontextschlüsselbeziehung ab oder legt sie fest.
        /// </summary>
        /// <value>
        /// Die Kontextschlüsselbeziehung.
        /// </value>
        public string TypeKeyRef
        {
            get { return typeKeyRef; }
            set { typeKeyRef = value; }
        }

        /// <summary>
        /// Ruft die benutzerdefinierten Parameter ab.
        /// </summary>
        /// <value>
        /// Die benutzerdefinierten Parameter.
        /// </value>
        public IDictionary<string, string> CustomParameters
        {
            // Returns the live dictionary, so callers can add or remove parameters directly even
            // though the property has no setter.
            get { return customParameters; }
        }

        private void LoadSetup(SettingsContextSetupXml setupXml)
        {
            // These four fields are copied as given and may be null when the XML attribute is
            // absent.
            fallbackSettingsContextKey = setupXml.FallbackSettingsContextKey;
            key = setupXml.Key;
            description = setupXml.Description;
            name = setupXml.Name;
            if (setupXml.TypeKeyRef != null)
            {
                typeKeyRef = setupXml.TypeKeyRef;
            }

            if (setupXml.CustomParameters != null)
            {
                foreach (var customParameterXml in setupXml.CustomParameters)
                {
                    // Dictionary.Add throws on a duplicate key, so two customParameter entries
                    // with the same key fail the whole load. A null key throws as well.
                    customParameters.Add(customParameterXml.Key, customParameterXml.Value);
                }
            }
        }
    }
}
