using System.Collections.Generic;
using System.Globalization;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Eine Datenhalteklasse für die Konfigurationsdaten des <see cref="ISettingsManager"/> Dienstes.
    /// </summary>
    [ConfigurationSerializable(typeof(SettingsManagerSetupXml))]
    public sealed class SettingsManagerSetup : IConfigurationSerializable
    {
        /// <summary>
        /// Keeps the order of the XML elements. Duplicate context keys are not checked here.
        /// </summary>
        private readonly List<SettingsContextSetup> settingsContextSetups = new List<SettingsContextSetup>();

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SettingsManagerSetup"/> Klasse.
        /// </summary>
        public SettingsManagerSetup()
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SettingsManagerSetup"/>-Klasse mithilfe von
        /// Konfigurationsdaten.
        /// </summary>
        /// <param name="data">Ein Objekt, das die entsprechenden Konfigurationsdaten für diese Initialisierung enthält.</param>
        public SettingsManagerSetup([NotNull] object data)
        {
            // Unlike SettingsContextSetup, a null argument throws here too; its type is shown as
            // an empty string in the message.
            var setupXml = data as SettingsManagerSetupXml;
            if (setupXml != null)
            {
                LoadSetup(setupXml);
            }
            else
            {
                throw new ConfigurationException(string.Format(CultureInfo.CurrentCulture,
                    Resources.Configuration_NotSupportedSerializationType,
                    data == null ? string.Empty : data.GetType().ToString()));
            }
        }

        /// <summary>
        /// Ruft die Einstellungscontextsetups ab.
        /// </summary>
        /// <value>
        /// Die Einstellungscontextsetups.
        /// </value>
        [NotNull]
        public ICollection<SettingsContextSetup> SettingsContextSetups
        {
            get { return settingsContextSetups; }
        }

        /// <summary>
        /// Ruft den aktiven <see cref="ISettingsContext"/> Schlüssel ab.
        /// </summary>
        /// <value>
        /// Der aktive <see cref="ISettingsContext"/> Schlüssel.
        /// </value>
        public string ActiveSettingsContextKey { get; private set; }



        /// <summary>
        /// Each context is built through SettingsContextSetup(object), so a failing context, such
        /// as one with duplicate parameter keys, aborts the whole load.
        /// </summary>
        private void LoadSetup(SettingsManagerSetupXml setupXml)
        {
            // context
            if (setupXml.SettingsContexts != null)
            {
                foreach (var settingsContext in setupXml.SettingsContexts)
                {
                    SettingsContextSetups.Add(new SettingsContextSetup(settingsContext));
                }
            }

            // Copied without checking that a context with this key exists in
            // SettingsContextSetups. It may be null.
            ActiveSettingsContextKey = setupXml.ActiveSettingsContextKey;
        }

        /// <summary>
        /// Gibt eine Datenkopie als ein <see cref="ConfigurationSerializable"/> auftretendes Objekt zurück.
        /// </summary>
        /// <returns>
        /// Konfigurationsdaten in einem untypisierten Format importieren.
        /// </returns>
        public object GetConfigurationData()
        {
            // Always returns null; the loaded contexts are not turned back into configuration
            // data.
            return null;
        }
    }
}
