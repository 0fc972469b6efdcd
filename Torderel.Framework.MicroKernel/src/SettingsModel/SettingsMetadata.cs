using System.Collections.Generic;
using System.Globalization;

namespace Torderel.Framework.SettingsModel
{
    /// <summary>
    /// Wraps a string-to-string dictionary and exposes revision and fallback entries as typed
    /// properties. Keys absent from the dictionary read as 0 or "".
    /// </summary>
    internal sealed class SettingsMetadata
    {
        private readonly IDictionary<string, string> metadata;

        private static class MetaDataKey
        {
            public const string FallbackKey = "fallbackKey";
            public const string FallbackRevision = "fallbackRevision";
            public const string Revision = "revision";
        }

        public SettingsMetadata()
        {
            metadata = new Dictionary<string, string>();
        }

        public SettingsMetadata(IDictionary<string, string> metadata)
        {
            // A null dictionary is replaced by an empty one, so the property getters never have to
            // check for null.
            this.metadata = metadata ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> ToIDictionary()
        {
            // Returns the wrapped dictionary itself, so changes made through the properties show
            // up in the result and the reverse.
            return metadata;
        }

        public int FallbackRevision
        {
            get
            {
                if (this.metadata.ContainsKey(SettingsMetadata.MetaDataKey.FallbackRevision))
                {
                    // Parsing uses the invariant culture to match the setter. A value that is not
                    // an integer makes int.Parse throw here.
                    return int.Parse(this.metadata[SettingsMetadata.MetaDataKey.FallbackRevision], CultureInfo.InvariantCulture);
                }
                return 0;
            }
            set
            {
                // The key is added before it is assigned. With the indexer on the next line,
                // either step alone would be enough.
                if (!this.metadata.ContainsKey(SettingsMetadata.MetaDataKey.FallbackRevision))
                {
                    this.metadata.Add(SettingsMetadata.MetaDataKey.FallbackRevision, "");
                }
                this.metadata[SettingsMetadata.MetaDataKey.FallbackRevision] = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        public string FallbackKey
        {
            get
            {
                if (this.metadata.ContainsKey(SettingsMetadata.MetaDataKey.FallbackKey))
                    return this.metadata[SettingsMetadata.MetaDataKey.FallbackKey];

                return "";
            }
            set
            {
                if (!this.metadata.ContainsKey(SettingsMetadata.MetaDataKey.FallbackKey))
                {
                    this.metadata.Add(SettingsMetadata.MetaDataKey.FallbackKey, "");
                }
                this.metadata[SettingsMetadata.MetaDataKey.FallbackKey] = value;
            }
        }

        public int Revision
        {
            get
            {
                if (this.metadata.ContainsKey(SettingsMetadata.MetaDataKey.Revision))
                {
                    // A stored value that is not an integer throws here rather than reading as 0.
                    return int.Parse(this.metadata[SettingsMetadata.MetaDataKey.Revision], CultureInfo.InvariantCulture);
                }
                return 0;
            }
            set
            {
                if (!this.metadata.ContainsKey(SettingsMetadata.MetaDataKey.Revision))
                {
                    this.metadata.Add(SettingsMetadata.MetaDataKey.Revision, "");
                }

                // store the new increment
                //  on reaching int.MaxValue we restart with a "1" instead of letting it wrap around to zero
                if (value == int.MaxValue)
                {
                    // Only exactly int.MaxValue is mapped to 1. Negative values and zero are
                    // stored unchanged.
                    value = 1; // start from 1
                }
                this.metadata[SettingsMetadata.MetaDataKey.Revision] = value.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
