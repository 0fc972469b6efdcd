using System;
using System.Collections.Generic;
using System.Globalization;
using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.BusinessLogic.Seams
{
    /// <summary>
    /// Holds the info file values in a dictionary keyed by the file's setting names; a key exists
    /// only once it has been set.
    /// </summary>
    internal class CdbInfoIniData : IRegisteredFileRecoveryInfo
    {
        private const int MinimumSettingsCount = 4;
        public const string ModifiedSignatureSettingName = "MODIFIED_SIGNATURE";
        private readonly Dictionary<string, string> cdbInfoAsDictionary = new Dictionary<string, string>();

        public string CompId
        {
            get
            {
                return TryReadValue("COMP_ID", string.Empty);
            }

            set
            {
                SetValue("COMP_ID", value);
            }
        }

        public string DataCategory
        {
            get
            {
                return TryReadValue("CAT", string.Empty);
            }

            set
            {
                SetValue("CAT", value);
            }
        }

        public string Description
        {
            get
            {
                return TryReadValue("DESC", string.Empty);
            }

            set
            {
                SetValue("DESC", value);
            }
        }

        /// <summary>
        /// Stored as invariant text and parsed back on each read; an unparsable stored value reads
        /// as 0.
        /// </summary>
        public short DriveType
        {
            get
            {
                string typeAsString = TryReadValue("TYPE", string.Empty);
                return DriveTypeToShort(typeAsString);
            }

            set
            {
                SetValue("TYPE", value.ToStringInvariant());
            }
        }

        public bool IsDirty { get; private set; }

        /// <summary>
        /// Counts set keys, not non-empty ones, so four setters called with empty strings also
        /// satisfy this.
        /// </summary>
        public bool MandatorySettings => cdbInfoAsDictionary.Count >= MinimumSettingsCount;

        public string DataPathId
        {
            get
            {
                return TryReadValue("DPID", string.Empty);
            }

            set
            {
                SetValue("DPID", value);
            }
        }

        public string Signature
        {
            get
            {
                return TryReadValue("SIGNATURE", string.Empty);
            }

            set
            {
                SetValue("SIGNATURE", value);
            }
        }

        public string ModifiedSignature
        {
            get
            {
                return TryReadValue(ModifiedSignatureSettingName, string.Empty);
            }

            set
            {
                SetValue(ModifiedSignatureSettingName, value);
            }
        }

        /// <summary>
        /// Returns 0 for null, empty, non-numeric or out-of-range text, e.g. "40000" exceeds
        /// short.MaxValue and gives 0.
        /// </summary>
        public static short DriveTypeToShort(string typeAsString)
        {
            short result = 0;
            if (string.IsNullOrEmpty(typeAsString))
            {
                return result;
            }

            try
            {
                return short.Parse(typeAsString, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return result;
            }
            catch (OverflowException)
            {
                return result;
            }
        }

        public override string ToString()
        {
            // Joins the KeyValuePair entries, giving e.g. "[CAT, x];[DPID, y]".
            return string.Join(";", cdbInfoAsDictionary);
        }

        private void SetValue(string key, string newValue)
        {
            if (cdbInfoAsDictionary.ContainsKey(key))
            {
                cdbInfoAsDictionary[key] = newValue;
            }
            else
            {
                cdbInfoAsDictionary.Add(key, newValue);
            }

            // Any set marks the object dirty, even when the value is unchanged.
            IsDirty = true;
        }

        private string TryReadValue(string key, string defaultValue)
        {
            string retVal;
            if (cdbInfoAsDictionary.TryGetValue(key, out retVal))
            {
                return retVal;
            }

            return defaultValue;
        }
    }
}
