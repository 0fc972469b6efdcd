/*
 * Reads the whole settings file once in the constructor into a queue, and ReadSettings hands the
 * pairs out one per call in file order. Each pair is taken off the queue, so the settings can be
 * read through only once. Dispose drops whatever is left.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Torderel.ConfigDB.InternalSettings
{
    /// <summary>
    /// The internal settings as "name=value" lines ("#" starts a comment) of the file named by the
    /// environment variable TORDEREL_CONFIGDB_SETTINGS, else of Torderel.ConfigDB.settings beside
    /// the assembly. Without a file there are no settings and the defaults apply.
    /// </summary>
    internal sealed class SimpleSettingsStorage : IInternalSettingsStorage
    {
        public const string FileVariable = "TORDEREL_CONFIGDB_SETTINGS";
        public const string DefaultFileName = "Torderel.ConfigDB.settings";

        private readonly Queue<KeyValuePair<string, string>> settings = new Queue<KeyValuePair<string, string>>();

        public SimpleSettingsStorage()
        {
            string file = Environment.GetEnvironmentVariable(FileVariable);
            if (string.IsNullOrEmpty(file))
            {
                file = Path.Combine(Path.GetDirectoryName(typeof(SimpleSettingsStorage).Assembly.Location) ?? string.Empty, DefaultFileName);
            }

            SettingsSource = file;
            if (!File.Exists(file))
            {
                return;
            }

            foreach (string line in File.ReadAllLines(file))
            {
                // Text after the first # is cut off, even inside a value. For example,
                // "GcCollectorTimeInterval = 5000 # ms" gives the name GcCollectorTimeInterval and
                // the value 5000.
                string text = line.Split('#')[0];
                int pos = text.IndexOf('=');
                // Lines without = or starting with it are skipped, and duplicate names are all
                // queued in order.
                if (pos > 0)
                {
                    settings.Enqueue(new KeyValuePair<string, string>(text.Substring(0, pos).Trim(), text.Substring(pos + 1).Trim()));
                }
            }
        }

        public string SettingsSource { get; private set; }

        public bool ReadSettings(out string settingsName, out string settingsValue)
        {
            // Once the queue is empty, the method returns false with both outputs null.
            if (settings.Count == 0)
            {
                settingsName = null;
                settingsValue = null;
                return false;
            }

            KeyValuePair<string, string> setting = settings.Dequeue();
            settingsName = setting.Key;
            settingsValue = setting.Value;
            return true;
        }

        public void Dispose()
        {
            settings.Clear();
        }
    }
}
