/*
 * Stores each settings object as its own XML file in one folder, by default a VVpro Settings
 * folder under the user's roaming application data. A file name joins the settings key with the
 * settings type's full name, so one key can hold one file per type. Reading, writing and removing
 * all derive the path through FileOf. Serialization uses XmlSerializer, which is why only public
 * types qualify; IsTypeHandled checks this.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Torderel.Framework.SettingsModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The settings context of the VVpro screens (grid layouts and the like): each setting is kept
    /// as XML file (by key and type) in the user's application data folder.
    /// </summary>
    public sealed class VVproSettingsContext : ISettingsContext
    {
        private readonly string folder;

        /// <summary>
        /// The key only names the context and plays no part in the file path. Contexts built with
        /// this constructor share one folder whatever their key.
        /// </summary>
        public VVproSettingsContext(string key)
            : this(key, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Torderel", "VVpro", "Settings"))
        {
        }

        public VVproSettingsContext(string key, string folder)
        {
            this.Key = key;
            this.folder = folder;
        }

        public event EventHandler<SettingsContextFlushedEventArgs> Flushed;

        public string Key { get; private set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string FallbackSettingsContextKey { get; set; }

        public bool TryReadSettings(string settingsKey, Type settingsType, out ISettings settings, out IDictionary<string, string> metadata)
        {
            // Both out values are set first, so every return path leaves them defined, including
            // the missing-file and failed-parse paths.
            settings = null;
            metadata = new Dictionary<string, string>();
            var file = this.FileOf(settingsKey, settingsType);
            if (!File.Exists(file))
            {
                return false;
            }

            try
            {
                using (var stream = File.OpenRead(file))
                {
                    // XmlSerializer wraps malformed or mismatched XML in
                    // InvalidOperationException, which becomes a false result. Other errors, such
                    // as IO failures, propagate.
                    settings = (ISettings)new XmlSerializer(settingsType).Deserialize(stream);
                    return settings != null;
                }
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public bool WriteSettings(string settingsKey, ISettings settings, IDictionary<string, string> metadata)
        {
            // Creates the folder on the first write; CreateDirectory does nothing when the folder
            // already exists. File.Create then overwrites any earlier file for the same key and
            // type.
            Directory.CreateDirectory(this.folder);
            using (var stream = File.Create(this.FileOf(settingsKey, settings.GetType())))
            {
                new XmlSerializer(settings.GetType()).Serialize(stream, settings);
            }

            return true;
        }

        public bool RemoveSettings(string settingsKey, Type settingsType)
        {
            var file = this.FileOf(settingsKey, settingsType);
            if (!File.Exists(file))
            {
                return false;
            }

            File.Delete(file);
            return true;
        }

        /// <summary>
        /// Public matters because XmlSerializer needs a public type. A nested type is never
        /// IsPublic, even when it is declared public, so nested types are not handled.
        /// </summary>
        public bool IsTypeHandled(Type settingsType) => settingsType != null && typeof(ISettings).IsAssignableFrom(settingsType) && settingsType.IsPublic;

        public bool RemoveAllSettings()
        {
            if (Directory.Exists(this.folder))
            {
                // Only .xml files directly in the folder are deleted. Subfolders and other files
                // stay, and a missing folder still counts as success.
                foreach (var file in Directory.GetFiles(this.folder, "*.xml"))
                {
                    File.Delete(file);
                }
            }

            return true;
        }

        private string FileOf(string settingsKey, Type settingsType)
        {
            // Example: key Grid.Belege with type Ns.GridSettings gives
            // Grid.Belege.Ns.GridSettings.xml, and a null key gives a name starting with a dot.
            // Invalid file-name characters become underscores, so keys that differ only in such
            // characters share one file.
            var name = (settingsKey ?? string.Empty) + "." + settingsType.FullName;
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }

            return Path.Combine(this.folder, name + ".xml");
        }
    }
}
