using Torderel.Framework.ConfigurationModel;
using JetBrains.Annotations;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Trace-Kategorie-Einstellungen.
    /// </summary>
    [ConfigurationSerializable(typeof(TraceCategorySettingsXml))]
    public sealed class TraceCategorySettings : IConfigurationSerializable
    {
        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="TraceCategorySettings"/> Klasse.
        /// </summary>
        public TraceCategorySettings()
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="TraceCategorySettings"/> Klasse.
        /// </summary>
        /// <param name="key">Name der Trace-Kategorie.</param>
        public TraceCategorySettings(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="TraceCategorySettings"/> Klasse.
        /// </summary>
        /// <param name="data">Konfigurationsdaten für die Einstellung, gewöhnlich ein <see cref="TraceCategorySettingsXml"/>-Wert.</param>
        public TraceCategorySettings([CanBeNull] object data)
        {
            var xmlSerializable = data as TraceCategorySettingsXml;

            if (xmlSerializable != null)
            {
                key = xmlSerializable.Key;
                traceLevel = xmlSerializable.TraceLevel;
                activityTracing = xmlSerializable.ActivityTracing;
                maxCustomLevel = xmlSerializable.MaxCustomLevel;
                minCustomLevel = xmlSerializable.MinCustomLevel;
            }
        }

        #endregion

        #region Fields

        [CanBeNull] private string key;
        /// <summary>
        /// These defaults match TraceCategorySettingsXml, so a round trip through
        /// GetConfigurationData keeps unset values unchanged.
        /// </summary>
        private Level traceLevel = Level.Verbose;
        private bool activityTracing = true;
        /// <summary>
        /// The full int range by default, so no custom level is filtered out until a narrower range
        /// is set.
        /// </summary>
        private int minCustomLevel = int.MinValue;
        private int maxCustomLevel = int.MaxValue;

        #endregion

        #region Properties

        /// <summary>
        /// Name der Trace-Kategorie.
        /// </summary>
        [CanBeNull]
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Aktuelle Trace-Ebene der Trace-Kategorie.
        /// </summary>
        public Level TraceLevel
        {
            get { return traceLevel; }
            set { traceLevel = value; }
        }

        /// <summary>
        /// <see cref="TraceCategorySettings.MinCustomLevel"/>Unterer Schwellenwert für frei wählbare Ebenen.
        /// </summary>
        public int MinCustomLevel
        {
            get { return minCustomLevel; }
            set { minCustomLevel = value; }
        }

        /// <summary>
        /// <see cref="TraceCategorySettings.MaxCustomLevel"/>Oberer Schwellenwert für frei wählbare Ebenen.
        /// </summary>
        public int MaxCustomLevel
        {
            get { return maxCustomLevel; }
            set { maxCustomLevel = value; }
        }

        /// <summary>
        /// <see cref="TraceCategorySettings.ActivityTracing"/>Wird True gesetzt, wenn Verwortungszuordnungs (ActivityId) im Trace verfolgt werden soll.
        /// </summary>
        public bool ActivityTracing
        {
            get { return activityTracing; }
            set { activityTracing = value; }
        }
        #endregion

        #region IConfigurationSerializable Members

        /// <summary>
        /// Copies the current field values into a new XML object, so later changes to this instance
        /// do not affect data already returned.
        /// </summary>
        object IConfigurationSerializable.GetConfigurationData()
        {
            return new TraceCategorySettingsXml
            {
                Key = key,
                TraceLevel = traceLevel,
                ActivityTracing = activityTracing,
                MinCustomLevel = minCustomLevel,
                MaxCustomLevel = maxCustomLevel
            };
        }

        #endregion
    }
}
